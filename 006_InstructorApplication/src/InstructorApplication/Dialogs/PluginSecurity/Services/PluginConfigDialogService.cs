/*
 * Runs the plugin configuration flow: it checks whether any plugins exist, then shows either a
 * no-plugins notice or the configuration dialog and acts on the outcome. An accepted dialog leads
 * to an in-place plugin reload when launched by LSH, and otherwise to saving startup state and
 * restarting. A dialog that is not accepted may instead ask the caller to reload its pane manager.
 */
using InstructorApplication.Dialogs.PluginSecurity;
using Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler;
using System;
using System.Collections.Generic;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public class PluginConfigDialogService : IPluginConfigDialogService
    {
        private readonly LleapSimulationEventHubHandlerService _lleapSimulationEventHubHandlerService;
        private readonly IPluginService _pluginService;

        public PluginConfigDialogService(LleapSimulationEventHubHandlerService lleapSimulationEventHubHandlerService, IPluginService pluginService)
        {
            _lleapSimulationEventHubHandlerService = lleapSimulationEventHubHandlerService;
            _pluginService = pluginService;
        }

        public void ConfigPlugins(bool isLaunchedByLSH, Action<List<string>> reloadPaneManagerAfterPluginReload = null)
        {
            // With an empty plugin list there is nothing to configure, so only the notice is
            // shown.
            if (_pluginService.GetAllPluginsForConfigDialog().Count < 1)
            {
                var noPluginsDialog = new NoPluginsDialog();
                noPluginsDialog.ShowDialog();
                return;
            }

            var dialog = new ConfigAvailablePluginsDialog(_lleapSimulationEventHubHandlerService, isLaunchedByLSH);

            if (dialog.ShowDialog() == true)
            {
                if (isLaunchedByLSH)
                {
                    // Under LSH the plugins are refreshed and loaded in place instead of
                    // restarting.
                    _pluginService.UpdatePluginsInfo();
                    _pluginService.LoadRequiredPlugins();
                    return;
                }

                // Writes the loaded startup state back before restarting the application.
                ElteNoPublic.Startup.StartupState.Save(ElteNoPublic.Startup.StartupState.Load());
                ElteNoPublic.Tools.Tools.Restart();
                return;
            }

            // Only outside LSH does a dialog that was not accepted but requests it trigger a pane
            // manager reload, and the callback is then required.
            if (dialog.ShouldReloadPaneManager && !isLaunchedByLSH)
            {
                if (reloadPaneManagerAfterPluginReload == null)
                {
                    throw new ArgumentException($"{nameof(reloadPaneManagerAfterPluginReload)} is not set!");
                }
                var enabledPluginNames = _pluginService.GetInstalledPluginNames();
                // A null name list skips the callback silently.
                if (enabledPluginNames != null)
                {
                    reloadPaneManagerAfterPluginReload(enabledPluginNames);
                }
            }
        }
    }
}
