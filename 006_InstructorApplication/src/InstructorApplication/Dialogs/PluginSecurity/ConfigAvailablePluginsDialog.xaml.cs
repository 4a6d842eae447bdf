/*
 * Shows a plugin configuration view model in a window and turns its two close events into window
 * results. A plain close sets DialogResult to the value the view model passes and clears
 * ShouldReloadPaneManager. The reload close sets DialogResult to false and sets
 * ShouldReloadPaneManager to true, so callers read that flag after the dialog returns rather than
 * relying on DialogResult alone.
 */
using InstructorApplication.Dialogs.PluginSecurity.Services;
using InstructorApplication.Dialogs.PluginSecurity.ViewModels;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Windows;
using System.Windows.Controls;

namespace InstructorApplication.Dialogs.PluginSecurity
{
    public partial class ConfigAvailablePluginsDialog : LleapBaseWindow
	{
		public bool ShouldReloadPaneManager { get; set; }

		public ConfigAvailablePluginsDialog(LleapEventHubHandlerService lleapEventHubHandlerService, bool isLaunchedByLSH) : base(lleapEventHubHandlerService)
		{
			InitializeComponent();
			this.DataContext = new ConfigAvailablePluginsDialogViewModel(new HelpLinkService(), isLaunchedByLSH);
			// The cast always succeeds because the line above assigned this exact type.
			ConfigAvailablePluginsDialogViewModel viewModel = this.DataContext as ConfigAvailablePluginsDialogViewModel;
			viewModel.OnCloseDialog += (result) =>
			{
				this.ShouldReloadPaneManager = false;
				this.DialogResult = result;
				this.Close();
			};

			viewModel.OnCloseDialogAndReloadPaneManager += () =>
			{
				this.ShouldReloadPaneManager = true;
				this.DialogResult = false;
				this.Close();
			};
		}
	}
}
