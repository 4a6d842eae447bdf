using System.Configuration;

namespace ElteNoWPF.Properties
{
    public static class Resources
    {
        /// <summary>The help article on plugin security (app setting "PluginSecurityHelpArticleURL").</summary>
        public static string PluginSecurityHelpArticleURL => ConfigurationManager.AppSettings["PluginSecurityHelpArticleURL"];
    }
}
