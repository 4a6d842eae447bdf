/*
 * Checks PluginRepository, which keeps plugin info in an XML file. Written entries start with
 * action None, UpdatePluginsAction sets actions by id, and the queries filter by a set of actions.
 * A Delete action drops the entry on the next write, and rewriting an entry replaces it.
 */
namespace Program.Tests.ElteNo
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::ElteNo.PluginSecurity;
    using global::ElteNo.PluginSecurity.Models;
    using Xunit;

    public class PluginRepositoryTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own file.
        /// </summary>
        private readonly PluginRepository repository = new PluginRepository(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));

        private static PluginDetailedInfo Plugin(string name)
        {
            // FileName becomes the entry's Id, which is what the assertions compare.
            return new PluginDetailedInfo { FileName = name, PluginPath = Path.Combine("Plugins", name) };
        }

        [Fact]
        public void ThePluginsTheConfigDialogEnablesAreTheOnesTheLoaderReads()
        {
            repository.WritePluginsInfo(new List<PluginDetailedInfo> { Plugin("A.dll"), Plugin("B.dll"), Plugin("C.dll") });
            // Newly written plugins all start with action None.
            Assert.True(repository.IsAnyPluginsWithSelectedActions(new[] { PluginActionTypeEnum.None }));

            repository.UpdatePluginsAction(new List<(string, PluginActionTypeEnum)> { ("A.dll", PluginActionTypeEnum.Enable), ("B.dll", PluginActionTypeEnum.Disable) });

            Assert.Equal(new[] { "A.dll" }, repository.GetPluginsInfoWithSelectedActions(new[] { PluginActionTypeEnum.Enable }).Select(p => p.Id));
            // Results come back in the order the plugins were written.
            Assert.Equal(new[] { "B.dll", "C.dll" }, repository.GetPluginsInfoWithSelectedActions(new[] { PluginActionTypeEnum.Disable, PluginActionTypeEnum.None }).Select(p => p.Id));
        }

        [Fact]
        public void DeleteForgetsAPluginAndRewritingReplacesItsEntry()
        {
            repository.WritePluginsInfo(new List<PluginDetailedInfo> { Plugin("A.dll"), Plugin("B.dll") });
            repository.UpdatePluginsInstalledState(new List<(string, bool)> { ("B.dll", true) });
            repository.UpdatePluginsAction(new List<(string, PluginActionTypeEnum)> { ("A.dll", PluginActionTypeEnum.Delete) });
            var replaced = Plugin("B.dll");
            replaced.HashString = "new";
            // Writing B again replaces its entry, and the A marked for deletion is gone
            // afterwards.
            repository.WritePluginsInfo(new List<PluginDetailedInfo> { replaced });

            var all = repository.GetAllPluginsInfo();
            Assert.Equal("B.dll", Assert.Single(all).Id);
            Assert.Equal("new", all[0].HashString);
            // The installed flag set earlier does not survive the rewrite.
            Assert.False(all[0].IsInstalled);
            // A newly built B.dll counts as equal to the stored one even though their hashes
            // differ.
            Assert.Empty(new List<PluginDetailedInfo> { Plugin("B.dll") }.Except(all));
        }
    }
}
