/*
 * Checks the main window's markup against the compiled application by reading its IL with
 * Mono.Cecil. The first test walks each menu item that binds Command or IsChecked. It resolves the
 * binding path property by property from MainViewModel, then finds the events the holder of that
 * property publishes. It records missing bindings, missing texts and wrong events. It then adds
 * the events published by calls anywhere in the module and reports each event that HandleEvent
 * tests for but that nothing publishes. The second test checks that every StaticResource key the
 * window uses is defined in the window or in an ObsaVex dictionary merged by App.xaml.
 */
namespace Program.Tests.InstructorApplication
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using global::InstructorApplication;
    using Mono.Cecil;
    using Mono.Cecil.Cil;
    using Xunit;

    /// <summary>
    /// The main window's menu as MainWindow.xaml (read from the source tree) binds it to MainViewModel, checked against
    /// the compiled application with Mono.Cecil: WPF drops a binding to a missing member silently.
    /// </summary>
    public class MainMenuTests
    {
        /// <summary>
        /// The WPF presentation and XAML namespaces, used to match elements such as Menu and
        /// attributes such as x:Key.
        /// </summary>
        private static readonly XNamespace Wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        // the first commit's items that carry an instructor event; the items added since bind a command named <event>Command
        private static readonly Dictionary<string, EventEnum> FirstCommitItems = new Dictionary<string, EventEnum>
        {
            ["ProgramMenu.Open_Click_Command"] = EventEnum.StartNewSession,
            ["ProgramMenu.Exit_Click_Command"] = EventEnum.Exit,
            ["ProgramMenu.PlayPause_Click_Command"] = EventEnum.TogglePaused,
            ["ProgramMenu.ViewDefaultLayout_Click_Command"] = EventEnum.ResetLayout,
            ["ProgramMenu.ViewEnableMyLayout_Click_Command"] = EventEnum.BackToLastLayout,
            ["ProgramMenu.ViewSetMyLayout_Click_Command"] = EventEnum.SaveLayout,
            ["ManageScenario.FreezeLayout"] = EventEnum.ToggleAllowLayout,
            ["PatientMonitor.PatientMonitorRestartClick_Command"] = EventEnum.PatientMonitor,
        };

        /// <summary>
        /// Reads the int a load-constant instruction pushes: the short forms 0 to 8 from their
        /// opcode, Ldc_I4_S from its signed byte operand and Ldc_I4 from its int operand. Any other
        /// instruction, or null, gives null. For example Ldc_I4_3 gives 3, while Ldc_I4_M1 lies
        /// outside the range tested and gives null.
        /// </summary>
        private static int? Constant(Instruction i)
        {
            var code = i?.OpCode.Code;
            if (code >= Code.Ldc_I4_0 && code <= Code.Ldc_I4_8) return code - Code.Ldc_I4_0;
            if (code == Code.Ldc_I4_S) return (sbyte)i.Operand;
            if (code == Code.Ldc_I4) return (int)i.Operand;
            return null;
        }

        /// <summary>
        /// Gives the method a call or callvirt invokes, and null for any other instruction, so
        /// callers can test its name with a null-conditional.
        /// </summary>
        private static MethodReference Called(Instruction i) =>
            i.OpCode.Code == Code.Call || i.OpCode.Code == Code.Callvirt ? (MethodReference)i.Operand : null;

        /// <summary>The events a holder's member publishes: a command its constructor makes with MenuCommand.Publish, or its setter.</summary>
        private static IEnumerable<int> Published(PropertyDefinition property)
        {
            // Scans each instance constructor and then the property's setter; a missing setter is
            // null and is dropped together with bodiless methods.
            foreach (var method in property.DeclaringType.Methods.Where(m => m.IsConstructor && !m.IsStatic).Append(property.SetMethod).Where(m => m != null && m.HasBody))
            {
                // An event published in a constructor waits here until the next field store, which
                // shows where the command Publish made was kept.
                int? pending = null;
                foreach (var i in method.Body.Instructions)
                {
                    if (Called(i)?.Name == "Publish" && Constant(i.Previous) is int ev)
                    {
                        // In a setter every constant passed to Publish counts at once.
                        if (!method.IsConstructor) yield return ev;
                        pending = ev;
                    }
                    else if (i.OpCode.Code == Code.Stfld)
                    {
                        // Only a store into this property's auto-property backing field, named
                        // <Name>k__BackingField, claims the pending event. Any other store drops
                        // it, so a command kept in another property isn't credited to this one.
                        if (pending != null && ((FieldReference)i.Operand).Name == "<" + property.Name + ">k__BackingField") yield return pending.Value;
                        pending = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the path of a {Binding ...} value, with or without Path=, as the run of word
        /// characters and dots that follows. For example {Binding
        /// Path=ProgramMenu.Exit_Click_Command} gives ProgramMenu.Exit_Click_Command. A null or
        /// non-binding value gives null, and so does a RelativeSource binding, whose path doesn't
        /// start at the DataContext.
        /// </summary>
        private static string BindingPath(string value)
        {
            var match = Regex.Match(value ?? "", @"^\{Binding (?:Path=)?([\w.]+)");
            return match.Success && !value.Contains("RelativeSource") ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// Walks up from the test's base folder to the first folder that holds Program.sln and
        /// joins the given parts onto it. If there is none, Parent reaches null and the loop
        /// throws.
        /// </summary>
        private static string RepositoryFile(params string[] path)
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "Program.sln"))) folder = folder.Parent;
            return Path.Combine(new[] { folder.FullName }.Concat(path).ToArray());
        }

        [Fact]
        public void TheMenuItemsCarryingInstructorEventsBindMembersTheirTypesHoldHaveTextsAndEveryEventHandledIsReachable()
        {
            // Loaded from the source tree, so it is the markup as written that gets checked.
            var xaml = XDocument.Load(RepositoryFile("006_InstructorApplication", "src", "_Projects", "InstructorApplication", "Base", "MainWindow.xaml"));
            // The application's assembly, found through EventEnum, whose IL every check below
            // reads.
            using (var module = ModuleDefinition.ReadModule(typeof(EventEnum).Assembly.Location))
            {
                var viewModel = module.GetType("InstructorApplication.MainViewModel");
                var faults = new List<string>();

                // the texts App.xaml merges from the application's own pages (/InstructorApplication;component/<path>)
                var texts = new HashSet<string>(XDocument.Load(RepositoryFile("006_InstructorApplication", "src", "InstructorApplication", "App.xaml"))
                    .Descendants(Wpf + "ResourceDictionary").Select(d => Regex.Match((string)d.Attribute("Source") ?? "", "^/InstructorApplication;component/(.+)$").Groups[1].Value)
                    .Where(page => page != "").SelectMany(page => XDocument.Load(RepositoryFile(new[] { "006_InstructorApplication" }.Concat(page.Split('/')).ToArray())).Root.Elements())
                    .Select(e => (string)e.Attribute(Xaml + "Key")));
                // Every event number seen published, whether by menu commands or by the scan of
                // the whole module further down.
                var carried = new HashSet<int>();

                // a binding's path from the window's DataContext (MainViewModel): each member on the type of the one before
                PropertyDefinition Resolve(string path)
                {
                    // Starts at MainViewModel and looks up each next name on the type of the
                    // property found before it. For example ProgramMenu.Exit_Click_Command finds
                    // ProgramMenu on MainViewModel, then Exit_Click_Command on its type. A type
                    // that resolves to null, or a name that is not a property, gives null.
                    PropertyDefinition property = null;
                    foreach (var name in path.Split('.'))
                    {
                        var type = property == null ? viewModel : property.PropertyType.Resolve();
                        if (type == null) return null;
                        property = type.Properties.FirstOrDefault(p => p.Name == name);
                        if (property == null) return null;
                    }
                    return property;
                }

                // Every MenuItem, nested ones included, in the window's single Menu; Single throws
                // when there is no Menu or more than one.
                foreach (var item in xaml.Descendants(Wpf + "Menu").Single().Descendants(Wpf + "MenuItem"))
                {
                    // Every attribute of the item holding a plain binding; each path is checked
                    // further down.
                    var paths = item.Attributes().Select(a => BindingPath(a.Value)).Where(p => p != null).ToList();
                    // A toggle item with IsChecked but no Command is judged by its IsChecked
                    // binding, and items with neither are skipped.
                    string commandPath = BindingPath((string)item.Attribute("Command")) ?? BindingPath((string)item.Attribute("IsChecked"));
                    if (commandPath == null)
                        continue;

                    var commandProperty = Resolve(commandPath);
                    // An unresolved command property contributes no events here and is reported as
                    // missing further down.
                    var events = commandProperty == null ? new List<int>() : Published(commandProperty).ToList();
                    carried.UnionWith(events);

                    string member = commandPath.Split('.').Last();
                    EventEnum expected;
                    // An item is checked only if it is listed in FirstCommitItems, or if its
                    // member is an EventEnum name plus Command, which also sets the expected
                    // event. For example ExitCommand expects Exit.
                    if (!FirstCommitItems.TryGetValue(commandPath, out expected)
                        && !(member.EndsWith("Command") && Enum.TryParse(member.Substring(0, member.Length - "Command".Length), out expected)))
                        continue; // an item of the script editor (README)

                    // Reports each binding of the item whose path doesn't resolve from
                    // MainViewModel, naming the item by its Header.
                    faults.AddRange(paths.Where(path => Resolve(path) == null).Select(path => item.Attribute("Header")?.Value + ": " + path + " is missing"));
                    // For the item and each enclosing MenuItem, a Header of the form
                    // {DynamicResource LS_...} needs its key among the merged texts. Other headers
                    // give an empty key and are skipped.
                    faults.AddRange(item.AncestorsAndSelf(Wpf + "MenuItem").Select(i => Regex.Match((string)i.Attribute("Header") ?? "", @"^\{DynamicResource (LS_\w+)\}").Groups[1].Value)
                        .Where(key => key != "" && !texts.Contains(key)).Select(key => key + " has no text"));
                    // Only a resolved command property is checked for publishing its expected
                    // event.
                    if (commandProperty != null && !events.Contains((int)expected))
                        faults.Add(commandPath + " doesn't publish " + expected);
                }

                // published by the application's own code: keys, panes, the start-or-edit window's callback, ...
                foreach (var i in module.GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody).SelectMany(m => m.Body.Instructions))
                {
                    // Counts a constant loaded right before a call to Messenger.Publish with
                    // EventEnum as its type argument, or before a direct call to
                    // MainViewModel.HandleEvent. An event computed at run time, or loaded earlier
                    // than that, isn't seen.
                    var called = Called(i);
                    bool publishes = called is GenericInstanceMethod generic && called.Name == "Publish" && called.DeclaringType.Name == "Messenger"
                        && generic.GenericArguments[0].FullName == typeof(EventEnum).FullName;
                    if ((publishes || (called?.Name == "HandleEvent" && called.DeclaringType.Name == "MainViewModel")) && Constant(i.Previous) is int ev)
                        carried.Add(ev);
                }

                // HandleEvent's cases are taken as the constants loaded right after its first
                // parameter, as a comparison or switch on it would load them; Distinct drops
                // repeats.
                var handled = viewModel.Methods.Single(m => m.Name == "HandleEvent").Body.Instructions
                    .Where(i => i.Previous?.OpCode.Code == Code.Ldarg_1).Select(Constant).OfType<int>().Distinct();
                // Each handled event that neither a menu item nor a call publishes becomes a
                // fault, named by its EventEnum value.
                faults.AddRange(handled.Where(ev => !carried.Contains(ev)).Select(ev => (EventEnum)ev + " is published by nothing"));

                // Asserted once at the end, so a single run lists every fault together.
                Assert.Empty(faults);
            }
        }

        [Fact]
        public void TheMainWindowsStaticResourcesComeWithTheApplicationsResources()
        {
            // Read as text, because keys and StaticResource references are matched with regular
            // expressions rather than parsed.
            string window = File.ReadAllText(RepositoryFile("006_InstructorApplication", "src", "_Projects", "InstructorApplication", "Base", "MainWindow.xaml"));
            var app = XDocument.Load(RepositoryFile("006_InstructorApplication", "src", "InstructorApplication", "App.xaml"));
            // The keys the window defines for itself.
            var keys = new HashSet<string>(Regex.Matches(window, "x:Key=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            // Only dictionaries that App.xaml merges from ObsaVex are taken, and each one adds its
            // keys.
            foreach (var source in app.Descendants(Wpf + "ResourceDictionary").Select(d => (string)d.Attribute("Source")).Where(s => s?.StartsWith("/ObsaVex;") == true))
            {
                // /ObsaVex;component/<page>: ObsaVex's compiled page, whose source is 013_ObsaVex/<page>
                var page = Regex.Match(source, "^/ObsaVex;component/(.+)\\.xaml$").Groups[1].Value;
                // The page has to be compiled into ObsaVex's resources, where its entry is the
                // lower-cased page path with .baml.
                using (var reader = new System.Resources.ResourceReader(typeof(global::ObsaVex.Messenger).Assembly.GetManifestResourceStream("ObsaVex.g.resources")))
                    Assert.Contains(page.ToLowerInvariant() + ".baml", reader.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
                // Its source under 013_ObsaVex supplies the keys. Elements without x:Key add null,
                // which no reference can match.
                keys.UnionWith(XDocument.Load(RepositoryFile(new[] { "013_ObsaVex" }.Concat(page.Split('/')).ToArray()) + ".xaml")
                    .Descendants().Select(e => (string)e.Attribute(Xaml + "Key")));
            }

            // Each StaticResource reference whose key is in none of these sets is reported as
            // missing.
            var missing = Regex.Matches(window, @"StaticResource (\w+)\}").Cast<Match>().Select(m => m.Groups[1].Value).Where(k => !keys.Contains(k)).ToList();
            Assert.Empty(missing);
        }
    }
}
