/*
 * Checks the plugin security services against real assemblies compiled into a temporary folder.
 * Two classes implementing IPlugin and one plain library are built, and the inspection service has
 * to tell them apart. The detected plugins are then written into the plugin repository. The plugin
 * service's actions, pending list, install state and file check are exercised in order on that
 * same repository, each step relying on the state the one before it left.
 */
namespace Program.Tests.InstructorApplication
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::ElteNo.PluginSecurity;
    using global::ElteNo.PluginSecurity.Models;
    using global::InstructorApplication;
    using global::InstructorApplication.Dialogs.PluginSecurity.Helpers;
    using Xunit;

    /// <summary>
    /// The plugin security jobs that need no WPF: recognising plugin assemblies (Mono.Cecil), the user's choices kept
    /// in the plugin repository (the app setting "PluginRepositoryFile"), and a plugin file checked against its hash.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// The full interface name ContainsInterface looks for.
        /// </summary>
        private const string PluginInterface = "ZalrevelSimulatorAPI.IPlugin";

        /// <summary>Compiles a small assembly: a plugin, or a library that isn't one.</summary>
        private static string Build(string folder, string name, bool isPlugin)
        {
            string output = Path.Combine(folder, name + ".dll");
            string api = typeof(ZalrevelSimulatorAPI.IPlugin).Assembly.Location;
            string source = isPlugin
                ? "public class P : ZalrevelSimulatorAPI.IPlugin { public string DisplayName => \"" + name + "\"; public void Create() {} public void SetupParameters() {} public void PrepareToClose() {} public object Content => null; }"
                : "public class L { public string Name => \"" + name + "\"; }";
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { "System.dll", api }, output), source);
            Assert.False(result.Errors.HasErrors, string.Join(Environment.NewLine, result.Errors.Cast<CompilerError>()));
            return output;
        }

        /// <summary>
        /// The record kept for a plugin file found on disk: its name without the Plugin_ prefix, so
        /// Plugin_A.dll becomes A.dll, its full path, and its hash at this moment.
        /// </summary>
        private static PluginDetailedInfo Detected(string path) => new PluginDetailedInfo
        {
            FileName = Path.GetFileName(path).Substring("Plugin_".Length),
            PluginPath = path,
            HashString = Utilities.GetHashString(path),
            IsPluginFileName = true,
            ShouldCreateInstance = true,
        };

        [Fact]
        public void PluginAssembliesAreRecognisedAndTheUsersChoicesKept()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ia-plugins-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // InstructorApplicationPlugins.xml is removed from the base folder first, so an
            // earlier run's file isn't there when records are written.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstructorApplicationPlugins.xml"));
            string a = Build(folder, "Plugin_A", true), b = Build(folder, "Plugin_B", true), library = Build(folder, "Helper", false);

            var inspection = PluginServicesProvider.AssemblyInspectionService;
            Assert.True(inspection.ContainsInterface(a, PluginInterface));
            Assert.False(inspection.ContainsInterface(library, PluginInterface));

            // as the plugin manager records what it detected; then the user's choices in the dialog
            var service = PluginServicesProvider.PluginService;
            // Both plugins are recorded as detected, so IsAnyPlugins then sees them.
            CommonPluginServicesProvider.PluginRepository.WritePluginsInfo(new List<PluginDetailedInfo> { Detected(a), Detected(b) });
            Assert.True(service.IsAnyPlugins);
            // A is enabled and B disabled, each given with its file path.
            service.UpdatePluginsAction(new List<(string, PluginActionTypeEnum, string)> { ("A.dll", PluginActionTypeEnum.Enable, a), ("B.dll", PluginActionTypeEnum.Disable, b) });

            // only the disabled plugin is offered again
            var pending = service.GetPendingPluginsForDialog();
            Assert.Equal(new[] { ("B.dll", PluginActionTypeEnum.Disable) }, pending.Select(p => (p.FileName, p.SelectedPluginActionType)));

            // Marking A installed makes it the only installed name.
            service.UpdatePluginInstallStateByName("A.dll", true);
            Assert.Equal(new[] { "A.dll" }, service.GetInstalledPluginNames());
            // Listed with false, the installed A counts as newly disabled, while B, never
            // installed, doesn't.
            Assert.True(service.IsAnyNewDisabledPlugins(new List<(string, bool)> { ("A.dll", false) }));
            Assert.False(service.IsAnyNewDisabledPlugins(new List<(string, bool)> { ("B.dll", false) }));

            // the plugin file is the one recorded until it is replaced
            var recordedA = CommonPluginServicesProvider.PluginRepository.GetAllPluginsInfo().Single(p => p.Id == "A.dll");
            // The recorded hash matches A's file. Copying B over it changes that hash, so the same
            // record no longer matches.
            Assert.True(service.IsPluginEqualToFile(recordedA));
            File.Copy(b, a, true);
            Assert.False(service.IsPluginEqualToFile(recordedA));
            Directory.Delete(folder, true);
        }
    }
}
