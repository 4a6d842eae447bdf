/*
 * Checks the directory, file and file-version wrappers of SystemWrappersProvider against a
 * temporary folder. The folder holds one empty plugin file at the top and one in a sub folder, and
 * it is deleted in finally whatever the outcome.
 */
namespace Program.Tests.InstructorApplication
{
    using System.Diagnostics;
    using System.IO;
    using global::InstructorApplication.Libs;
    using Xunit;

    public class SystemWrappersProviderTests
    {
        [Fact]
        public void TheProvidersSeeListAndDeleteFilesAndReadTheirVersion()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ia-" + Path.GetRandomFileName());
            // Creating the sub folder creates the temporary folder as well.
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            string plugin = Path.Combine(folder, "Plugin_A.dll"), nested = Path.Combine(folder, "sub", "Plugin_B.dll");
            // Empty files are enough, since only names and existence are checked.
            File.WriteAllText(plugin, "");
            File.WriteAllText(nested, "");
            try
            {
                Assert.True(SystemWrappersProvider.DirectoryProvider.Exists(folder));
                // Without a search option only the top folder is searched, so only Plugin_A
                // matches, while AllDirectories finds both files.
                Assert.Equal(new[] { plugin }, SystemWrappersProvider.DirectoryProvider.GetFiles(folder, "Plugin_*.dll"));
                Assert.Equal(2, SystemWrappersProvider.DirectoryProvider.GetFiles(folder, "*.dll", SearchOption.AllDirectories).Length);

                // Deleting one file leaves the nested one in place.
                SystemWrappersProvider.FileProvider.Delete(plugin);
                Assert.False(SystemWrappersProvider.FileProvider.Exists(plugin));
                Assert.True(SystemWrappersProvider.FileProvider.Exists(nested));

                // an assembly's version, as the plugin list shows it
                string assembly = typeof(Xunit.Assert).Assembly.Location;
                var version = SystemWrappersProvider.FileVersionInfoProvider.GetVersionInfo(assembly);
                // The wrapper has to report the same version that FileVersionInfo reads directly,
                // and that version must be non-empty, so two empty values can't pass.
                Assert.Equal(FileVersionInfo.GetVersionInfo(assembly).FileVersion, version.FileVersion);
                Assert.False(string.IsNullOrEmpty(version.FileVersion));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
