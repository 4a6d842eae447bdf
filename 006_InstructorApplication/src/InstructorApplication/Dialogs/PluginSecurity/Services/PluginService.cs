/*
 * Coordinates the plugin repository, the plugin manager and the certificate service for the plugin
 * security dialogs. Folder scans are compared with stored records to find missing and new plugins;
 * missing ones are flagged for user choice, and UpdatePluginsInfo also writes new ones to the
 * repository. Signature data is read from the plugin files and mapped through ToPendingPluginModel
 * into dialog models. Plugins whose stored action is Enable are handed to the plugin manager for
 * loading, and the installed flag in the repository tracks what is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InstructorApplication.Dialogs.PluginSecurity.Helpers;
using InstructorApplication.Dialogs.PluginSecurity.Models;
using ElteNo.PluginSecurity;
using ElteNo.PluginSecurity.Models;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public class PluginService : IPluginService
    {
        /// <summary>
        /// True only when the manager reports an empty, non-null plugin list and the repository
        /// still holds plugins whose action is Disable or None.
        /// </summary>
        public bool ShouldShowDetectedPluginsDialog =>
            PluginServicesProvider.PluginManager.Plugins != null &&
            PluginServicesProvider.PluginManager.Plugins.Count() <= 0 &&
            CommonPluginServicesProvider.PluginRepository.IsAnyPluginsWithSelectedActions(new[]
                {PluginActionTypeEnum.Disable, PluginActionTypeEnum.None});

        public bool IsAnyPlugins => CommonPluginServicesProvider.PluginRepository.IsAnyPlugins();

        /// <summary>
        /// Lists plugins with action Disable or None, ordered by the action enum's underlying value
        /// and then by file name; a null repository result becomes an empty list.
        /// </summary>
        public List<PendingPluginDialogModel> GetPendingPluginsForDialog()
        {
            var plugins = CommonPluginServicesProvider.PluginRepository.GetPluginsInfoWithSelectedActions(
                    new[] {PluginActionTypeEnum.Disable, PluginActionTypeEnum.None})
                ?.Select(i => i.ToPendingPluginModel())
                ?.OrderBy(i => i.SelectedPluginActionType)
                ?.ThenBy(i => i.FileName)
                ?.ToList();

            return plugins ?? new List<PendingPluginDialogModel>();
        }

        /// <summary>
        /// Only the first two tuple items, the plugin id and the chosen action, reach the
        /// repository; the third item is dropped. Null or empty input does nothing.
        /// </summary>
        public void UpdatePluginsAction(List<(string, PluginActionTypeEnum, string)> pendingPlugins)
        {
            if (pendingPlugins == null || pendingPlugins.Count == 0) return;

            var pluginRepository = CommonPluginServicesProvider.PluginRepository;
            var plugins = pendingPlugins.Select(i => (i.Item1, i.Item2)).ToList();
            pluginRepository.UpdatePluginsAction(plugins);
        }

        /// <summary>
        /// Hands every plugin whose stored action is Enable to the plugin manager; nothing is
        /// loaded when the repository returns null or an empty list.
        /// </summary>
        public void LoadRequiredPlugins()
        {
            var plugins = CommonPluginServicesProvider.PluginRepository.GetPluginsInfoWithSelectedActions(new[]
                    {PluginActionTypeEnum.Enable});

            if (plugins == null || plugins.Count == 0) return;

            PluginServicesProvider.PluginManager.LoadPlugins(plugins);
        }

        public void UpdatePluginsInfo()
        {
            var foldersChanges = GetChangesInPluginFolders();

            // Plugins stored in the repository but no longer found in the folders get SelectByUser
            // as their action.
            var needEnableAction = foldersChanges.missingPlugins?.Select(i =>
                    (pluginName: i.Id, pluginAction: PluginActionTypeEnum.SelectByUser))
                ?.ToList();
            if (needEnableAction != null && needEnableAction.Count > 0)
            {
                CommonPluginServicesProvider.PluginRepository.UpdatePluginsAction(needEnableAction);
            }

            if (foldersChanges.newPlugins != null && foldersChanges.newPlugins.Count > 0)
            {
                CommonPluginServicesProvider.PluginRepository.WritePluginsInfo(foldersChanges
                    .newPlugins);
            }

            // Re-reads the records and clears every installed flag: with setAllToFalse true, a
            // plugin stored as installed is written back as not installed.
            var allPluginsInfo = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo();
            UpdatePluginsInstallState(allPluginsInfo, true);
        }

        /// <summary>
        /// Compares a stored record with the file now at its path. A signed/unsigned mismatch
        /// returns false at once; when both sides are unsigned, only the hash must match; otherwise
        /// both the hash and the certificate thumbprint must match.
        /// </summary>
        public bool IsPluginEqualToFile(PluginDetailedInfo plugin)
        {
            var fileHash = _getFileHash(plugin.PluginPath);
            var fileCertificateData = CommonPluginServicesProvider.PluginCertificateService.GetCertificateData(plugin.PluginPath);

            if ((!plugin.CertificateProviderData.IsSigned && fileCertificateData != null)
                || (plugin.CertificateProviderData.IsSigned && fileCertificateData == null))
            {
                return false;
            }

            if (!plugin.CertificateProviderData.IsSigned && fileCertificateData == null)
            {
                return plugin.HashString == fileHash;
            }

            return (plugin.HashString == fileHash) &&
                   (plugin.CertificateProviderData.CertificateThumbprint == fileCertificateData.Thumbprint);
        }

        /// <summary>
        /// Refreshes the record's signature fields from the file in memory only; nothing is written
        /// to the repository here. When the file has no certificate, only IsSigned is cleared and
        /// the other fields keep their old values.
        /// </summary>
        public void UpdatePluginSignatureVerificationData(PluginDetailedInfo plugin)
        {
            var fileCertificateData =
                CommonPluginServicesProvider.PluginCertificateService.GetCertificateData(plugin.PluginPath);

            if (fileCertificateData == null)
            {
                plugin.CertificateProviderData.IsSigned = false;
            }
            else
            {
                plugin.CertificateProviderData.IsSigned = true;
                plugin.CertificateProviderData.IsSignatureValid =
                    CommonPluginServicesProvider.PluginCertificateService.IsSignatureValid(plugin.PluginPath);
                plugin.CertificateProviderData.IsCertificateKnown =
                    CommonPluginServicesProvider.PluginCertificateService.IsCertificateKnown(plugin.PluginPath);
                plugin.CertificateProviderData.CertificateThumbprint = fileCertificateData.Thumbprint;
                plugin.CertificateProviderData.ProviderName = fileCertificateData.SubjectCN;
            }
        }

        /// <summary>
        /// Unlike UpdatePluginsInfo, only missing plugins not marked installed are switched to
        /// SelectByUser, new plugins are not written, and installed flags are left unchanged.
        /// </summary>
        public List<PendingPluginDialogModel> GetAllPluginsForConfigDialog()
        {
            var foldersChanges = GetChangesInPluginFolders();

            var needEnableAction = foldersChanges.missingPlugins?.Where(i => !i.IsInstalled)
                ?.Select(i => (pluginName: i.Id, pluginAction: PluginActionTypeEnum.SelectByUser))
                ?.ToList();
            if (needEnableAction != null && needEnableAction.Count > 0)
            {
                CommonPluginServicesProvider.PluginRepository.UpdatePluginsAction(needEnableAction);
            }

            var allPluginsInfo = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo();

            // Signature validity is rechecked for signed plugins before mapping; the result is
            // ordered with installed plugins first, then by file name.
            UpdatePluginSignatureStatus(allPluginsInfo);

            var plugins = allPluginsInfo?.Select(i => i.ToPendingPluginModel())
                .OrderByDescending(i => i.IsInstalled)
                .ThenBy(i => i.FileName)
                .ToList();

            return plugins ?? new List<PendingPluginDialogModel>();
        }

        /// <summary>
        /// The set differences use the equality PluginDetailedInfo defines: missing plugins are
        /// stored records with no detected match, and new plugins are detected ones with no stored
        /// match. Null sources are treated as empty.
        /// </summary>
        private
            (List<PluginDetailedInfo> missingPlugins, List<PluginDetailedInfo> newPlugins) GetChangesInPluginFolders()
        {
            var currentPluginsInfo = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo() ??
                                     new List<PluginDetailedInfo>();
            var detectedPlugins = PluginServicesProvider.PluginManager.GetAllDetectedPlugins() ??
                                  new List<PluginDetailedInfo>();

            var missingPlugins = currentPluginsInfo.Except(detectedPlugins)?.ToList();
            var newPlugins = detectedPlugins.Except(currentPluginsInfo)?.ToList();

            return (missingPlugins, newPlugins);
        }

        private void UpdatePluginSignatureStatus(List<PluginDetailedInfo> pluginList)
        {
            if (pluginList == null) return;

            foreach (var pluginDetailedInfo in pluginList)
            {
                if (pluginDetailedInfo.CertificateProviderData.IsSigned)
                {
                    pluginDetailedInfo.CertificateProviderData.IsSignatureValid =
                        CommonPluginServicesProvider.PluginCertificateService.IsSignatureValid(pluginDetailedInfo
                            .PluginPath);
                }
            }
        }

        /// <summary>
        /// Reports whether any plugin stored as installed appears in updatedPlugins with false.
        /// Example: with A stored as installed and B not, input (A, false) gives true, while (B,
        /// false) alone gives false.
        /// </summary>
        public bool IsAnyNewDisabledPlugins(List<(string, bool)> updatedPlugins)
        {
            if (updatedPlugins == null || updatedPlugins.Count == 0) return false;

            var prevInstallState = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo()
                ?.Select(i => (i.Id, i.IsInstalled))?.ToList();
            var isAnyNewDisabledPlugins = prevInstallState
                ?.Where(i => i.IsInstalled)
                ?.Any(i => updatedPlugins.Any(u => u.Item1 == i.Id && !u.Item2));

            return isAnyNewDisabledPlugins ?? false;
        }

        /// <summary>
        /// Loads only plugins whose action is Enable and that are not yet marked installed,
        /// returning the plugin manager's result, or false when there is nothing to load.
        /// </summary>
        public bool LoadNewEnabledPlugins()
        {
            var enabledPlugins = CommonPluginServicesProvider.PluginRepository.GetPluginsInfoWithSelectedActions(
                    new[] {PluginActionTypeEnum.Enable})
                ?.Where(i => i.IsInstalled == false)
                ?.ToList();

            if (enabledPlugins == null || enabledPlugins.Count == 0) return false;

            return PluginServicesProvider.PluginManager.LoadPlugins(enabledPlugins);
        }

        /// <summary>
        /// Writes id/flag pairs to the repository; each flag is the plugin's IsInstalled unless
        /// setAllToFalse is true, which forces false for all of them.
        /// </summary>
        public void UpdatePluginsInstallState(List<PluginDetailedInfo> plugins, bool setAllToFalse = false)
        {
            if (plugins == null || plugins.Count == 0) return;

            CommonPluginServicesProvider.PluginRepository.UpdatePluginsInstalledState(plugins
                .Select(i => (pluginName: i.Id, isInstalled: (setAllToFalse == false) && i.IsInstalled)).ToList());
        }

        /// <summary>
        /// Takes the first record with this file name and writes only when its installed flag
        /// differs, so repeating a call with the same value causes no repository write.
        /// </summary>
        public void UpdatePluginInstallStateByName(string fileName, bool isInstalled)
        {
            if (string.IsNullOrEmpty(fileName)) return;

            var plugin = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo()
                ?.Where(i => i.FileName == fileName)
                ?.FirstOrDefault();
            if (plugin != null && plugin.IsInstalled != isInstalled)
            {
                plugin.IsInstalled = isInstalled;
                UpdatePluginsInstallState(new List<PluginDetailedInfo>() {plugin});
            }
        }

        /// <summary>
        /// Returns the file names of plugins marked installed, or null when the repository returns
        /// null.
        /// </summary>
        public List<string> GetInstalledPluginNames()
        {
            var plugins = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo();
            if (plugins == null) return null;

            var installedPlugins = plugins.Where(i => i.IsInstalled);
            if (installedPlugins == null) return null;

            return installedPlugins.Select(i => i.FileName)?.ToList();
        }

        /// <summary>
        /// File hashing goes through this delegate field; IsPluginEqualToFile compares its result
        /// with the record's HashString.
        /// </summary>
        private Func<string, string> _getFileHash = filePath => Utilities.GetHashString(filePath);
    }
}
