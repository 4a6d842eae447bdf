using Microsoft.Win32;

namespace Lleap.Common.Abstractions
{
    /// <summary>
    /// The registry behind IRegistryKey: the machine's and the user's roots, and values read by their full key name
    /// ("HKEY_LOCAL_MACHINE\Software\..."). On Windows this is the Windows registry; under Mono, Mono's own.
    /// </summary>
    public static class RegistryAccessor
    {
        public static IRegistryKey LocalMachine => Wrap(Registry.LocalMachine);

        public static IRegistryKey CurrentUser => Wrap(Registry.CurrentUser);

        /// <summary>The value in the key of that full name: null where the key doesn't exist, defaultValue where the value doesn't.</summary>
        public static object GetValue(string keyName, string valueName, object defaultValue)
        {
            // not Registry.GetValue: Mono's answers defaultValue for a missing key, and the callers tell the two apart
            int split = keyName.IndexOf('\\');
            string hive = split < 0 ? keyName : keyName.Substring(0, split);
            RegistryKey root;
            switch (hive.ToUpperInvariant())
            {
                case "HKEY_LOCAL_MACHINE": root = Registry.LocalMachine; break;
                case "HKEY_CURRENT_USER": root = Registry.CurrentUser; break;
                case "HKEY_CLASSES_ROOT": root = Registry.ClassesRoot; break;
                case "HKEY_USERS": root = Registry.Users; break;
                case "HKEY_CURRENT_CONFIG": root = Registry.CurrentConfig; break;
                default: throw new System.ArgumentException("Not a registry root: " + hive, nameof(keyName));
            }
            if (split < 0)
            {
                return root.GetValue(valueName, defaultValue);
            }
            using (RegistryKey key = root.OpenSubKey(keyName.Substring(split + 1)))
            {
                return key?.GetValue(valueName, defaultValue);
            }
        }

        private static IRegistryKey Wrap(RegistryKey key)
        {
            return key == null ? null : new Key(key);
        }

        private sealed class Key : IRegistryKey
        {
            private readonly RegistryKey key;

            public Key(RegistryKey key)
            {
                this.key = key;
            }

            public IRegistryKey OpenSubKey(string name) => Wrap(key.OpenSubKey(name));

            public IRegistryKey OpenSubKey(string name, bool writable) => Wrap(key.OpenSubKey(name, writable));

            public IRegistryKey CreateSubKey(string subkey, bool isVolatile) =>
                Wrap(key.CreateSubKey(subkey, RegistryKeyPermissionCheck.ReadWriteSubTree, isVolatile ? RegistryOptions.Volatile : RegistryOptions.None));

            public void DeleteSubKey(string subkey, bool throwOnMissingSubKey) => key.DeleteSubKey(subkey, throwOnMissingSubKey);

            public object GetValue(string name) => key.GetValue(name);

            public object GetValue(string name, object defaultValue) => key.GetValue(name, defaultValue);

            public void SetValue(string name, object value) => key.SetValue(name, value);

            public void DeleteValue(string name, bool throwOnMissingValue) => key.DeleteValue(name, throwOnMissingValue);

            public string[] GetSubKeyNames() => key.GetSubKeyNames();

            public string[] GetValueNames() => key.GetValueNames();
        }
    }
}
