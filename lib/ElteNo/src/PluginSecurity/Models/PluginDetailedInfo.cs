using ElteNo.PluginSecurity;

namespace ElteNo.PluginSecurity.Models
{
    /// <summary>A plugin file found in the plugin folders, with the user's choice for it.</summary>
    public class PluginDetailedInfo
    {
        private string id;

        /// <summary>The plugin's key in the repository: its file name unless set.</summary>
        public string Id
        {
            get { return id ?? FileName; }
            set { id = value; }
        }

        public string FileName { get; set; }
        public string Description { get; set; }
        public string VersionData { get; set; }
        public string PluginPath { get; set; }
        public string HashString { get; set; }
        public bool AllowedLoadFailure { get; set; }
        public bool ShouldCreateInstance { get; set; }
        public bool IsPluginFileName { get; set; }
        public bool IsInstalled { get; set; }
        public PluginActionTypeEnum SelectedPluginActionType { get; set; } = PluginActionTypeEnum.None;
        public CertificateProviderData CertificateProviderData { get; set; } = new CertificateProviderData();

        /// <summary>The same plugin: same key and same file.</summary>
        public override bool Equals(object obj)
        {
            var other = obj as PluginDetailedInfo;
            return other != null && Id == other.Id && PluginPath == other.PluginPath;
        }

        public override int GetHashCode()
        {
            return (Id, PluginPath).GetHashCode();
        }
    }

    /// <summary>Who signed a plugin file, and whether the signature holds.</summary>
    public class CertificateProviderData
    {
        public bool IsSigned { get; set; }
        public bool IsSignatureValid { get; set; }
        public bool IsCertificateKnown { get; set; }
        public string CertificateThumbprint { get; set; }
        public string ProviderName { get; set; }
    }
}
