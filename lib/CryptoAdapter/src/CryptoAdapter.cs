using System;
using System.IO;

namespace CryptoAdapterNS
{
    /// <summary>
    /// Licensed (encrypted) scenarios: an encrypted scenario has the extension ".scb" and is decrypted with the key of
    /// the licence it was sold under. The licence keys come from the licence server, which is not reached from here:
    /// no licence matches, no encrypted scenario may run, and none can be decrypted.
    /// </summary>
    public class CryptoAdapter
    {
        private const string EncryptedScenarioExtension = ".scb";

        public bool IsEncrypted(string filename)
        {
            return string.Equals(Path.GetExtension(filename), EncryptedScenarioExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Refuses: no licence is held.</summary>
        public bool IsAllowedToExecute(string file, string formattedLicenses)
        {
            return false;
        }

        /// <summary>Refuses: no licence is held.</summary>
        public bool TryMatchLicenses(string formattedLicenses, string licenseDescription)
        {
            return false;
        }

        /// <summary>Decrypting needs the key of the scenario's licence, and none is held.</summary>
        public MemoryStream decryptScenarioToMemoryStream(string file)
        {
            throw new UnauthorizedAccessException("No licence holds the key of " + Path.GetFileName(file));
        }
    }
}
