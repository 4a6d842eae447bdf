/*
 * Shows the dialog used when no plugins exist, binding a view model that can open help through a
 * new help-link service.
 */
using InstructorApplication.Dialogs.PluginSecurity.Services;
using InstructorApplication.Dialogs.PluginSecurity.ViewModels;
using Lleap.Ui.Base.Bases.Windows;
using System.Windows;

namespace InstructorApplication.Dialogs.PluginSecurity
{
    public partial class NoPluginsDialog : LleapBaseWindow
    {
        public NoPluginsDialog()
        {
            InitializeComponent();

            DataContext = new NoPluginsDialogViewModel(new HelpLinkService());
        }
    }
}
