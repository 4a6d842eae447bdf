/*
 * Resolves the folders the client uses: per-user data folders through a FileLocationManager,
 * installed resource folders by probing locations relative to the executable, and per-server,
 * per-client working folders under the user's application data and temp paths. A single instance
 * is created lazily by Get(), and its constructor also creates the user directories and copies
 * default resources into them. Init must supply the client id before any client, session or temp
 * folder is asked for, because those paths embed it together with the server name. It also lists
 * scenario and patient case files into DirectoryEntry trees and reads installation paths from the
 * registry.
 */
using Lleap.Common.Abstractions;
using System.Linq;
using Lleap.Common.Configs.SharedConfigurations;
using Lleap.Common.Configs;
using IWshRuntimeLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using NetDataLib;
using NetParamLibCS;
using Simbox.Client;
using UnifiedTools;
using System.Runtime.CompilerServices;
using SapsCommonResources;
using System.Text.RegularExpressions;
using UnifiedTools_CS;
using Zalrevel.ManikinCapabilitiesHelper;
namespace ObsaVex
{
    public partial class FolderManager
    {
        #region --------------- Folder consts ----------------
        /// <summary>
        /// Extension of saved session files, without the leading dot.
        /// </summary>
        public static string savedSessionExt = "so2";
        /// <summary>
        /// Built once at type initialisation from savedSessionExt, so assigning savedSessionExt
        /// later does not change this array.
        /// </summary>
        public static string[] allSessionExts = new string[] { savedSessionExt };
        public const string CPR_FOLDER = "CPR";
        public const string CPR_EVENTS_FILE = "CPREvents.xml";
        public const string CPR_GUIDELINES_FILE = "CPRGuidelines.xml";
        private const string USER_FOLDER_NAME = "Resources";
        private const string TEMP_DEBRIEF_DATA = "tempDebriefData";
        private const string USERDATA = "userdata";
        public const string UNPACKED_SCENARIO_DIRECTORY = "UnpackedScenario";
        private const string CLIENT_FOLDER_PATH = "Client";
        private const string SIM_SW_FOLDER = "SimSW";
        private const string SIMPLAY_CLIENT_FOLDER_NAME = @"lleap-simplay/SimPlayClientBuild";
        private const string SIMPLAY_SERVER_FOLDER_NAME = @"_libraries/SimPlayServerBuild";
        private const string WINDOW_LAYOUT_FOLDER = "Window layouts";
        private const string RESTARTED_FOLDER = "restarted";
        private const string TEMP_FOLDER = "Temp";
        /// <summary>
        /// Known-folder id passed to SHGetKnownFolderPath by HasRoamingProfile.
        /// </summary>
        private static readonly Guid FOLDERID_ProgramData = new Guid("{62AB5D82-FDC1-4DC3-A9DD-070D1D495D97}");
        public const string SESSION_DIRECTORY = "CurrentSession";
        public static string profilesExt = "so2profile";
        public static string hiddenProfilesFileName = "profiles.hn";
        private static string simboxScenariosFolder = @"simbox\scenarios";
        #endregion --------------- Folder consts ----------------

        /// <summary>
        /// Folder name that MakeRelativeServerPath and GetCurrentSessionFolder put the current
        /// session's files under.
        /// </summary>
        public string SessionFolder
        {
            get { return _sessionFolder; }
        }

        /// <summary>
        /// Bit flags combined with | and passed as the dwFlags uint of SHGetKnownFolderPath;
        /// HasRoamingProfile combines NO_ALIAS, DEFAULT_PATH and NOT_PARENT_RELATIVE.
        /// </summary>
        [Flags]
        public enum KnownFolderFlag : uint
        {
            None = 0,
            CREATE = 0x00008000,
            DONT_VERFIY = 0x00004000,
            DONT_UNEXPAND = 0x00002000,
            NO_ALIAS = 0x00001000,
            INIT = 0x00000800,
            DEFAULT_PATH = 0x00000400,
            NOT_PARENT_RELATIVE = 0x00000200,
            SIMPLE_IDLIST = 0x00000100,
            ALIAS_ONLY = 0x80000000,
        }

        private static string pathSeparator = "\\";

        /// <summary>
        /// Shell API that allocates the path string itself; the caller must free it with
        /// CoTaskMemFree, which GetKnownFolderPath does.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern int SHGetKnownFolderPath(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr ppszPath);

