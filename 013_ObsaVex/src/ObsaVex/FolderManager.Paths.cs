namespace ObsaVex
{
    /// <summary>The other half of FolderManager: the folder, file and registry names its paths are built from.</summary>
    public partial class FolderManager
    {
        /// <summary>"Not available": the empty value of paths, ids and settings that are not known (yet).</summary>
        public const string NA = "";

        // Resource folders looked up by TryGetResourceFolder
        private const string PROFILEPATH = "Profiles";
        private const string LICENSEPATH = "LicenseManager";
        private const string ACTIONFILESPATH = "ActionEditor";
        private const string HANDLERPATH = "HandlerEditor";
        private const string TRENDPATH = "TrendEditor";
        private const string COMMONFILESPATH = "Common";
        /// <summary>
        /// Also a base folder that TryGetResourceFolder searches in. GetDefaultPatientsDirectory
        /// replaces it with the patients folder.
        /// </summary>
        private const string MISCPATH = "Misc";
        private const string AUXDATA = "AuxData";
        private const string PATIENTSPATH = "Patients";

        // Installation folders and build output folders of the applications
        private const string MONITOR_FOLDER_NAME = "PatientMonitor";
        /// <summary>
        /// Build output folder names that GetCurrentDirectoryHigherFormat strips from the program
        /// folder; DebugString also names the Manikinhelper subfolder.
        /// </summary>
        private const string DebugString = "Debug";
        private const string ReleaseString = "Release";

        // Registry: the vendor's products key (a ResourceCopy product key is appended) and its install folder value
        private const string REGISTRY_PATH = @"HKEY_LOCAL_MACHINE\SOFTWARE\Zalrevel\";
        /// <summary>
        /// Read as REGISTRY_PATH + product key, with this value name; the trailing backslash
        /// separates the two.
        /// </summary>
        private const string INSTALL_DIR_key = "InstallationDirectory";

        // The client folder's copy of the session's scenario files, beside the session folder
        public const string DESKTOP_SESSION_DIR = CLIENT_FOLDER_PATH;
        public const string DESKTOP_TEMP_DIR = "ClientTemp";
        public const string TEMP_SESSION_PATH = "TempSession";

        // Theme file names: the scenario packs' healthy themes are "Theme...Healthy..."
        public const string SCENARIO_PACK_PREFIX = "";
        public const string THEME_STR = "Theme";
        public const string HEALTHY_STR = "Healthy";

        /// <summary>The session folder, under the client folder locally and relative on the server.</summary>
        private string _sessionFolder = SESSION_DIRECTORY;
    }
}
