/*
 * Shows the pending-plugin dialog, binding it to a view model built with a help-link service and
 * closing the window once that view model reports a result.
 */
using InstructorApplication.Dialogs.PluginSecurity.Services;
using InstructorApplication.Dialogs.PluginSecurity.ViewModels;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Windows;
using System.Windows;

namespace InstructorApplication.Dialogs.PluginSecurity
{
    public partial class DetectedPluginsDialog : LleapBaseWindow
    {
        public DetectedPluginsDialog(LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            InitializeComponent();

            DataContext = new DetectedPluginsDialogViewModel(new HelpLinkService());

            var viewModel = DataContext as DetectedPluginsDialogViewModel;
            // The view model's result becomes DialogResult, which ShowDialog then returns to
            // whoever opened this window.
            viewModel.OnCloseDialog += (result) =>
            {
                DialogResult = result;
                Close();
            };
        }
    }
}
