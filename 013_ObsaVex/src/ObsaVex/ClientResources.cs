namespace ObsaVex
{
    /// <summary>Texts and file names of SessionManager.</summary>
    internal static class ClientResources
    {
        public const string SimID_IS_ZERO = "The simulation id is zero";
        public const string MANIKIN_TYPE = "Manikin type: ";
        /// <summary>Named like the theme pack's scenario entry, which replaceFileInZip replaces with it.</summary>
        public const string NEW_TMP_SCENARIO = "scenario.xml";
        /// <summary>Named like the pack's scenario info entry, which getFileFromZipArchive extracts to it.</summary>
        public const string TEMP_TEMPLATE = NetCommonLib.NetConst.Xml.SCENARIO_INFO;
        /// <summary>
        /// Put in front of an item's name to name its copy, e.g. "Copy of " + "Cardiac" gives "Copy
        /// of Cardiac".
        /// </summary>
        public const string COPY = "Copy of ";
        public const string SAVE_THEME_EXCEPTION = "Failed to save the theme";
    }
}
