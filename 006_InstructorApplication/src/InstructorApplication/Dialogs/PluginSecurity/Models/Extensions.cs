/*
 * Turns a stored plugin record into the model shown by the pending-plugin dialog, classifying its
 * signature state and proposing an action. Unsigned plugins get Disable, plugins with an invalid
 * signature get Unsafe, validly signed plugins with a known certificate get Enable, and those with
 * an unknown certificate get Disable; an action already chosen on the record overrides this
 * suggestion.
 */
using ElteNo.PluginSecurity;
using ElteNo.PluginSecurity.Models;

namespace InstructorApplication.Dialogs.PluginSecurity.Models
{
    public static class Extensions
    {
        public static PendingPluginDialogModel ToPendingPluginModel(this PluginDetailedInfo pluginInfo)
        {
            // These starting values are replaced on every branch below; suggestedPluginAction has
            // no starting value, so each branch must assign it for the code to compile.
            var status = PluginStatusEnum.Unsigned;
            PluginActionTypeEnum suggestedPluginAction;
            var cert = Properties.Resources.PluginProviderUnsigned;

            if (pluginInfo.CertificateProviderData.IsSigned == false)
            {
                status = PluginStatusEnum.Unsigned;
                suggestedPluginAction = PluginActionTypeEnum.Disable;
                cert = Properties.Resources.PluginProviderUnsigned;
            }
            else
            {
                if (pluginInfo.CertificateProviderData.IsSignatureValid == false)
                {
                    status = PluginStatusEnum.SignedInvalidSignature;
                    suggestedPluginAction = PluginActionTypeEnum.Unsafe;
                    cert = Properties.Resources.PluginProviderInvalidSignature;
                }
                else
                {
                    // Only a valid signature shows the certificate's provider name; the unsigned
                    // and invalid-signature cases show a fixed resource text instead.
                    cert = pluginInfo.CertificateProviderData.ProviderName;
                    if (pluginInfo.CertificateProviderData.IsCertificateKnown)
                    {
                        status = PluginStatusEnum.SignedTrustedCertificate;
                        suggestedPluginAction = PluginActionTypeEnum.Enable;
                    }
                    else
                    {
                        status = PluginStatusEnum.SignedUntrustedCertificate;
                        suggestedPluginAction = PluginActionTypeEnum.Disable;
                    }
                }
            }

            // A non-None SelectedPluginActionType on the record wins: a record already set to
            // Enable stays Enable even when unsigned, and only None falls back to the suggested
            // action.
            return new PendingPluginDialogModel()
            {
                Id = pluginInfo.Id,
                FileName = pluginInfo.FileName,
                Description = pluginInfo.Description,
                VersionData = pluginInfo.VersionData,
                Provider = cert,
                SelectedPluginActionType = pluginInfo.SelectedPluginActionType == PluginActionTypeEnum.None
                    ? suggestedPluginAction
                    : pluginInfo.SelectedPluginActionType,
                PluginPath = pluginInfo.PluginPath,
                Status = status,
                IsInstalled = pluginInfo.IsInstalled
            };
        }
    }
}
