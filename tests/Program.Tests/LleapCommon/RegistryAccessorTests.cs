/*
 * Exercises RegistryAccessor's key wrappers against the real current-user hive under a throwaway
 * root. The test creates nested keys, writes and deletes values, reads them back through both the
 * key objects and the full-path static GetValue, and deletes the subkey. A finally block removes
 * the whole test tree whether or not an assertion fails.
 */
namespace Program.Tests.LleapCommon
{
    using System;
    using System.Linq;
    using Microsoft.Win32;
    using global::Lleap.Common.Abstractions;
    using Xunit;

    /// <summary>The registry as 006 and 013 use it (favourites, help and tool lookups), on Mono's registry here.</summary>
    public class RegistryAccessorTests
    {
        [Fact]
        public void KeysCreatedForFavouritesTakeValuesAndAreReadBackByTheirFullName()
        {
            // A fresh GUID in "N" form, 32 hex digits with no hyphens, keeps each run under its
            // own key.
            string root = @"Software\Program.Tests\" + Guid.NewGuid().ToString("N");
            try
            {
                // FavoriteLnks: CreateSubKey(root, false).CreateSubKey(name, false) and write into it
                IRegistryKey key = RegistryAccessor.CurrentUser.CreateSubKey(root, false).CreateSubKey("Links", false);
                key.SetValue("Link0", @"C:\Scenarios\a.scx");
                key.SetValue("Link1", @"C:\Scenarios\b.scx");
                key.DeleteValue("Link0", false);
                // Deleting a value that never existed, with false, must not throw.
                key.DeleteValue("Link9", false);
                Assert.Equal(new[] { "Link1" }, key.GetValueNames());

                IRegistryKey opened = RegistryAccessor.CurrentUser.OpenSubKey(root);
                Assert.Equal(new[] { "links" }, opened.GetSubKeyNames().Select(n => n.ToLowerInvariant())); // Mono keeps names in lower case
                Assert.Equal(@"C:\Scenarios\b.scx", opened.OpenSubKey("Links").GetValue("Link1", null));
                // A deleted value gives back the caller's default instead of throwing.
                Assert.Equal("none", opened.OpenSubKey("Links").GetValue("Link0", "none"));
                Assert.Null(opened.OpenSubKey("Missing", false));

                string fullName = @"HKEY_CURRENT_USER\" + root + @"\Links";
                Assert.Equal(@"C:\Scenarios\b.scx", RegistryAccessor.GetValue(fullName, "Link1", ""));
                // The key exists but the value is gone, so the default "" comes back; a missing
                // key, on the next line, gives null instead.
                Assert.Equal("", RegistryAccessor.GetValue(fullName, "Link0", ""));
                Assert.Null(RegistryAccessor.GetValue(fullName + @"\Missing", "Link1", ""));

                RegistryAccessor.CurrentUser.CreateSubKey(root, false).DeleteSubKey("Links", false);
                // Repeating the delete with false on an already-removed key must not throw.
                RegistryAccessor.CurrentUser.CreateSubKey(root, false).DeleteSubKey("Links", false);
                Assert.Empty(RegistryAccessor.CurrentUser.OpenSubKey(root).GetSubKeyNames());
            }
            finally
            {
                // Removes the shared Software\Program.Tests parent, so no per-run GUID keys are
                // left behind; false avoids an error if it is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Program.Tests", false);
            }
        }
    }
}
