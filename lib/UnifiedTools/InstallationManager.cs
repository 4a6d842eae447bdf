using System.IO;
using Lleap.Common.Abstractions;

namespace UnifiedTools
{
    /// <summary>
    /// The vendor's installed products, as their installers write them into the registry: one key per product under
    /// HKEY_LOCAL_MACHINE\SOFTWARE\Zalrevel, holding its folder ("InstallationDirectory") and its settings in sub keys.
    /// </summary>
    public class InstallationManager
    {
        public enum InstallationEnum
        {
            /// <summary>LLEAP, the instructor application and its tools</summary>
            Lleap,
            /// <summary>The simulation setup assistant</summary>
            SimRc
        }

        public static InstallationManager Instance { get; } = new InstallationManager();

        private InstallationManager()
        {
        }

        /// <summary>The product's installation; one that isn't installed has no folder and no settings</summary>
        public Installation GetInstallation(InstallationEnum product)
        {
            // The products' keys are named as the enum (a plain choice)
            return new Installation(@"HKEY_LOCAL_MACHINE\SOFTWARE\Zalrevel\" + product);
        }
    }

    /// <summary>An installed product: its folder and its registry settings.</summary>
    public class Installation
    {
        private readonly string key;

        internal Installation(string key)
        {
            this.key = key;
        }

        /// <summary>The product's folder, null when it isn't installed</summary>
        public string InstallPath
        {
            get { return RegistryAccessor.GetValue(key, "InstallationDirectory", null) as string; }
        }

        /// <summary>The value <paramref name="name"/> in the product's sub key <paramref name="subKey"/> ("Languages\..."), null when not set</summary>
        public string GetProductRegistryEntry(string subKey, string name)
        {
            string path = subKey.Replace(Path.DirectorySeparatorChar, '\\').Replace('/', '\\');
            return RegistryAccessor.GetValue(key + "\\" + path, name, null)?.ToString();
        }
    }
}
