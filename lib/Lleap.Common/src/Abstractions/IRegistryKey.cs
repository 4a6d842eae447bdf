namespace Lleap.Common.Abstractions
{
    /// <summary>A key of the registry (the members the applications call on one).</summary>
    public interface IRegistryKey
    {
        /// <summary>The sub key, or null where it doesn't exist.</summary>
        IRegistryKey OpenSubKey(string name);

        /// <summary>The sub key, opened for writing where writable; null where it doesn't exist.</summary>
        IRegistryKey OpenSubKey(string name, bool writable);

        /// <summary>
        /// Opens the sub key for writing, creating it where it doesn't exist; a volatile key lasts until the machine
        /// restarts (the callers write into the keys they create, so the flag can't mean read-only).
        /// </summary>
        IRegistryKey CreateSubKey(string subkey, bool isVolatile);

        void DeleteSubKey(string subkey, bool throwOnMissingSubKey);

        /// <summary>The value, or null where the key has no value of that name.</summary>
        object GetValue(string name);

        /// <summary>The value, or defaultValue where the key has no value of that name.</summary>
        object GetValue(string name, object defaultValue);

        void SetValue(string name, object value);

        void DeleteValue(string name, bool throwOnMissingValue);

        string[] GetSubKeyNames();

        string[] GetValueNames();
    }
}
