/*
 * Backs the dialog for newly detected plugins: it loads the pending plugins into a bindable list
 * and, on continue, sends each entry's chosen action to the plugin service before signalling the
 * window to close with true. Help opens over whichever window is bound to this view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ElteNo.PluginSecurity;
using InstructorApplication.Dialogs.PluginSecurity.Services;
using Lleap.Ui.Base.Bases;
using InstructorApplication.Dialogs.PluginSecurity.Models;

namespace InstructorApplication.Dialogs.PluginSecurity.ViewModels
{
    internal class DetectedPluginsDialogViewModel : PropertyChangedBase
    {
        private readonly IHelpLinkService _helpLinkService;

        public ObservableCollection<PendingPluginDialogModel> PluginsList { get; set; }
        public ICommand ContinueCommand { get; private set; }
        public Action<bool> OnCloseDialog { get; set; }
        public ICommand HelpLinkCommand { get; private set; }

        public DetectedPluginsDialogViewModel(IHelpLinkService helpLinkService)
        {
            _helpLinkService = helpLinkService ?? throw new ArgumentNullException(nameof(helpLinkService));

            ContinueCommand = new RelayCommand((p) =>
            {
                Continue();
            });

            HelpLinkCommand = new RelayCommand((p) =>
            {
                OnHelpClicked();
            });

            // A null pending list becomes empty, so Continue then sends an empty action list.
            var pluginList = PluginServicesProvider.PluginService.GetPendingPluginsForDialog() ?? new List<PendingPluginDialogModel>();
            PluginsList = new ObservableCollection<PendingPluginDialogModel>(pluginList);
        }

        private void Continue()
        {
            // Unlike the configuration dialog, each entry's selected action type is passed as is
            // rather than derived from an installed flag.
            PluginServicesProvider.PluginService.UpdatePluginsAction(PluginsList
                .Select(i => (
                    i.Id,
                    i.SelectedPluginActionType,
                    i.PluginPath
                ))
                .ToList());

            OnCloseDialog?.Invoke(true);
        }

        private void OnHelpClicked()
        {
            // Matches by reference on DataContext; with no such window, help is not shown.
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