        /// <summary>
        /// Private so that instances come only from Get(); it sets up the FileLocationManager,
        /// creates the user folders and copies default resources, asking the user first if some
        /// targets already exist.
        /// </summary>
        private FolderManager()
        {
            // Folder settings come from ConfigStore; GetDataFolder reads DataFolder from this
            // object.
            ConfigStore configStore = new ConfigStore();
            _folderConfig = configStore.Build<IBaseFolders>();
            // The user data root is the common application data folder with a trailing backslash,
            // and the translator's locale is passed along.
            fileLocationManager = new FileLocationManager(true, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\", Translator.Locale);
            ManikinCapabilitiesModel model = ManikinCapabilitiesModel.get();
            // Age thresholds are passed in the order geriatric, adult, child, taken from the
            // manikin capabilities model.
            fileLocationManager.SetAgeThresholds(model.AgeThresholdGeriatric_Years, model.AgeThresholdAdult_Years, model.AgeThresholdChild_Years);

            // Replaces the Documents-based defaults of Comments; PATH must be set again because
            // its static value was computed from the old BASEPATH.
            Comments.BASEPATH = fileLocationManager.GetPathWithoutCategory(FileLocationEnum.LogComments);
            Comments.PATH = Comments.BASEPATH + "\\" + "Client";
            List<string> manikinNames = new List<string>();
            foreach (string name in Enum.GetNames(typeof(ManikinNameEnum)))
            {
                manikinNames.Add(name);
            }
            // Every name of ManikinNameEnum is used, together with the Handler and window layout
            // folders, to create directories; the returned copy operations are not yet carried
            // out.
            List<CopyOperation> copyops = fileLocationManager.CreateDirectories(manikinNames, new List<string>() { "Handler", WINDOW_LAYOUT_FOLDER });
            // Collects the targets that already exist or hold a newer file, as file names; a newer
            // target gets the translated suffix appended, so "a.xml" becomes "a.xml" followed by
            // that text.
            List<string> notCopied = copyops.Where(c => c.Operation == CopyOperation.OperationResult.TargetAlreadyExists || c.Operation == CopyOperation.OperationResult.NewerFileExistsInTargetLocation).Select(c => Path.GetFileName(c.Target) + (c.Operation == CopyOperation.OperationResult.NewerFileExistsInTargetLocation ? Translator.Get("FolderManager_newerFilesExistsInTarget") : string.Empty)).ToList();
            // With no conflicts the copies run at once on this thread; with conflicts they wait
            // for the user's answer on a background task, so the constructor returns before any
            // copying is done.
            if (notCopied.Count > 0)
            {
                System.Threading.Tasks.Task.Factory.StartNew(
                    () =>
                    {
                        try
                        {
                            InformationDialog d = new InformationDialog(
                                                                         Translator.Get("FolderManager_label_Infomation"), 
                                                                         Translator.Get("information_InstallHandlerInUserDir"), 
                                                                         notCopied, 
                                                                         System.Windows.Forms.MessageBoxButtons.OK);
                            // The dialog is shown and hidden once and made TopMost before the
                            // modal call, so it is not hidden behind other windows.
                            d.Show();
                            d.Hide();
                            d.TopMost = true;

                            // Only OK runs the copy operations; they overwrite the listed targets
                            // as well as the others.
                            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                ResourceCopy.ExecuteCopyOperations(copyops);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Any failure in the dialog or in copying is only logged; the copies
                            // are not retried.
                            Log.Info(string.Format(Translator.Get("error_failedCopying"), ex));
                        }
                    });
            }
            else
            {
                // Nothing conflicts, so the copy operations run without asking.
                ResourceCopy.ExecuteCopyOperations(copyops);
            }
            // The session save path of the client library points at the user Sessions folder.
            AVS2.Client.SessionSavePath = fileLocationManager.GetPath(FileLocationEnum.Sessions);
        }

        /// <summary>
        /// Must be called before GetClientFolder, GetCurrentSessionFolder, GetSafeTempFolder and
        /// the other client paths; while clientId is null, Path.Combine throws
        /// ArgumentNullException there.
        /// </summary>
        public static void Init(string clientId_)
        {
            clientId = clientId_;
        }

        private FileLocationManager fileLocationManager;
        private IBaseFolders _folderConfig;
        /// <summary>
        /// Each read creates a new COM object from the CLSID and casts it to IWshShell;
        /// addFilesToList reads it once for every .lnk file it meets.
        /// </summary>
        private IWshShell _shell => (IWshShell)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));
        private static string clientId = null;
        private static FolderManager _folderManager = null;

        /// <summary>
        /// Lazily creates the single instance; if the constructor throws, the exception text is
        /// shown in a message box and null is returned, and the next call tries again.
        /// </summary>
        public static FolderManager Get()
        {
            try
            {
                if (_folderManager == null)
                {
                    _folderManager = new FolderManager();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return _folderManager;
        }

        #region FileLocationManager
        /// <summary>
        /// These relay manikin type, gender, age and session locale changes to the shared
        /// FileLocationManager that the GetPath-based getters below query.
        /// </summary>
        public void ManikinTypeChanged(string manikinType)
        {
            fileLocationManager.ManikinTypeChanged(manikinType);
        }

        public void GenderChanged(string genderTypeName)
        {
            fileLocationManager.ManikinGenderChanged(genderTypeName);
        }

        public void AgeChanged(double age)
        {
            fileLocationManager.ManikinAgeChanged(age);
        }

        /// <summary>
        /// The locale must be a culture name CultureInfo accepts, otherwise CultureInfo throws.
        /// </summary>
        public void SetSessionLanguage(string locale)
        {
            fileLocationManager.ForcedLocale = new CultureInfo(locale);
        }

        #endregion
        /// <summary>
        /// Returns the path exactly as given; SendFileToServer passes its argument through this
        /// first.
        /// </summary>
        public string GetCanonicalPath(string path)
        {
            return path;
        }

        /// <summary>
        /// Uploads a local file under the session folder on the server and waits for the result;
        /// for "C:\x\img.png" the target is SessionFolder\img.png, which is returned on success,
        /// and "" is returned on failure.
        /// </summary>
        public string SendFileToServer(string path)
        {
            string cpath = GetCanonicalPath(path);
            string relativeServerPath = MakeRelativeServerPath(cpath);
            if (NetClientLib.NetClientManager.sGet().uploadFileAndWait(cpath, relativeServerPath))
            {
                return relativeServerPath;
            }
            return "";
        }

        public string GetServerRelativeRestartedFolder()
        {
            return RESTARTED_FOLDER;
        }

        /// <summary>
        /// Only the file name is kept, so files with the same name from different folders map to
        /// the same server path.
        /// </summary>
        public string MakeRelativeServerPath(string path)
        {
            return Path.Combine(SessionFolder, Path.GetFileName(path));
        }

        /// <summary>
        /// Gives the server address used as a folder name under the client folders; a null address
        /// throws.
        /// </summary>
        public string GetServerFolderName()
        {
            string serverName = NetClientLib.NetClientManager.sGet().getServerAddress();
            if (serverName == null)
            {
                throw new Exception("NULL ServerName :(");
            }
            if (serverName.Equals("127.0.0.1"))
            {
                serverName = HostNameInfo.GetActualComputerName();
            }
            return serverName;
        }

        /// <summary>
        /// The Resources folder under the user Medikit location, created when it is missing; the
        /// userdata, profile seed and case selection paths are built on it.
        /// </summary>
        protected string GetLocalUserDirectory()
        {
            string localResourceDirectory = Path.Combine(fileLocationManager.GetPath(FileLocationEnum.Medikit), USER_FOLDER_NAME);
            if (!Directory.Exists(localResourceDirectory))
            {
                Directory.CreateDirectory(localResourceDirectory);
            }
            return localResourceDirectory;
        }

        public string GetLocalUserHandlerDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Handler);
        }

