namespace ObsaVex
{
    /// <summary>Texts, gettext keys, file names and command line options of the ObsaVex classes.</summary>
    internal static class Strings
    {
        public const string Empty = "";
        public const string period = ".";
        /// <summary>
        /// Prefix of the option; the value follows it. ManikinType_NotDefined is the complete
        /// option with its value.
        /// </summary>
        public const string ManikinType = "-manikinType=";
        public const string ManikinType_NotDefined = "-manikinType=NotDefined";
        public const string InvalidDialogOption = "Invalid dialog option: only OK and YesNo are supported";
        /// <summary>The parameter list of the "Status.*" airway parameters.</summary>
        public const string ProParam = "Status";
        /// <summary>
        /// StrCom to StrNOT are the airway names shown for the Status parameters; StrNot means no
        /// airway is in place.
        /// </summary>
        public const string StrCom = "Combitube";
        public const string StrEnd = "Endotracheal tube";
        public const string StrLMA = "LMA";
        public const string StrLMAF = "LMA Fastrach";
        public const string StrNas = "Nasopharyngeal airway";
        public const string StrOro = "Oropharyngeal airway";
        public const string StrSTR = "Surgical cricothyrotomy";
        public const string StrNTR = "Needle cricothyrotomy";
        public const string StrOGT = "Orogastric tube";
        public const string StrNGT = "Nasogastric tube";
        public const string StrNot = "No airway";
        public const string NoLicenseFoundOnThisSystem = "No license found on this system.";
        public const string License = "License:";
        public const string UnableToInitializeLicenseManager = "Unable to initialize the license manager.";
        /// <summary>
        /// FileNotFound and CouldNotBeFoundAndIsRequired are the two halves of one message with the
        /// file name between them. For example, "The file " + "a.dll" + " could not be found and is
        /// required."
        /// </summary>
        public const string FileNotFound = "The file ";
        public const string CouldNotBeFoundAndIsRequired = " could not be found and is required.";
        public const string lleap_exe = "lleap.exe";
        /// <summary>
        /// The dash_ constants are command line options and include their leading dash.
        /// </summary>
        public const string dash_mss = "-mss";
        public const string ScenarioCloudPanel_exe = "ScenarioCloudPanel.exe";
        public const string dash_scenarioCloud = "-scenarioCloud";
        public const string dash_merge = "-merge";
        /// <summary>A GUID that no machine id read from a volume serial number (8 hex digits) can equal.</summary>
        public const string AdminMachineGUID = "3f2c9a61-7d4e-4b8a-9c15-e0a7b6d2f493";
        // the lab report and media dialogs
        public const string LabReports = "Lab reports";
        public const string TransferMedia = "Transfer media";
        public const string Send = "Send";
        public const string Close = "Close";
        /// <summary>
        /// Ends in ": " so the reason can be appended directly.
        /// </summary>
        public const string SendFailed = "Could not send to the simulator: ";
    }
}
