/*
 * Contract for handling plugins. It reports whether any plugins exist and whether the
 * detected-plugins dialog should show. It builds dialog models for pending or all plugins and
 * applies the chosen actions. It refreshes plugin info and signature verification data. It loads
 * required or newly enabled plugins, compares a plugin with its file, and records install state
 * per plugin or by file name, with an option to set every plugin to false.
 */
using System.Collections.Generic;
using InstructorApplication.Dialogs.PluginSecurity.Models;
using ElteNo.PluginSecurity;
using ElteNo.PluginSecurity.Models;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public interface IPluginService
    {
        bool ShouldShowDetectedPluginsDialog { get; }
        bool IsAnyPlugins { get; }
        List<PendingPluginDialogModel> GetPendingPluginsForDialog();
        void UpdatePluginsAction(List<(string name, PluginActionTypeEnum action, string path)> pendingPlugins);
        void UpdatePluginsInfo();
        void LoadRequiredPlugins();
        bool IsPluginEqualToFile(PluginDetailedInfo plugin);
        void UpdatePluginSignatureVerificationData(PluginDetailedInfo plugin);
        List<PendingPluginDialogModel> GetAllPluginsForConfigDialog();
        bool IsAnyNewDisabledPlugins(List<(string name, bool enabled)> updatedPlugins);
        bool LoadNewEnabledPlugins();
        void UpdatePluginsInstallState(List<PluginDetailedInfo> plugins, bool setAllToFalse = false);
        void UpdatePluginInstallStateByName(string fileName, bool isInstalled);
        List<string> GetInstalledPluginNames();
    }
}