        protected string GetDefaultResourceDirectory()
        {
            return TryGetResourceFolder(USER_FOLDER_NAME);
        }

        /// <summary>
        /// The default resource getters add a fixed subfolder to the Resources folder found by
        /// TryGetResourceFolder, and nothing here checks that the subfolder exists.
        /// </summary>
        public string GetDefaultHandlerDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Handler");
        }

        public string getLocalUserTrendDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Trend);
        }

        public string GetUserCtgDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Ctg);
        }

        public string GetDefaultTrendDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Trend");
        }

        public string GetLocalUserdataDirectory()
        {
            return Path.Combine(GetLocalUserDirectory(), USERDATA);
        }

        protected string GetLocalOldUserdataDirectory()
        {
            return TryGetResourceFolder(USERDATA);
        }

        /// <summary>
        /// With a manikin subfolder the scenario path comes from GetManikinTypePath, otherwise from
        /// the plain Scenario location.
        /// </summary>
        public string GetLocalScenarioDirectory(string manikinSubFolder = null)
        {
            if (manikinSubFolder != null)
            {
                return fileLocationManager.GetManikinTypePath(FileLocationEnum.Scenario, manikinSubFolder);
            }
            else
            {
                return fileLocationManager.GetPath(FileLocationEnum.Scenario);
            }
        }

        /// <summary>
        /// allowStepUp is forwarded only when a manikin subfolder is given; without one, GetPath is
        /// called with fixed arguments.
        /// </summary>
        public string GetLocalThemesDirectory(string manikinSubFolder = null, bool allowStepUp=true)
        {
            if (manikinSubFolder != null)
            {
                return fileLocationManager.GetManikinTypePath(FileLocationEnum.Themes, manikinSubFolder, allowStepUp);
            }
            else
            {
                return fileLocationManager.GetPath(FileLocationEnum.Themes, null, null, -1, true);
            }
        }


        public string GetLocalSavedSessionFolder()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Sessions);
        }
        public string GetProfileEditorDirectory()
        {
            return TryGetResourceFolder(PROFILEPATH);
        }

        /// <summary>
        /// The CServer installation directory from HKLM is preferred; a missing key, or any
        /// exception while reading it, falls back to the LICENSEPATH resource folder.
        /// </summary>
        public string GetLicenseManagerDirectory()
        {
            try
            {
                IRegistryKey subKey = RegistryAccessor.LocalMachine.OpenSubKey(@"SOFTWARE\Zalrevel\CServer", false);
                if (subKey != null)
                {
                    // A missing value makes ToString throw, and the empty catch below turns that
                    // into the fallback.
                    return subKey.GetValue("InstallationDirectory", null).ToString();
                }
            }
            catch (Exception)
            { }
            return TryGetResourceFolder(LICENSEPATH);
        }

        /// <summary>
        /// Returns the shared scenario folder from GetLocalScenarioDirectory with no manikin
        /// subfolder.
        /// </summary>
        public string GetLocalScenarioDirectoryForUser(string sUser)
        {
            return GetLocalScenarioDirectory();
        }
        public string GetLocalOldProfileDirectory()
        {
            return TryGetResourceFolder(PROFILEPATH);
        }

        /// <summary>
        /// Creates the profile folder when needed and, while it holds no files at its top level,
        /// fills it with the PROFILEPATH folder under the Resources folder; subfolders alone do not
        /// count as content.
        /// </summary>
        public string GetLocalProfileDirectory()
        {
            string newFolder = fileLocationManager.GetPath(FileLocationEnum.Profile);
            if (!Directory.Exists(newFolder))
            {
                Directory.CreateDirectory(newFolder);
            }
            if (Directory.GetFiles(newFolder).Length == 0)
            {
                Zalrevel.LLEAP.Tools.Files.CopyDirectory(Path.Combine(GetLocalUserDirectory(), PROFILEPATH), newFolder);
            }
            return newFolder;
        }
        /// <summary>
        /// Unlike GetLocalProfileDirectory, this does not create the folder; it seeds it only if it
        /// already exists and is empty, and any exception yields an empty string.
        /// </summary>
        public string GetProfileFolderPath()
        {
            string path = string.Empty;
            try
            {
                path = fileLocationManager.GetPath(FileLocationEnum.Profile, false);
                if (Directory.Exists(path) && !String.IsNullOrEmpty(path) && Directory.GetFiles(path).Length == 0)
                {
                    Zalrevel.LLEAP.Tools.Files.CopyDirectory(Path.Combine(GetLocalUserDirectory(), PROFILEPATH), path);
                }
            }
            catch (Exception)
            {
                path = String.Empty;
            }
            return path;
        }

        public string GetLocalMonitorFileDirectory()
        {
            return fileLocationManager.GetPathWithoutCategory(FileLocationEnum.ConfigurationMonitor, true, false);
        }

        /// <summary>
        /// The voice getters return the voice base path without category, the current voice folder,
        /// or the folder for a given gender and age.
        /// </summary>
        public string GetUserVocalSoundBaseDirectory()
        {
            return fileLocationManager.GetPathWithoutCategory(FileLocationEnum.Voice, true, false);
        }
        public string GetUserVocalSoundDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Voice);
        }
        public string GetUserVocalSoundDirectory(string gender, double age)
        {
            return fileLocationManager.GetPath(FileLocationEnum.Voice, gender, age);
        }

        public string GetDefaultVocalSoundDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Voice");
        }

        public string GetSimStore2020Directory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.SimStore2020);
        }

        public string GetUserXRayDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Xray);
        }

        public string GetUserMediaDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Media);
        }

        public string GetUserLabsDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Labs);
        }

        public string GetDefaultXRayDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Xray");
        }
        public string GetDefaultMediaDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Media");
        }
        public string GetDefaultLabsDirectory()
        {
            return Path.Combine(GetDefaultResourceDirectory(), "Labs");
        }

        /// <summary>
        /// The user window layout folder; GetDefaultWindowLayoutsDirectory returns the installed
        /// default found by TryGetResourceFolder.
        /// </summary>
        public string GetUserWindowLayoutsDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.WindowLayout);
        }

        public string GetDefaultWindowLayoutsDirectory()
        {
            return TryGetResourceFolder(WINDOW_LAYOUT_FOLDER);
        }

        public string GetActionEditDirectory()
        {
            return TryGetResourceFolder(ACTIONFILESPATH);
        }

        public string GetAuxMiscPath()
        {
            return Path.Combine(TryGetResourceFolder(MISCPATH), AUXDATA);
        }

        /// <summary>
        /// Prefers the SimSW variant: in "&lt;base&gt;\MISCPATH", every occurrence of MISCPATH is
        /// replaced with "SimSW\PATIENTSPATH"; if that folder is missing, MISCPATH is replaced with
        /// PATIENTSPATH alone, and that path is returned without being checked.
        /// </summary>
        public string GetDefaultPatientsDirectory()
        {
            string pathWithSims= TryGetResourceFolder(MISCPATH).Replace(MISCPATH, Path.Combine(SIM_SW_FOLDER, PATIENTSPATH));
            if (Directory.Exists(pathWithSims))
            {
                return pathWithSims;
            }
            return TryGetResourceFolder(MISCPATH).Replace(MISCPATH, PATIENTSPATH);
        }

        public string GetUserPatientsDirectory()
        {
            return fileLocationManager.GetPath(FileLocationEnum.Patient);
        }

        /// <summary>
        /// Rooted paths are returned unchanged; relative ones are resolved against
        /// GetCurrentDirectoryHigherFormat, not against the process working directory.
        /// </summary>
        public string GetAbsolutePath(string path)
        {
            if (Path.IsPathRooted(path))
            {
                return path;
            }
            else
            {
                return Path.Combine(GetCurrentDirectoryHigherFormat(), path);
            }
        }
       
        /// <summary>
        /// Returns null when the registry gives null, and the text form of any value that is not a
        /// string.
        /// </summary>
        public string GetVoiceApplicationDirectory()
        {
            object dir = Lleap.Common.Abstractions.RegistryAccessor.GetValue(REGISTRY_PATH + ResourceCopy.ResourceIAKey, INSTALL_DIR_key, "");
            if (dir == null)
            {
                return null;
            }
            if (!(dir is string))
            {
                return dir.ToString();
            }
            return (string)dir;
        }

        /// <summary>
        /// Finds the server application folder from the executable's folder: first a
        /// MONITOR_FOLDER_NAME folder next to it, then a layout with \bin, then one with
        /// server_debug or server_release; the result is "" if the chosen folder does not exist.
        /// </summary>
        public string GetServerAppDirectory()
        {
            string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath); 
            if (path != "")
            {
                // If the executable is in "<root>\App", this looks for
                // "<root>\MONITOR_FOLDER_NAME" and, when it exists, uses its SimSW subfolder.
                String patientMonitorPath = Path.Combine(Path.GetDirectoryName(path), MONITOR_FOLDER_NAME);
                if (Directory.Exists(patientMonitorPath))
                {
                    path = Path.Combine(patientMonitorPath, SIM_SW_FOLDER);
                }
                else
                {
                    // The path is cut at the first "\bin", so "D:\repo\Client\bin\Debug" becomes
                    // "D:\repo\Client\SimulatorServer\SimSW".
                    if (path.Contains(@"\bin"))
                    {
                        path = path.Substring(0, path.IndexOf(@"\bin"));
                        path = path + "\\SimulatorServer";
                        path = Path.Combine(path, SIM_SW_FOLDER);
                    }
                    else if (path.ToLower().Contains(@"\server_debug") || path.ToLower().Contains(@"\server_release"))
                    {
                        // The outer test ignores case but these tests do not, so the exact-case
                        // marker decides where the path is cut.
                        if (path.Contains(@"\server_debug"))
                        {
                            patientMonitorPath = path.Substring(0, path.IndexOf(@"\server_debug"));
                        }
                        else if (path.Contains(@"\server_release"))
                        {
                            patientMonitorPath = path.Substring(0, path.IndexOf(@"\server_release"));
                        }
                        else
                        {
                            patientMonitorPath = path.Substring(0, path.IndexOf(@"\client_"));
                        }
                        // Builds <root>\MONITOR_FOLDER_NAME\SimSW\server_debug or \server_release,
                        // matching the build flavour found in the path, and uses it only if it
                        // exists.
                        patientMonitorPath = Path.Combine(patientMonitorPath, MONITOR_FOLDER_NAME);
                        if (path.ToLower().Contains(@"\server_debug"))
                        {
                            patientMonitorPath = Path.Combine(patientMonitorPath, SIM_SW_FOLDER, @"server_debug");
                        }
                        else
                        {
                            patientMonitorPath = Path.Combine(patientMonitorPath, SIM_SW_FOLDER, @"server_release");
                        }
                        if (Directory.Exists(patientMonitorPath))
                        {
                            path = patientMonitorPath;
                        }
                    }
                }
            }

            // Every branch ends here, so a path that does not exist, including the unchanged
            // executable folder, becomes "".
            if (!Directory.Exists(path))
            {
                path = "";
            }

            return path;
        }
        
        /// <summary>
        /// Probes candidate folders for a resource folder name and returns the first that exists:
        /// the ResourcesPath app setting, the executable's parent folder (directly, under MISCPATH,
        /// under SimSW), the folder above that (SimSW, MISCPATH, directly), the higher-format
        /// folder, and then the nearest "Common" ancestor; the last result is returned even if it
        /// does not exist.
        /// </summary>
        private string TryGetResourceFolder(string resourcePath)
        {
            string userPath;

            //look in settings file for path to Resource directory
            string configuredPath = System.Configuration.ConfigurationManager.AppSettings["ResourcesPath"];
            // A configured path may use forward slashes and may be relative; relative paths are
            // resolved by GetAbsolutePath.
            if (configuredPath != null && configuredPath.Length > 0)
            {
                configuredPath = GetAbsolutePath(configuredPath.Replace('/', Path.DirectorySeparatorChar));
                userPath = Path.Combine(configuredPath, resourcePath);
                if (Directory.Exists(userPath))
                {
                    return userPath;
                }
            }

            // For an executable in "C:\P\App\bin" the base is "C:\P\App".
            string currentAppPath = GetCurrentDirectoryFlatFormat(); //one level up from the EXE loc

            userPath = Path.Combine(currentAppPath, resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }

            userPath = Path.Combine(currentAppPath, MISCPATH, resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }

            userPath = Path.Combine(currentAppPath, SIM_SW_FOLDER, resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }

            // A failure while looking above the base folder is reported to the warning manager and
            // the search goes on with the remaining candidates.
            try
            {
                //we are trying to access higher level folders. If access is blocked, we will get an exception.
                string fullpath = Directory.GetParent(currentAppPath).ToString();

                // For the base "C:\P\App", the candidates here are C:\P\SimSW\<resource>,
                // C:\P\MISCPATH\<resource> and C:\P\<resource>.
                userPath = Path.Combine(fullpath, SIM_SW_FOLDER, resourcePath);
                if (Directory.Exists(userPath))
                {
                    return userPath;
                }
                userPath = Path.Combine(fullpath, MISCPATH, resourcePath);
                if (Directory.Exists(userPath))
                {
                    return userPath;
                }
                //the exacutable is placed in an install folder normaly we should end up here.
                userPath = Path.Combine(fullpath, resourcePath);
                if (Directory.Exists(userPath))
                {
                    return userPath;
                }
            }
            catch (Exception exeptn)
            {
                ClientWarningManager.@get().reportException(exeptn);
            }

            // The higher-format folder is the executable's own folder with a trailing monitor,
            // debug or release segment removed.
            currentAppPath = GetCurrentDirectoryHigherFormat();
            userPath = Path.Combine(currentAppPath, resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }

            // Candidates under the nearest "Common" ancestor: MISCPATH\<resource>, then
            // <resource>.
            userPath = Path.Combine(Path.Combine(GetProgramFilesDirectoryHigherFormat(), MISCPATH), resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }

            userPath = Path.Combine(GetProgramFilesDirectoryHigherFormat(), resourcePath);
            if (Directory.Exists(userPath))
            {
                return userPath;
            }
           
            // Last resort, returned without an existence check: Common\SimSW\<resource>, or ""
            // when no Common ancestor exists.
            userPath = GetProgramFilesDirectoryHigherFormat();
            if (userPath.Length > 0)
            {
                userPath = Path.Combine(Path.Combine(userPath, SIM_SW_FOLDER), resourcePath);
            }

            return userPath;
        }


        /// <summary>
        /// Parent folder of the executable's folder, or "" if the startup path has no separator.
        /// </summary>
        private string GetCurrentDirectoryFlatFormat()
        {
            //get the executable directory
            string currentAppPath = System.Windows.Forms.Application.StartupPath;
            if (currentAppPath.LastIndexOf(Path.DirectorySeparatorChar) != -1)
            {
                currentAppPath = currentAppPath.Substring(0, currentAppPath.LastIndexOf(Path.DirectorySeparatorChar));
                return currentAppPath; //one level up from the EXE loc
            }
            return "";
        }

        /// <summary>
        /// Removes at most one trailing segment equal to MONITOR_FOLDER_NAME, DebugString or
        /// ReleaseString, compared case-sensitively; any other path is returned unchanged.
        /// </summary>
        private string GetCurrentDirectoryHigherFormat()
        {
            //get the executable directory
            string currentAppPath = System.Windows.Forms.Application.StartupPath;
            char separator = Path.DirectorySeparatorChar;

            if (currentAppPath.EndsWith(separator + MONITOR_FOLDER_NAME))
            {
                currentAppPath = currentAppPath.Substring(0, currentAppPath.Length - (separator + MONITOR_FOLDER_NAME).Length);
            }
            else if (currentAppPath.EndsWith(separator + DebugString))
            {
                currentAppPath = currentAppPath.Substring(0, currentAppPath.Length - (separator + DebugString).Length);
            }
            else if (currentAppPath.EndsWith(separator + ReleaseString))
            {
                currentAppPath = currentAppPath.Substring(0, currentAppPath.Length - (separator + ReleaseString).Length);
            }

            return currentAppPath;
        }

        /// <summary>
        /// Walks up from the executable's parent folder and returns the first "Common" folder found
        /// next to an ancestor, so for "C:\P\V\App\bin" it checks C:\P\V\App\Common, then
        /// C:\P\V\Common, and so on; it returns "" if none is found.
        /// </summary>
        private string GetProgramFilesDirectoryHigherFormat()
        {
            //get the executable directory
            string currentAppPath = System.Windows.Forms.Application.StartupPath;

            while (currentAppPath.LastIndexOf(Path.DirectorySeparatorChar) != -1)
            {
                currentAppPath = currentAppPath.Substring(0, currentAppPath.LastIndexOf(Path.DirectorySeparatorChar));
                if (Directory.Exists(Path.Combine(currentAppPath, "Common")))
                {
                    return Path.Combine(currentAppPath, "Common");
                }
            }
            return "";
        }

        /// <summary>
        /// Lists case files under a folder; the relative path of top-level entries is the folder's
        /// own name, so "D:\Data\Scenarios" gives "Scenarios", and a missing folder gives an empty
        /// list.
        /// </summary>
        public List<DirectoryEntry> GetCases(string sPath, string extensions = null, bool allowTreeStructure = false)
        {
            List<DirectoryEntry> lstCases = new List<DirectoryEntry>();
            if (Directory.Exists(sPath))
            {
                addFilesToList(lstCases, sPath, sPath.Substring(Path.GetDirectoryName(sPath).Length + 1), extensions, allowTreeStructure);
            }
            return lstCases;
        }

        /// <summary>
        /// Gathers subfolders first, then the matching files, and then turns each into a
        /// DirectoryEntry: subfolders are nested when allowTreeStructure is set and flattened into
        /// lst otherwise, with relativePath extended by the subfolder's name.
        /// </summary>
        private void addFilesToList(List<DirectoryEntry> lst, string rootPath, string relativePath, string extensions = null, bool allowTreeStructure = false)
        {
            ArrayList pathList = new ArrayList();
            try
            {
                // If access is denied partway through, the paths gathered before the exception are
                // still processed.
                pathList.AddRange(Directory.GetDirectories(rootPath));
                foreach (string sPath in Directory.GetFiles(rootPath))
                {
                    string shortcutTargetPath = sPath;
                    // The test below checks the file's own extension and also the extension of the
                    // shortcut's target.
                    if (Path.GetExtension(sPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                    {
                        IWshShortcut link = (IWshShortcut)_shell.CreateShortcut(sPath);
                        shortcutTargetPath = link.TargetPath; 
                    }

                    // Without an extension list, .pch and .so2setup files are kept, as are .lnk
                    // shortcuts to them. With a list, a file is kept if the lowercased list text
                    // contains its extension or its target's, so ".so2;.pch" keeps "a.SO2"; an
                    // empty extension is contained in any list, so files without an extension are
                    // kept too.
                    if (extensions == null && Path.GetExtension(sPath).Equals(".pch", StringComparison.InvariantCultureIgnoreCase) ||
                        extensions == null && Path.GetExtension(sPath).Equals(".so2setup", StringComparison.InvariantCultureIgnoreCase) ||
                        extensions == null && Path.GetExtension(sPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase) &&
                        (Path.GetExtension(shortcutTargetPath).Equals(".so2setup", StringComparison.InvariantCultureIgnoreCase) ||
                        Path.GetExtension(shortcutTargetPath).Equals(".pch", StringComparison.InvariantCultureIgnoreCase)) ||
                        extensions != null && (extensions.ToLower().Contains(Path.GetExtension(sPath).ToLower()) ||
                        extensions.ToLower().Contains(Path.GetExtension(shortcutTargetPath).ToLower()))
                        )
                    {
                        pathList.Add(sPath);
                    }
                }
            }
            catch (UnauthorizedAccessException) { }
            // Subfolders come first in the result, because they were added to pathList before the
            // files.
            foreach (string sPath in (string[])pathList.ToArray(typeof(string)))
            {
                if (Directory.Exists(sPath))
                {
                    // In tree mode a subfolder becomes an entry named after the folder, and its
                    // contents go into its own next list.
                    if (allowTreeStructure)
                    {
                        DirectoryEntry entry = new DirectoryEntry(sPath, Path.GetFileNameWithoutExtension(sPath), false);
                        entry.next = new List<DirectoryEntry>();
                        addFilesToList(entry.next, sPath, System.IO.Path.Combine(relativePath, sPath.Substring(Path.GetDirectoryName(sPath).Length + 1)), extensions, allowTreeStructure);
                        lst.Add(entry);
                    }
                    else
                    {
                        addFilesToList(lst, sPath, System.IO.Path.Combine(relativePath, sPath.Substring(Path.GetDirectoryName(sPath).Length + 1)), extensions, allowTreeStructure);
                    }
                }
                else
                {
                    // Files get the relative path of the folder they were found in.
                    DirectoryEntry entry = new DirectoryEntry(sPath) { relativePath = relativePath };

                    // Handles double extensions: for "Cardiac.SimStore.so2" the inner extension is
                    // "SimStore", which matches the case-insensitive regex, and if SimboxManager
                    // confirms the file, the entry is recreated with the name "Cardiac" and true.
                    if (Path.HasExtension(Path.GetFileNameWithoutExtension(sPath)))
                    {
                        string extensionName = Path.GetExtension(Path.GetFileNameWithoutExtension(sPath));
                        if (!String.IsNullOrEmpty(extensionName))
                        {
                            if (extensionName.StartsWith("."))
                            {
                                extensionName = extensionName.Substring(1);
                            }

                            string simStoreScenarioName = String.Empty;
                            if (Regex.Match(extensionName, "SimStore", RegexOptions.IgnoreCase).Success)
                            {
                                if (SimboxManager.IsSimStoreScenario(sPath))
                                {
                                    simStoreScenarioName = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(sPath));
                                    entry = new DirectoryEntry(sPath, simStoreScenarioName, true) { relativePath = relativePath };
                                }
                            }
                        }
                    }
                    lst.Add(entry);
                }
            }
        }
        /// <summary>
        /// The folders below that end in a CreateDirectory call are created on demand on every
        /// call, so callers get a folder that exists.
        /// </summary>
        public string GetTempDebriefFolder()
        {
            string path = Path.Combine(GetClientFolder(), TEMP_DEBRIEF_DATA);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Returns the ApplicationData special folder, which GetClientFolder uses as the root of
        /// its per-server, per-client folders.
        /// </summary>
        private string GetCommonAppDataDirectory()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Temp-path counterpart of GetClientFolder: &lt;temp&gt;\Client\&lt;server folder
        /// name&gt;\&lt;clientId&gt;.
        /// </summary>
        private string GetClientTempBaseFolder()
        {
            string path = Path.Combine(System.IO.Path.GetTempPath(), CLIENT_FOLDER_PATH, GetServerFolderName(), clientId);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string GetClientFolder()
        {
            string path = Path.Combine(GetCommonAppDataDirectory(), CLIENT_FOLDER_PATH, GetServerFolderName(), clientId);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// The session folder lies inside the client folder, so it is kept apart per server and per
        /// client.
        /// </summary>
        public string GetCurrentSessionFolder()
        {
            string path = Path.Combine(GetClientFolder(), SessionFolder);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public string GetSafeTempFolder()
        {
            string path = Path.Combine(GetClientTempBaseFolder(), TEMP_FOLDER);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        /// <summary>
        /// The client folder is created, but the UnpackedScenario folder itself is not.
        /// </summary>
        public string GetUnpackedScenarioFolder()
        {
            return Path.Combine(GetClientFolder(), UNPACKED_SCENARIO_DIRECTORY);
        }
        public string GetSummaryFileName()
        {
            return "summary.txt";
        }
        public string GetPlaybackFileName()
        {
            return "playback.so2pbs";
        }
        /// <summary>
        /// In scenario mode the mode text is put into the file name, so "Edit" gives
        /// caseselectionwindowEdit.xml; otherwise MostRecent.xml is used whatever the mode.
        /// </summary>
        public string GetCaseSelectionFile(bool isScenarioMode, string mode)
        {
            if (isScenarioMode)
                return Path.Combine(GetLocalUserDirectory(), "caseselectionwindow" + mode + ".xml");
            return Path.Combine(GetLocalUserDirectory(), "MostRecent.xml");
        }
        public string GetPatientCaseHandlerEditoFolder()
        {
            return TryGetResourceFolder(HANDLERPATH);
        }
        public string GetTrendEditorFolder()
        {
            return TryGetResourceFolder(TRENDPATH);
        }
        /// <summary>
        /// Returns the path to the Manikinhelper executable, not a folder, and nothing here checks
        /// that it exists; the folder of the app variant is MONITOR_FOLDER_NAME when the startup
        /// path ends with it, otherwise DebugString.
        /// </summary>
        public string GetPatientMonitorAppFolder()
        {
            string path = System.Windows.Forms.Application.StartupPath;
            string appName = DebugString;
            // The test ignores case, but it strips the length of "\" plus the name, so it assumes
            // a separator just before the name.
            if (path.EndsWith(MONITOR_FOLDER_NAME, StringComparison.InvariantCultureIgnoreCase))
            {
                path = path.Substring(0, path.Length - ("\\" + MONITOR_FOLDER_NAME).Length);
                appName = MONITOR_FOLDER_NAME;
            }
            // After the monitor segment is removed, a trailing DebugString segment is removed too,
            // so "<root>\DebugString" gives "<root>\Manikinhelper\DebugString\Manikinhelper.exe".
            if (path.EndsWith(DebugString, StringComparison.InvariantCultureIgnoreCase))
            {
                path = path.Substring(0, path.Length - ("\\" + DebugString).Length);
            }
            
            path = path + "\\Manikinhelper\\" + appName + "\\Manikinhelper.exe";

            return path;
        }
        /// <summary>
        /// &lt;userdata resource folder&gt;\SimSW\simbox\scenarios.
        /// </summary>
        public string GetDefaultScenariosFolder()
        {
            return Path.Combine(Path.Combine(TryGetResourceFolder(USERDATA), SIM_SW_FOLDER), simboxScenariosFolder);
        }
        public string GetCommonFilesFolder()
        {
            return TryGetResourceFolder(COMMONFILESPATH);
        }

        public string GetDrugAliasFolder()
        {
            return Path.Combine(GetCommonFilesFolder(),@"Medication\Aliases");
        }
        /// <summary>
        /// True only when GetSimDesignerPath returns a non-null value; any registry failure counts
        /// as not installed.
        /// </summary>
        public bool IsSimDesignerInstalled()
        {
            return GetSimDesignerPath() != null;
        }
        public string GetSimDesignerPath()
        {
            try
            {
                object key = Lleap.Common.Abstractions.RegistryAccessor.GetValue(REGISTRY_PATH + ResourceCopy.ResourceSimDesignerKey, "InstallationDirectory", "");
                if (key == null)
                {
                    return null;
                }
                return key.ToString();
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// Any exception, including a missing installation entry, yields null.
        /// </summary>
        public string GetSimulationSetupAssistantPath()
        {
            try
            {
                return UnifiedTools.InstallationManager.Instance.GetInstallation(InstallationManager.InstallationEnum.SimRc).InstallPath;
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// True only when the known folder's default-flag path differs from the path asked for with
        /// NO_ALIAS, DEFAULT_PATH and NOT_PARENT_RELATIVE, and the default-flag path starts with
        /// "C:" or contains "\Samba".
        /// </summary>
        public static bool HasRoamingProfile()
        {
            bool hasRoamingProfile = false;
            string defaultShellFolder = FolderManager.GetKnownFolderPath(FolderManager.FOLDERID_ProgramData, FolderManager.KnownFolderFlag.None);
            string realShellFolder = FolderManager.GetKnownFolderPath(FolderManager.FOLDERID_ProgramData, FolderManager.KnownFolderFlag.NO_ALIAS | FolderManager.KnownFolderFlag.DEFAULT_PATH | FolderManager.KnownFolderFlag.NOT_PARENT_RELATIVE);
            // The comparison is exact and case-sensitive.
            if (defaultShellFolder != realShellFolder)
            {
                if (defaultShellFolder.StartsWith("C:") || defaultShellFolder.Contains(@"\Samba"))
                {
                    hasRoamingProfile = true;
                }
            }
            return hasRoamingProfile;
        }

        /// <summary>
        /// Returns the known folder path as a managed string; the buffer allocated by the shell is
        /// freed right after it is copied.
        /// </summary>
        private static string GetKnownFolderPath(Guid folder, KnownFolderFlag flags)
        {
            IntPtr pszPath;
            SHGetKnownFolderPath(folder, (uint)flags, IntPtr.Zero, out pszPath);
            string path = Marshal.PtrToStringUni(pszPath);
            Marshal.FreeCoTaskMem(pszPath);
            return path;
        }

        /// <summary>
        /// Location of logged_comments.xml; the static defaults point at Documents\Client until the
        /// FolderManager constructor sets both fields from the LogComments location.
        /// </summary>
        public struct Comments
        {
            public const string FOLDER = "Client";
            public const string FILENAME = "logged_comments.xml";
            public static string BASEPATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            /// <summary>
            /// Computed once from the starting BASEPATH, so it changes only when assigned itself.
            /// </summary>
            public static string PATH = Comments.BASEPATH + "\\" + Comments.FOLDER;
        }

        /// <summary>
        /// Gives a temp-folder path with the given file name that is free to write: an existing
        /// file of that name is deleted, and if that fails, a numbered variant is used. Nothing is
        /// created.
        /// </summary>
        public static string GetTempName(string fileName)
        {
            string tempFolder = System.IO.Path.GetTempPath();
            string tempFileName = System.IO.Path.GetFileName(fileName);
            string tempFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(tempFileName);
            string tempFileExtension = System.IO.Path.GetExtension(tempFileName);
            string newPath = System.IO.Path.Combine(tempFolder, tempFileName);
            bool success = false;
            // Repeats until a delete works or no file exists at the chosen path.
            while (!success)
            {
                try
                {
                    if (System.IO.File.Exists(newPath))
                    {
                        System.IO.File.Delete(newPath);
                    }
                    success = true;
                }
                catch
                {
                    // The counter starts at 1 again each time a delete fails; for "report.pdf"
                    // that is locked, the next names tried are report(1).pdf, then report(2).pdf,
                    // until one does not exist.
                    int counter = 1;
                    while (System.IO.File.Exists(newPath))
                    {
                        // A name that already ends in "(n)" is renumbered rather than extended, so
                        // "data(5)" becomes "data(2)".
                        if (!Regex.IsMatch(tempFileNameWithoutExtension, @"\(\d+\)$"))
                        {
                            tempFileNameWithoutExtension = String.Format("{0}(1)", tempFileNameWithoutExtension);
                        }
                        else
                        {
                            counter++;
                            tempFileNameWithoutExtension = Regex.Replace(tempFileNameWithoutExtension, @"\(\d+\)$", String.Format("({0})", counter));
                        }
                        // Once the loop finds a name that does not exist, the outer loop runs
                        // again, finds no file and succeeds.
                        newPath = System.IO.Path.Combine(tempFolder, tempFileNameWithoutExtension + tempFileExtension);
                    }
                }
            }
            return newPath;
        }
        /// <summary>
        /// Reads DataFolder from the configuration built in the constructor.
        /// </summary>
        public string GetDataFolder()
        {
            return _folderConfig.DataFolder;
        }
    }
}
