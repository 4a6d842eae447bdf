/*
 * Backs the plugin configuration dialog: it loads every configurable plugin into a bindable list
 * and, on apply, turns each entry's IsInstalled flag into an enable or disable action sent through
 * the shared plugin service. Whether it asks for a restart, saves directly or loads plugins in
 * place depends on the service's check for newly disabled plugins and on the LSH flag. Closing is
 * signalled through two callbacks set by the hosting window, one carrying a result and one asking
 * for a pane manager reload.
 */
using InstructorApplication.Dialogs.PluginSecurity.Models;
using InstructorApplication.Dialogs.PluginSecurity.Services;
using InstructorApplication.Properties;
using ElteNo;
using ElteNo.PluginSecurity;
using Lleap.Ui.Base.Bases;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace InstructorApplication.Dialogs.PluginSecurity.ViewModels
{
    internal class ConfigAvailablePluginsDialogViewModel : PropertyChangedBase
    {
        private readonly IHelpLinkService _helpLinkService;
        private readonly bool _isLaunchedByLSH;

        public ObservableCollection<PendingPluginDialogModel> PluginsList { get; set; }

        public ICommand ApplyChangesCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand HelpLinkCommand { get; private set; }

        /// <summary>
        /// Invoked with true after changes are saved on the restart or LSH paths, and with false on
        /// cancel or when no new plugin was loaded.
        /// </summary>
        public Action<bool> OnCloseDialog { get; set; }
        public Action OnCloseDialogAndReloadPaneManager { get; set; }

        public ConfigAvailablePluginsDialogViewModel(IHelpLinkService helpLinkService, bool isLaunchedByLSH)
        {
            _helpLinkService = helpLinkService ?? throw new ArgumentNullException(nameof(helpLinkService));

            ApplyChangesCommand = new RelayCommand((p) =>
            {
                ApplyChanges();
            });

            CancelCommand = new RelayCommand((p) =>
            {
                Close();
            });

            HelpLinkCommand = new RelayCommand((p) =>
            {
                OnHelpClicked();
            });

            // A null result from the service yields an empty list, so the dialog still binds.
            var pluginList = PluginServicesProvider.PluginService.GetAllPluginsForConfigDialog() ?? new List<PendingPluginDialogModel>();
            PluginsList = new ObservableCollection<PendingPluginDialogModel>(pluginList);

            _isLaunchedByLSH = isLaunchedByLSH;
        }

        private void Close()
        {
            OnCloseDialog?.Invoke(false);
        }

        private void ApplyChanges()
        {
            // Asks the service whether the entries' installed flags disable any plugin anew; the
            // answer picks between the restart prompt, a direct save and an in-place load.
            var disabledPluginsAlreadyConfigured = PluginServicesProvider.PluginService.IsAnyNewDisabledPlugins(
                                                    PluginsList.Select(i => (i.Id, i.IsInstalled)).ToList());

            if (disabledPluginsAlreadyConfigured && !_isLaunchedByLSH)
            {
                // Outside LSH the user must confirm a restart; cancelling the prompt saves nothing
                // and leaves this dialog open.
                var customDialog = CustomMessageDialog.Create("PluginSecurity_Config_ApplyChanges", false);
                customDialog.SetupButtons(
                    Resources.Plugin_Dialog_SavedChanges_Title,
                    Resources.Plugin_Dialog_SavedChanges_Message,
                    Resources.Plugin_Dialog_SavedChanges_Button_RestartNow,
                    Resources.Plugin_Dialog_SavedChanges_Button_RestartNow,
                    Resources.Plugin_ButtonCancel,
                    Resources.Plugin_ButtonCancel);

                customDialog.Icon = SystemIcons.Information;
                if (customDialog.ShowDialog() == true)
                {
                    if (customDialog.DialogResult == CustomDialogResult.First)
                    {
                        SavePluginChanges();
                        OnCloseDialog?.Invoke(true);
                    }
                }
            }
            else if (disabledPluginsAlreadyConfigured && _isLaunchedByLSH)
            {
                // Under LSH the changes are saved and the dialog closes with true without asking.
                SavePluginChanges();
                OnCloseDialog?.Invoke(true);
            }
            else
            {
                // With no newly disabled plugin, enabled ones can be loaded without restarting; a
                // reload request follows only if the service reports that something loaded.
                SavePluginChanges();

                if (PluginServicesProvider.PluginService.LoadNewEnabledPlugins())
                {
                    OnCloseDialogAndReloadPaneManager?.Invoke();
                }
                else
                {
                    OnCloseDialog?.Invoke(false);
                }
            }
        }

        private void SavePluginChanges()
        {
            // Each entry becomes (Id, action, PluginPath); for example, IsInstalled false gives a
            // Disable action for that plugin's path.
            PluginServicesProvider.PluginService.UpdatePluginsAction(PluginsList
                .Select(i => (
                    i.Id,
                    i.IsInstalled ? PluginActionTypeEnum.Enable : PluginActionTypeEnum.Disable,
                    i.PluginPath
                ))
                .ToList());
        }

        private void OnHelpClicked()
        {
            // Finds the window bound to this view model by reference so help can be placed over
            // it; if none is found the click does nothing.
            var window = Application.Current.Windows
                            .OfType<Window>()
                            .FirstOrDefault(w => w.DataContext == this);

            if (window is not null)
            {
                _helpLinkService.ShowHelp(window);
            }
        }
    }
}
