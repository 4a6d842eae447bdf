/*
 * Backs the no-plugins dialog, offering only a help command that opens help over the window
 * showing this view model through the injected help-link service, which must not be null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ElteNo.PluginSecurity;
using InstructorApplication.Dialogs.PluginSecurity.Services;
using Lleap.Ui.Base.Bases;
using InstructorApplication.Dialogs.PluginSecurity.Models;

namespace InstructorApplication.Dialogs.PluginSecurity.ViewModels
{
    internal class NoPluginsDialogViewModel : PropertyChangedBase
    {
        private readonly IHelpLinkService _helpLinkService;        

        public ICommand HelpLinkCommand { get; private set; }

        public NoPluginsDialogViewModel(IHelpLinkService helpLinkService)
        {
            _helpLinkService = helpLinkService ?? throw new ArgumentNullException(nameof(helpLinkService));

            HelpLinkCommand = new RelayCommand((p) =>
            {
                OnHelpClicked();
            });
        }

        private void OnHelpClicked()
        {
            // The window is found by comparing DataContext references, so before a window binds
            // this instance nothing matches and the click is ignored.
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
