using System;
using System.IO;

namespace ElteNo.PluginSecurity
{
    /// <summary>The plugin services the applications share.</summary>
    public static class CommonPluginServicesProvider
    {
        /// <summary>The repository file: in the common application data folder, or the app setting "PluginRepositoryFile".</summary>
        public static PluginRepository PluginRepository { get; } = new PluginRepository(
            System.Configuration.ConfigurationManager.AppSettings["PluginRepositoryFile"]
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElteNo", "Plugins.xml"));

        public static PluginCertificateService PluginCertificateService { get; } = new PluginCertificateService();
    }
}
