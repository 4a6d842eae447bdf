/*
 * Finds plugin assemblies in a shared per-machine plugin folder and beside the running executable,
 * loads the ones the caller selects, and wraps each exported type that implements the plugin
 * interface in a pane. GetAllDetectedPlugins builds the candidate list, keeping one path per file
 * name with the shared folder searched first, and asks the plugin service to attach signature
 * data. LoadPlugins then checks that each entry still matches its file before LoadPlugin loads it.
 * While loading from the shared folder, an AssemblyResolve handler is attached so that
 * dependencies are searched next to the requesting assembly, with _currentAssemblyFolder as state
 * shared between LoadPlugin and that handler. EnsureNoPluginConflicts runs on its own; when it
 * finds conflicting files in the installation folder, it writes and launches an elevated batch
 * script and then exits the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using InstructorApplication.Dialogs.PluginSecurity.Helpers;
using static InstructorApplication.Libs.SystemWrappersProvider;
using ElteNo.PluginSecurity;
using ElteNo.PluginSecurity.Models;
using ElteNoPublic.Tools;
using Newtonsoft.Json;
using NetParamLibCS;
using UnifiedTools;

namespace InstructorApplication
{
    [Serializable]
    class PluginManager : InstructorApplication.Libs.IPluginManager
    {
		/// <summary>
		/// Files named with this prefix are treated as plugins, and the prefix is stripped from the
		/// name shown to users, so Plugin_Foo.dll is listed as Foo.dll.
		/// </summary>
		private const string PLUGIN_PREFIX = "Plugin_";
		private const string PLUGIN_EXTENSION = ".dll";
		/// <summary>
		/// Evaluates to Plugin_*.dll and is used as the non-recursive search pattern in the
		/// executable's folder.
		/// </summary>
		private const string PLUGIN_FILTER = PLUGIN_PREFIX + "*" + PLUGIN_EXTENSION;
		/// <summary>
		/// Matched case-insensitively anywhere in the full path, so a file such as
		/// de\Foo.resources.dll is skipped among non-prefixed candidates.
		/// </summary>
		private const string RESOURCE_FILTER = ".resources."; // Exclude all .resources.dll plugin files.
		/// <summary>
		/// Full interface name passed to the assembly inspection service in IsImplementingIPlugin,
		/// whereas LoadPlugin compares only the short interface name.
		/// </summary>
		private const string PLUGIN_INTERFACE_FULLNAME = "ZalrevelSimulatorAPI.IPlugin";

        /// <summary>
        /// Host assemblies and their companion files. GetAllDetectedPlugins deletes any copy found
        /// directly in the shared plugin folder; because each bare name is combined with the
        /// folder, only the top level is checked.
        /// </summary>
        private static readonly string[] RESERVED_FILES =
        {
            "NetClientLib.dll",
            "NetCommonLib.dll",
            "NetDataLib.dll",
            "NetDataLib.dll.config",
            "NetFileLib.dll",
            "NetLicenses.dll",
            "NetParamLibCS.dll",
            "NetParamLibCS.dll.config",
            "NetRpcLib.dll",
            "NetRpcLib.dll.config",
            "ZalrevelSimulatorAPI.dll",
            "ZalrevelSimulatorAPI.xml",
            "ElteNo.dll",
            "ElteNoPublic.dll",
            "ElteNoWPF.dll"
        };

        /// <summary>
        /// Maps a partner key to file patterns that are searched recursively under the installation
        /// folder. EnsureNoPluginConflicts treats the partner as installed there only when every
        /// pattern matches at least one file, and in that case moves the matches into a subfolder
        /// of the shared plugin folder named after the key. Patterns that contain a backslash
        /// search inside that relative subfolder.
        /// </summary>
        private static readonly Dictionary<string, List<string>>
            PARTNERED_PLUGINS_THAT_NEED_SEPARATE_FOLDER = new Dictionary<string, List<string>>()
            {
                {
                    "SimCapture", new List<string>()
                    {
                        // Semver must be in all under SimCapture plugin.
                        "Semver.*",
                        "Plugin_Bline*.*",
                        "Newtonsoft.Json.dll",
                        "Newtonsoft.Json.xml",
                        "Microsoft.Rest.ClientRuntime.dll",
                        "MeteorClient.dll",
                        "ZalrevelSimulatorAPI.dll",
                        "ZalrevelSimulatorAPI.xml",
                        "FontAwesome.WPF.*",
                        "BlineMedicalUiData.dll",
                        "Bline.Utilities.dll",
                        "SimcaptureClientDlls\\*.*",
                        "BlineUtilitiesDlls\\*.*"
                    }
                }
            };

        /// Normally the ProgramData folder is hidden to most users.
        private static readonly string _pluginFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Simulation", "LLEAP", "Plugins");

        /// <summary>
        /// Held as delegates rather than direct calls; GetAllDetectedPlugins uses them for the
        /// value stored in HashString and for its info messages.
        /// </summary>
        private Func<string, string> _getFileHash = (filePath) => Utilities.GetHashString(filePath);

        private Action<string> _logInfo = (message) => Log.Info(message);

		/// <summary>
		/// Panes created by LoadPlugin, one for each plugin type it instantiates. AddDisabledPlugin
		/// removes entries from it, and Plugins exposes this same list.
		/// </summary>
		private List<PluginPane> plugins = new List<PluginPane> ();

		/// <summary>
		/// True while the AssemblyResolve handler is attached. It stops the handler from being
		/// attached twice and tells LoadPlugin to detach it at the end.
		/// </summary>
		private bool _assembleResolverAdded;

		/// <summary>
		/// Folder of the assembly LoadPlugin is currently loading. CurrentDomain_AssemblyResolve
		/// falls back to it when a request has no requesting assembly; LoadPlugin resets it to null
		/// after the types are processed.
		/// </summary>
		private string _currentAssemblyFolder;

		public PluginManager()
		{
		}

        /// <summary>
        /// Returns one entry for each distinct file name. Files from the shared plugin folder (any
        /// .dll, searched recursively) are taken first, then Plugin_*.dll beside the executable, so
        /// a name already seen in the shared folder hides the local copy. Only candidates that
        /// still exist and that the inspection service reports as implementing the plugin interface
        /// are kept; the rest are dropped without a log entry.
        /// </summary>
        public List<PluginDetailedInfo> GetAllDetectedPlugins()
        {
            var detectedPlugins = new List<PluginDetailedInfo>();

            var currentAssemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Used as a set of file names seen so far; only ContainsKey is ever consulted, and the
            // bool value is not read.
            var mapFileNamesToFilePaths = new Dictionary<string, bool>();
            var plugingPathsToCheck = new List<string>();
            //see if we have a separate folder for plugins (we do since 8.4.0 and that is where all new plugins will be installed to...)
            if (DirectoryProvider.Exists(_pluginFolder))
            {
                _logInfo("Found separate plugin folder");

                // Plugin folder built specifically facilitate partners distributing plugins/dlls and is not available to 3rd party users
                // Make sure it does not contain anything from RESERVED_FILES as that would just be sloppy and against better judgement
                // all other dll's are OK in this folder
                foreach (var fileName in RESERVED_FILES)
                {
                    // Deletion happens before enumeration, so removed reserved files never become
                    // candidates.
                    var potentialFile = Path.Combine(_pluginFolder, fileName);
                    if (FileProvider.Exists(potentialFile))
                    {
                        FileProvider.Delete(potentialFile);
                        _logInfo($"Removed reserved file {fileName} from plugin folder {_pluginFolder}");
                    }
                }

                //grab all the files, irrespective of the name...
                var pluginFilesInFolder =
                    DirectoryProvider.GetFiles(_pluginFolder, "*" + PLUGIN_EXTENSION, SearchOption.AllDirectories)
                        .ToList();
                // Keeps the first path for each file name in enumeration order; for example,
                // A\x.dll and B\x.dll yield a single candidate.
                foreach (var pluginfilePath in pluginFilesInFolder)
                {
                    if (!mapFileNamesToFilePaths.ContainsKey(Path.GetFileName(pluginfilePath)))
                    {
                        plugingPathsToCheck.Add(pluginfilePath);
                        mapFileNamesToFilePaths[Path.GetFileName(pluginfilePath)] = true;
                    }
                }
            }

            // Only the top level of the executable folder is searched, and only for prefix-named
            // files.
            var filesInFolder = DirectoryProvider
                .GetFiles(currentAssemblyFolder, PLUGIN_FILTER)
                .ToList();
            foreach (var file in filesInFolder)
            {
                //legacy behavior as we can not fully remove assemblies from appdomain
                if (!mapFileNamesToFilePaths.ContainsKey(Path.GetFileName(file)))
                {
                    plugingPathsToCheck.Add(file);
                    mapFileNamesToFilePaths[Path.GetFileName(file)] = true;
                }
            }
            foreach (var filePath in plugingPathsToCheck)
            {
                if (FileProvider.Exists(filePath) && IsImplementingIPlugin(filePath))
                {
                    var filename = Path.GetFileName(filePath);
                    var fileInfo = FileVersionInfoProvider.GetVersionInfo(filePath);

                    var hashString = _getFileHash(filePath);

                    // Prefix-named files become plugins that are instantiated, with load failures
                    // shown to the user; Plugin_Foo.dll gets FileName Foo.dll. Any other file is
                    // kept only if no file of the same name sits beside the executable and its
                    // path lacks .resources. It is then loaded purely as a dependency: failure is
                    // allowed and no instance is created.
                    if (IsPluginFilename(filename))
                    {
                        //strip plugin prefix, as it is only used by the SDK itself not the SUI
                        filename = filename.Substring(PLUGIN_PREFIX.Length);

                        var pluginDetailedInfo = new PluginDetailedInfo()
                        {
                            FileName = filename,
                            Description = fileInfo.FileDescription,
                            VersionData = fileInfo.FileVersion,
                            PluginPath = filePath,
                            AllowedLoadFailure = false,
                            ShouldCreateInstance = true,
                            IsPluginFileName = true,
                            HashString = hashString
                        };

                        // The plugin service attaches signature verification data to the entry
                        // before it is returned; the non-prefixed branch below does the same.
                        PluginServicesProvider.PluginService
                            .UpdatePluginSignatureVerificationData(pluginDetailedInfo);

                        detectedPlugins.Add(pluginDetailedInfo);
                    }
                    else if (!FileProvider.Exists(Path.Combine(currentAssemblyFolder, Path.GetFileName(filePath))) &&
                             filePath.IndexOf(RESOURCE_FILTER, StringComparison.InvariantCultureIgnoreCase) <
                             0)
                    {
                        // Not a plugin.
                        // Get all (3rd party) dlls that are not already installed with SUI.
                        var pluginDetailedInfo = new PluginDetailedInfo()
                        {
                            FileName = filename,
                            Description = fileInfo.FileDescription,
                            VersionData = fileInfo.FileVersion,
                            PluginPath = filePath,
                            AllowedLoadFailure = true,
                            ShouldCreateInstance = false,
                            IsPluginFileName = false,
                            HashString = hashString
                        };

                        PluginServicesProvider.PluginService
                            .UpdatePluginSignatureVerificationData(pluginDetailedInfo);

                        detectedPlugins.Add(pluginDetailedInfo);
                    }
                }
            }

            return detectedPlugins;
        }

        /// <summary>
        /// Loads each selected entry in list order and returns true if at least one ends up
        /// installed. A null list returns false, and so does an empty one, through Any. Entries
        /// whose file is missing or no longer equal to the stored data are skipped, reported to the
        /// user, and queued for deletion from the repository.
        /// </summary>
        public bool LoadPlugins(List<PluginDetailedInfo> pluginsToLoad)
        {
            if (pluginsToLoad == null)
            {
                return false;
            }

            // Collected during the loop and sent to the repository in one batch afterwards, and
            // only when the list is non-empty.
            var deleteActions = new List<(string Id, PluginActionTypeEnum Action)>();

            //load plugins
            foreach (var pluginInfo in pluginsToLoad)
            {
                if (!File.Exists(pluginInfo.PluginPath))
                {
                    Log.Info("Unable to load plugin. Original plugin was not found. Path: " + pluginInfo.PluginPath);
                    deleteActions.Add((pluginInfo.Id, PluginActionTypeEnum.Delete));

                    MessageBox.Show(
                        string.Format(Properties.Resources.Error_PluginNotFoundTextFormat, pluginInfo.FileName),
                        string.Format(Properties.Resources.Error_PluginNotFoundTitleFormat, pluginInfo.FileName),
                        MessageBoxButton.OK);

                    continue;
                }

                // A mismatch between the stored entry and the current file, as judged by the
                // plugin service, is treated as a replaced file.
                if (!PluginServicesProvider.PluginService.IsPluginEqualToFile(pluginInfo))
                {
                    Log.Info("Unable to load plugin. Original plugin was replaced. Path: " + pluginInfo.PluginPath);

                    deleteActions.Add((pluginInfo.Id, PluginActionTypeEnum.Delete));

                    MessageBox.Show(
                        string.Format(Properties.Resources.Error_PluginReplacedTextFormat, pluginInfo.FileName),
                        string.Format(Properties.Resources.Error_PluginNotFoundTitleFormat, pluginInfo.FileName),
                        MessageBoxButton.OK);

                    continue;
                }

                try
                {
                    if (pluginInfo.IsPluginFileName)
                    {
                        Log.Info("Loading plugin from " + pluginInfo.PluginPath);
                    }
                    else
                    {
                        Log.Info("Try loading non-plugin from " + pluginInfo.PluginPath);
                    }

                    // The name passed on is the file name without its extension, so Foo.dll
                    // becomes Foo. The entry's flags decide whether a failure is shown to the user
                    // and whether instances are created.
                    pluginInfo.IsInstalled = LoadPlugin(pluginInfo.PluginPath,
                        Path.GetFileNameWithoutExtension(pluginInfo.FileName),
                        pluginInfo.AllowedLoadFailure, pluginInfo.ShouldCreateInstance);
                }
                catch (Exception e)
                {
                    // An exception escaping LoadPlugin marks the entry as not installed. Only
                    // prefix-named plugins get a message box; dependency dlls are only logged.
                    pluginInfo.IsInstalled = false;

                    if (!pluginInfo.IsPluginFileName)
                    {
                        Log.Error(e, "Error loading dll");
                    }
                    else
                    {
                        Log.Info("Error loading plugin");
                        Log.Info(e.ToString());
                        if (e.InnerException != null)
                        {
                            Log.Info(e.ToString());
                        }

                        MessageBox.Show(
                            string.Format(Properties.Resources.Error_PluginLoadFailTextFormat, pluginInfo.FileName),
                            string.Format(Properties.Resources.Error_PluginLoadFailFormat, pluginInfo.FileName),
                            MessageBoxButton.OK);
                    }
                }
            }

            if (deleteActions.Count != 0)
            {
                ElteNo.PluginSecurity.CommonPluginServicesProvider.PluginRepository.UpdatePluginsAction(
                    deleteActions);
            }

            // Persists the IsInstalled flags for every entry in the list. Skipped entries keep
            // whatever value they had before the call.
            PluginServicesProvider.PluginService.UpdatePluginsInstallState(pluginsToLoad, false);

            Log.Info("Assemblies loaded:");
            // Diagnostic listing of every assembly in the domain. Dynamic assemblies have no
            // location, so an empty folder is logged for them.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Log.Info(assembly.FullName + " from " + (assembly.IsDynamic ? "" : Path.GetDirectoryName(assembly.CodeBase)));
            }

            return pluginsToLoad.Any(i => i.IsInstalled);

        }

        public IEnumerable<PluginPane> Plugins
		{
			get { return this.plugins; }
		}

		/// <summary>
		/// Removes every pane whose content or wrapped plugin is the given object and marks its
		/// ContentId as not installed. Looping over a ToList copy allows entries to be removed from
		/// the list inside the loop.
		/// </summary>
		public void AddDisabledPlugin(IPlugin plugin)
		{
			foreach (var pluginPane in this.plugins.ToList())
			{
				if (pluginPane.Content == plugin || pluginPane.Plugin == plugin)
				{
                    PluginServicesProvider.PluginService
                        .UpdatePluginInstallStateByName(pluginPane.ContentId, false);

					this.plugins.Remove(pluginPane);
				}
			}
		}

		/// <summary>
		/// Searches only the executable folder, not the shared plugin folder. Returns the first
		/// Plugin_*.dll that implements the interface and whose name, minus prefix and extension,
		/// equals pluginName exactly, or null if none does; Plugin_Foo.dll matches "Foo".
		/// </summary>
		public string FindPlugin(string pluginName)
		{
            var currentAssemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			var filesInFolder = Directory.GetFiles(currentAssemblyFolder, PLUGIN_FILTER).ToList();

			foreach (var file in filesInFolder)
			{
				if (this.IsImplementingIPlugin(file))
				{
					string loadedPluginName = Path.GetFileNameWithoutExtension(file);
					if (IsPluginFilename(loadedPluginName))
					{
						//strip plugin prefix
						loadedPluginName = loadedPluginName.Substring(PLUGIN_PREFIX.Length);
					}

					if (loadedPluginName == pluginName)
					{
						return file;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Loads one assembly and, when createInstance is set, creates a pane for every exported
		/// type that implements an interface named IPlugin. Returns false only when the assembly
		/// could not be loaded and allowFailure is false; in every other case it returns true.
		/// </summary>
		private bool LoadPlugin(string path, string pluginName, bool allowFailure = true, bool createInstance = true)
		{
			// Contains is a plain substring test, so any path under the shared folder attaches the
			// resolver, while files beside the executable load without it.
			if (path.Contains(_pluginFolder)) //we are reading from our plugin folder...
			{
				if (!_assembleResolverAdded)
				{
					AppDomain.CurrentDomain.AssemblyResolve +=
						new ResolveEventHandler(this.CurrentDomain_AssemblyResolve);
					_assembleResolverAdded = true;
				}
			}

            try
            {
                var fileVersionInfo = FileVersionInfo.GetVersionInfo(path);
                var version = fileVersionInfo.ProductVersion;
                var fileVersion = fileVersionInfo.FileVersion;
                var vendor = fileVersionInfo.CompanyName;
            }
            catch (Exception)
            {
                //ignore...
            }

			// Set before loading so that the resolver can use this folder when a dependency
			// request arrives without a requesting assembly.
			_currentAssemblyFolder = Path.GetDirectoryName(path);
			// LoadFolderAssembly searches recursively from the plugin's own folder and falls back
			// to the executable folder.
			var assembly = this.LoadFolderAssembly(Path.GetFileName(path), Path.GetDirectoryName(path), null,
				allowFailure);
			if (assembly == null)
			{
				if (allowFailure)
				{
					Log.Info("Unable to load plugin dll : " + path);
				}
				else
				{
					Log.Info("Unable to load plugin dll : " + path);
					MessageBox.Show(
						string.Format(Properties.Resources.Error_PluginLoadFailTextFormat, pluginName),
						string.Format(Properties.Resources.Error_PluginLoadFailFormat, pluginName),
						MessageBoxButton.OK);
					return false;
				}

				return true;
			}

			Type[] types = null;
			try
			{
				// A failure here is logged and leaves types null, so no instances are created, but
				// the method still returns true.
				types = assembly.GetExportedTypes();
			}
			catch
			{
				Log.Info("Unable to get exported types for : " + pluginName);
			}

			if (types != null)
			{
				foreach (Type type in types)
				{
					bool foundInterface = false;

					Type[] interfaces = type.GetInterfaces();
					// Only short names are compared, so any interface named IPlugin matches
					// regardless of its namespace or the assembly that defines it.
					string name = typeof (IPlugin).Name;
					foreach (Type intrface in interfaces)
					{
						if (intrface.Name == name)
						{
							foundInterface = true;
							break;
						}
					}

					if (foundInterface && createInstance)
					{
						// Creates the instance by type name through the public parameterless
						// constructor. The object is then reached only through the reflection
						// wrapper, with OnException as its error callback.
						var plugin = assembly.CreateInstance(type.ToString());
						this.plugins.Add(new PluginPane(new PluginWrapper(plugin, pluginName, OnException), pluginName));
					}
				}
			}

			// Reset so that later resolve requests without a requesting assembly fall back to the
			// entry assembly's folder.
			_currentAssemblyFolder = null;

			// Removing a freshly created delegate works because delegate removal compares target
			// and method, not the delegate instance.
			if (_assembleResolverAdded)
			{
				AppDomain.CurrentDomain.AssemblyResolve -=
					new ResolveEventHandler(this.CurrentDomain_AssemblyResolve);
				_assembleResolverAdded = false;
			}

			return true;
		}

		/// <summary>
		/// Resolves a dependency by first reusing an already loaded assembly with exactly the same
		/// full name. Otherwise it searches for the short name plus .dll in the requesting
		/// assembly's folder, then in _currentAssemblyFolder, then in the entry assembly's folder.
		/// A null result leaves the request unresolved.
		/// </summary>
		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			var domain = sender as AppDomain;

			//SUI does not need this one, fails on some versions of .net => blocks old plugins (not on .net 4.8)
			if (args.Name.Contains("XmlSerializers"))
			{
				return null;
			}

			var assembly = domain
				.GetAssemblies()
				.FirstOrDefault(a => a.FullName == args.Name);

			if (assembly != null)
			{
				return assembly;
			}


			var assemblyRootName = args.Name.Split(',')[0] + PLUGIN_EXTENSION.ToLower();

			string folder;
			if (args.RequestingAssembly != null)
			{
				folder = Path.GetDirectoryName(args.RequestingAssembly.Location);
			}
			else
			{
				if (_currentAssemblyFolder != null)
				{
					folder = _currentAssemblyFolder;
				}
				else
				{
					folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				}
			}

			//check if the folder has it
			var res = this.LoadFolderAssembly(assemblyRootName, folder, args.Name);
			return res;
		}

		/// <summary>
		/// Finds files named filename under curLoadPath recursively, falling back to the top level
		/// of the executable folder. It loads one of them with Assembly.LoadFrom and then loads
		/// that assembly's references through LoadFolderDependencies. Returns null when nothing is
		/// found or loading throws.
		/// </summary>
		private Assembly LoadFolderAssembly(string filename, string curLoadPath, string assemblyName = null,
			bool allowFailure = false)
		{
			var files = Directory.GetFiles(curLoadPath, Path.GetFileName(filename), System.IO.SearchOption.AllDirectories);
			
			if (files.Length == 0)
			{
				//check in plugin folder as that is how we had it...
				files = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path.GetFileName(filename), System.IO.SearchOption.TopDirectoryOnly);
			}

			Assembly loadedAssembly;

			try
			{
				if (files.Length == 0)
				{
					Log.Info("Unable to load plugin dependency: " + filename);
					loadedAssembly = null;
				}
				else
				{
					// Several matches, such as copies in culture subfolders, need a choice. Given
					// a full assembly name, files are tried shortest path first, and the first one
					// whose public key token equals the requested token is loaded if the culture
					// is neutral or appears as a folder in its path.
					if (files.Length > 1)
					{
						if (assemblyName != null)
						{
							var publicToken = assemblyName.Split(',')[3].Split('=')[1];
							var expectedCulture = assemblyName.Split(',')[2].Split('=')[1];
                            foreach (var fileName in files.OrderBy((o) => (o.Length)))
							{
								var referenceAssemblyName = AssemblyName.GetAssemblyName(fileName);
								// Turns the token bytes into lowercase hex without dashes so they
								// can be compared with the string form from the display name.
								var fileNamePublicToken = BitConverter.ToString(referenceAssemblyName.GetPublicKeyToken())
									.Replace("-", string.Empty).ToLower();
								if (fileNamePublicToken == publicToken)
								{
									//best effort, try find file with culture
									if (expectedCulture == "neutral" || fileName.Contains("\\" + expectedCulture + "\\"))
									{
										var specificLoadedAssembly = Assembly.LoadFrom(fileName);
										Log.Info($"Plugin AssemblyResolve, specific,  found: {specificLoadedAssembly} in {fileName}");
										this.LoadFolderDependencies(specificLoadedAssembly);
										return specificLoadedAssembly;
									}											
								}
							}
						}

						// If no file matches exactly, or no assembly name was given, the first
						// file in search order is loaded.
						var fileToLoad = files[0];
						var anyAssembly = Assembly.LoadFrom(fileToLoad);
						Log.Info($"Plugin AssemblyResolve exact NOT found, just grab one: {anyAssembly} from {fileToLoad}");
						this.LoadFolderDependencies(anyAssembly);
						return anyAssembly;
					}
					else
					{
						// A single match is loaded without any token or culture check.
						var fileNamePath = files[0];
						var assembly = Assembly.LoadFrom(fileNamePath);
						Log.Info($"Plugin AssemblyResolve found: {assembly} in {fileNamePath}");
						this.LoadFolderDependencies(assembly);
						return assembly;
					}
				}
			}
			catch (Exception e)
			{
				// allowFailure only decides whether the exception is logged; null is returned
				// either way.
				if (!allowFailure)
				{
					Log.Info(e, "Error loading assembly");
				}

				loadedAssembly = null;
			}

			return loadedAssembly;
		}

		/// <summary>
		/// Eagerly resolves every reference of a freshly loaded assembly through the same resolver,
		/// which recurses through LoadFolderAssembly for each reference not yet loaded. References
		/// the resolver cannot find are loaded with Assembly.Load from the standard probing
		/// locations.
		/// </summary>
		private void LoadFolderDependencies(Assembly assembly)
		{
			foreach (var assemblyRef in assembly.GetReferencedAssemblies())
			{
				// Passing the loaded assembly as the requester makes its own folder the first
				// place searched.
				var asse = this.CurrentDomain_AssemblyResolve(AppDomain.CurrentDomain,
					new ResolveEventArgs(assemblyRef.FullName, assembly));
				if (asse == null)
				{
					Log.Info("Loaded from standard location instead");
					Assembly.Load(assemblyRef);
				}
			}
		}

		/// <summary>
		/// Error callback handed to each PluginWrapper. It logs the plugin name, the exception text
		/// and the stack trace, then shows a message box. Any exception thrown while reporting is
		/// swallowed, so the reporting itself cannot throw back into the wrapper.
		/// </summary>
		protected void OnException(PluginWrapper plugin, Exception ex)
		{
			try
			{
				string name = plugin.Name;

				Log.Info(
					string.Format(Properties.Resources.Error_PluginRunFailTextFormat,
						name));
				Log.Info(ex.ToString());
				Log.Info(ex.StackTrace);

				MessageBox.Show(
					string.Format(Properties.Resources.Error_PluginRunFailTextFormat,
						name),
					string.Format(Properties.Resources.Error_PluginRunFailFormat, name),
					MessageBoxButton.OK);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any exception from the inspection service counts as "not a plugin".
		/// </summary>
		private bool IsImplementingIPlugin(string filePath)
		{
			try
			{
				return PluginServicesProvider.AssemblyInspectionService.ContainsInterface(filePath, PLUGIN_INTERFACE_FULLNAME);
			}
			catch
			{
				// The assembly could not be loaded, and since it is not possible to determine whether it is a plugin, we
				// say no as it will probably not do any harm if we do not load the assembly. 
				return false;
			}
		}

		/// <summary>
		/// Case-insensitive prefix test on the file-name part only, so both plugin_x.dll and
		/// C:\dir\Plugin_x.dll match.
		/// </summary>
		private bool IsPluginFilename(string filePath)
		{
			return Path.GetFileName(filePath).StartsWith(PLUGIN_PREFIX, StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Static and independent of any instance. It decides whether files in the installation
		/// folder need replacing or moving; if so, it asks the user, writes a batch script to the
		/// temp folder, starts it elevated, and exits the process so the script can change the
		/// files after this process has ended. argument is appended to the restart command.
		/// </summary>
		public static void EnsureNoPluginConflicts(string argument = "")
		{
			try
			{
				string installationFolder;
				Dictionary<string, string> replacements;

				// The installation path comes from the installation manager plus a fixed
				// subfolder, and every partner pattern is searched under it.
				installationFolder = Path.Combine(
					UnifiedTools.InstallationManager.Instance.GetInstallation(InstallationManager.InstallationEnum.Lleap)
						.InstallPath, "InstructorApplication");

                // Maps a shipped file to a differently named copy that the script copies back over
                // it; a null value would mean delete instead, and both loops below handle that
                // case.
                replacements = new Dictionary<string, string>()
                {
                    // Workaround: Partner plugin is affected by changes to the built-in Newtonsoft.Json 
                    {"Newtonsoft.Json.dll", "Newtonsoft.Json.org.dll"},
                    {"ZalrevelSimulatorAPI.dll", "ZalrevelSimulatorAPI.org.dll"},
                };

                // Set by the first loop when a shipped file and its copy differ in file version,
                // or when only the copy exists. The names are used as given, so File.Exists
                // resolves them against the current working directory.
                var shouldHaveElevated = false;
				foreach (var keyValuePair in replacements)
				{
					var pluginFile = keyValuePair.Key;
					var replacementFile = keyValuePair.Value;

					var fullPluginFile = pluginFile;
					var fullReplacementFile = replacementFile;
					if (File.Exists(fullPluginFile))
					{
						if (replacementFile == null || File.Exists(fullReplacementFile))
						{
							if (replacementFile == null)
							{
								shouldHaveElevated = true;
								break;
							}

							// Version.Parse throws on an empty or non-numeric FileVersion, in
							// which case the outer catch shows the restart message.
							var pluginVersion = Version.Parse(FileVersionInfo.GetVersionInfo(fullPluginFile).FileVersion);
							var replacementVersion =
								Version.Parse(FileVersionInfo.GetVersionInfo(fullReplacementFile).FileVersion);
							if (replacementVersion != pluginVersion)
							{
								shouldHaveElevated = true;
								break;
							}

							continue;
						}
					}

					if (replacementFile != null && File.Exists(fullReplacementFile))
					{
						shouldHaveElevated = true;
						break;
					}
				}

				//ensure partnered plugins that need to be in their own folders are not in the root folder
				foreach (var partnerName in PARTNERED_PLUGINS_THAT_NEED_SEPARATE_FOLDER.Keys)
				{
					var dllsToCheck = PARTNERED_PLUGINS_THAT_NEED_SEPARATE_FOLDER[partnerName];
					// Counts the patterns that match at least one file. The loop stops at the
					// first miss, so hits equals the pattern count only when every pattern
					// matched; a pattern whose search throws is logged and does not count.
					var hits = 0;
					foreach (var dllToCheck in dllsToCheck)
					{
						try
						{
							var files = Directory.GetFiles(installationFolder, dllToCheck,
								System.IO.SearchOption.AllDirectories);
							if (files.Length > 0)
							{
								hits++;
							}
							else
							{
								break;
							}

						}
						catch (Exception e)
						{
							Log.Info(e, "Error checking for partnered plugin files");
						}

					}

					if (hits == dllsToCheck.Count)
					{
						shouldHaveElevated = true;
					}
				}

				if (shouldHaveElevated)
				{
					// Runs on the UI thread because it creates a window and a message box; Invoke
					// blocks the caller until that delegate finishes.
					Application.Current.Dispatcher.Invoke(() =>
					{
						//just to make it not look so 'dumb' for the user...
						var owner = new Window()
						{
							//create it off-screen...
							Left = 1000000,
							Top = 1000000,
							Width = 1.0,
							Height = 1.0,
							WindowStartupLocation = WindowStartupLocation.Manual,
						};
						// A one-pixel window placed far off-screen serves as the message box's
						// owner.
						owner.Show();
						var res = MessageBox.Show(owner, Properties.Resources
							.SDK_DLL_CONFLICT_NeedElevation, Properties.Resources.SDK_DLL_CONFLICT_NeedElevation_Title, MessageBoxButton.OK);

						if (res == MessageBoxResult.OK)
						{
							// Changes into the executable folder first; the timeout gives
							// Environment.Exit below time to end this process before any file is
							// touched.
							var b = new System.Text.StringBuilder();
							b.Append("cd \"");
							b.Append(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
							b.AppendLine("\"");
							//sleep a little until the program has terminated
							b.AppendLine("timeout /t 2");
							

							//overwrite replacement into installation folder if the plugin dll exists
							foreach (var partnerName in PARTNERED_PLUGINS_THAT_NEED_SEPARATE_FOLDER.Keys)
							{
								var dllsToCheck = PARTNERED_PLUGINS_THAT_NEED_SEPARATE_FOLDER[partnerName];
								var hits = 0;
								// Repeats the detection above but also collects every matched path
								// so the files can be moved.
								var dllToCopyList = new List<string>();
								foreach (var dllToCheck in dllsToCheck)
								{
									try
									{
										var files = Directory.GetFiles(installationFolder, dllToCheck,
											System.IO.SearchOption.AllDirectories);
										dllToCopyList.AddRange(files);
										if (files.Length > 0)
										{
											hits++;
										}
										else
										{
											break;
										}
									}
									catch (Exception e)
									{
										Log.Info(e, "Error checking for partnered plugin files");
									}

								}

								// Same all-patterns rule as before. When it holds, each matched
								// file is moved into the partner subfolder of the shared plugin
								// folder, keeping its path relative to the installation folder.
								if (hits == dllsToCheck.Count)
								{
									var pluginsFolder =
										Path.Combine(_pluginFolder, partnerName);
									if (!Directory.Exists(pluginsFolder))
									{
										Directory.CreateDirectory(pluginsFolder);
									}

									foreach (var dllPath in dllToCopyList)
									{
										try
										{
											// Cuts off the installation folder and its separator:
											// <install>\Sub\a.dll becomes Sub\a.dll, which is
											// placed at <shared>\<partner>\Sub\a.dll.
											var relativePath = dllPath.Substring((installationFolder.Length + 1));
											var fullPluginPath = Path.Combine(pluginsFolder, relativePath);
											var folderOfFile = Path.GetDirectoryName(fullPluginPath);
											// The target is checked while the script is being
											// written. An existing target is kept, and the
											// installation copy is deleted instead of moved.
											if (!File.Exists(fullPluginPath))
											{
												b.AppendLine("md \"" + folderOfFile + "\" ");
												b.AppendLine("move /Y \"" + dllPath + "\" " + "\"" + fullPluginPath + "\" ");
											}
                                            else
                                            {
                                                //no replacing
                                                b.AppendLine("del /Q \"" + dllPath + "\" ");
                                            }
										}
										catch (Exception e)
										{
											//ignore
										}
									}

									//copy the two Simcapture Json version, might be slightly different
									var originalNewtonsoftPath = Path.Combine(installationFolder, "SimcaptureClientDlls", "Newtonsoft.Json.dll");
									// Copies the nested Newtonsoft.Json.dll to the root of the
									// partner folder. The check looks at the source in the
									// installation folder because the moved file only exists once
									// the earlier script lines have run.
									var newtonsoftPath = Path.Combine(pluginsFolder, "SimcaptureClientDlls", "Newtonsoft.Json.dll");
									if (File.Exists(originalNewtonsoftPath))
									{
										b.AppendLine("copy \"" + newtonsoftPath + "\" \"" + Path.Combine(pluginsFolder, "Newtonsoft.Json.dll") + "\" " +
													 "/y");
									}
								}
							}

							// Runs for every replacement entry, whichever check triggered
							// elevation: it copies each renamed copy back over the shipped file,
							// or deletes the file for a null entry.
							foreach (var keyValuePair in replacements)
							{
								var pluginFile = keyValuePair.Key;
								var replacementFile = keyValuePair.Value;

								var fullPluginFile = Path.Combine(installationFolder, pluginFile);
								if (replacementFile == null)
								{
									b.Append("del \"");
									b.Append(fullPluginFile);
									b.Append("\" ");
									b.AppendLine(" /q");
								}
								else
								{
									var fullReplacementFile = Path.Combine(installationFolder, replacementFile);
									b.Append("copy \"");
									b.Append(fullReplacementFile);
									b.Append("\" \"");
									b.Append(fullPluginFile);
									b.AppendLine("\" /y");
								}
							}

							//start the LLEAP again...
							b.Append("explorer ");
							b.Append("\"");
							// Relaunches the executable through explorer after the file operations
							// in the script are done.
							b.Append(Assembly.GetEntryAssembly().Location);
							b.Append("\"");
							// The argument is appended only when it is non-blank and contains no
							// quotes, percent signs or line breaks, which would otherwise change
							// how the batch line is parsed.
							if (!string.IsNullOrWhiteSpace(argument) &&
								argument.IndexOfAny(new[] { '"', '%', '\r', '\n' }) < 0)
							{
								b.Append(" " + argument);
							}

							b.AppendLine();

							//create script and make lleap pick it up after it has exited
							var pathname = Path.Combine(Path.GetTempPath(), "sdkUpgrade.bat");
							// The script is written under a fixed name in the temp folder,
							// replacing any earlier copy.
							File.WriteAllText(pathname, b.ToString());
							// Shell execute with the runas verb requests elevation, and the
							// started process is not waited on.
							Process.Start(new ProcessStartInfo()
							{
								UseShellExecute = true,
								FileName = pathname,
								Verb = "runas",
								CreateNoWindow = true,
								WindowStyle = ProcessWindowStyle.Hidden
							});

							//quit the program to allow script to replace the plugin/dll file
							Environment.Exit(0);
						}
					});

				}
			}
			catch (Exception e)
			{
				//suppress
				Log.Info(e, "Failed to handle out-dated SDK dll version");

				// Any failure above, including version parsing or writing the script, ends up
				// here: the user is told to restart, and the process exits with code 1 when the
				// box returns OK.
				var translation = CultureConverter.translate(InstructorApplication.Translations.StringTranslations.Need_to_restart_LLEAP);
				var mBoxButton = MessageBoxButton.OK;
				var translation2 = CultureConverter.translate(InstructorApplication.Translations.StringTranslations.Sorry__something_went_wrong_and_you_need_to_restart_LLEAP_If_the_problem_continues__please_contact_Zalrevel_support_);
				Log.Info(translation2);
				if (MessageBox.Show(translation2, translation,
					    mBoxButton) ==
				    MessageBoxResult.OK)
				{
					Environment.Exit(1);
				}

			}
		}
	}
}
