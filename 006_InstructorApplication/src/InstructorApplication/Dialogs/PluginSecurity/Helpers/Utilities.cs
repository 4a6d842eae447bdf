/*
 * Computes a file's SHA-512 digest as an uppercase hexadecimal string of 128 characters, two per
 * byte, formatted with the invariant culture.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace InstructorApplication.Dialogs.PluginSecurity.Helpers
{
    public static class Utilities
    {
        public static string GetHashString(string filePath)
        {
            using (var hashGenerator = SHA512.Create())
            using (var stream = File.OpenRead(filePath))
                return string.Concat(hashGenerator.ComputeHash(stream).Select(x => x.ToString("X2", CultureInfo.InvariantCulture)));
        }
    }
}
