namespace ObsaVex
{
    /// <summary>Names of the parameter lists that the session parameters live in.</summary>
    internal static class ParameterListNames
    {
        /// <summary>The client list, "CL", which 006 names for the same session parameters.</summary>
        public const string SAPS_SESSION_PARAMETERS = "CL";
    }

    /// <summary>Names of the server's session parameters that SessionManager mirrors.</summary>
    internal static class SessionParameterNames
    {
        /// <summary>
        /// Each value is the parameter's name as the server knows it. Renaming a constant is
        /// harmless, but changing its text makes it refer to a different parameter. All the names
        /// share the SAPS_ prefix.
        /// </summary>
        public const string MANIKIN_TYPE = "SAPS_ManikinType";
        public const string SESSION_SWITCHING = "SAPS_SessionSwitching";
        public const string CURRENT_MASTER_ID = "SAPS_CurrentMasterId";
        public const string CURRENT_SCENARIO = "SAPS_CurrentScenario";
        public const string SAVED_TIME = "SAPS_SavedTime";
        public const string CURRENT_SIM_ID = "SAPS_CurrentSimulationId";
        public const string EXECUTER_VERSION = "SAPS_ExecuterVersion";
        public const string GLOBAL_LICENSE = "SAPS_GlobalLicense";
        public const string DEBRIEF_INFO = "SAPS_DebriefInfo";
        public const string SESSION_LANGUAGE = "SAPS_SessionLanguage";
        public const string EXT_DEVICE = "SAPS_ExternalDevice";
        public const string END_DEBRIEF_SWITCH = "SAPS_EndDebriefSwitch";
        public const string DEBRIEFING_STATUS = "SAPS_DebriefingStatus";
        public const string STOP_SCENARIO_REASON = "SAPS_StopScenarioReason";
        public const string HOST_NAME = "SAPS_HostName";
        public const string DEBRIEF_CONNECTED = "SAPS_DebriefConnected";
        public const string DEBRIEF_SYSTEM = "SAPS_DebriefSystem";
        public const string SELECTED_SIMBOX = "SAPS_SelectedSimBox";
        public const string IO_T_SHARED_CONTEXT_GROUPS = "SAPS_IoTSharedContextGroups";
        public const string OUTCOME_IN_PROGRESS = "SAPS_OutcomeInProgress";
    }
}
