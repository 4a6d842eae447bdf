namespace NetCommonLib
{
    /// <summary>
    /// Names and tokens the simulator and its clients agree on: message tokens, scenario value ids,
    /// server variables, file and storage names, and the shutdown protocol of the 3G manikin PCs.
    /// Tokens compared against lower-cased text are lower case.
    /// </summary>
    public static class NetConst
    {
        public const string PARMANAGELIB_App_PatientMonitor = "_PatientMonitor";
        public const string PATIENT_MONITOR_CONST = "patientmonitor";

        public static class Messages
        {
            public const string SPEC_EMPTY = "";
            public const string SPEC_UNDEFINED = "undefined";
            public const string SPEC_PATIENT = "patient";
            public const string SPEC_SCENARIO = "scenario";
            public const string SPEC_THEME = "theme";
            public const string IDENTITY = "id=";
            public const string CMD_SEPARATOR = ";";
            public const string PARAM_SEPARATOR = "|";
            public const string RESPONE_SEPARATOR = ",";
            public const string CMD_NOT_COMPLETE = "...";
        }

        /// <summary>Ids of the single values a scenario's initial state sets.</summary>
        public static class SV
        {
            public const string HR_RATE = "HeartRate";
            public const string BP_SYS = "BPSystolic";
            public const string BP_DIA = "BPDiastolic";
            public const string RESPIRATORY_RATE = "RespiratoryRate";
            public const string SPO2 = "SpO2";
            public const string ETCO2 = "EtCO2";
            public const string ANGLE_BLS = "AngleBLS";
        }

        public static class Variables
        {
            public const string SC_CPR_HW = "SC_CPR_HW";
            public const string CLIENT_CONFIG_READY = "ClientConfigReady";
            public const string CLIENT_CONFIG_PERFORMED = "ClientConfigPerformed";
        }

        public static class Xml
        {
            public const string SCENARIO_INFO = "ScenarioInfo.xml";
        }

        public static class Storage
        {
            public const uint INITIAL_STATES = 0;
        }

        public static class V3G
        {
            public const string Protocol = "v3g:";
            public const string ReceivingProtocol = "v3g-ack:";
            public const string Client = "client";
            public const string Instructor = "instructor";
            public const string ShutDownCmd = "shutdown";
            public const string ShutDownArgumant = "/s /t 0";
        }
    }
}
