// The string getters of the obfuscated class fa.fk, one per string the code reads through it. The values are
// worked out from the surrounding code; where it doesn't show one (texts, parameter, registry and file names),
// a plain one is chosen.
namespace fa
{
    internal static class fk
    {
        // empty value: no profile, no location, cleared master id
        internal static string c() { return ""; }
        // a quote (ProfileManager's comment)
        internal static string u() { return "\""; }
        // separator of the master id's parts and of command line arguments
        internal static string E() { return " "; }
        // application setting naming the default profile file
        internal static string bA() { return "defaultProfile"; }
        internal static string cF() { return "Failed to initialize the profile manager: "; }
        // HardwareConfigFileName
        internal static string cf() { return "HardwareConfig.xml"; }
        // server parameter: the selected profile's file name
        internal static string cG() { return "SAPS_SelectedProfile"; }
        // the file holding the default profile's path (defaultProfileFileName)
        internal static string cg() { return "default_profile.txt"; }
        internal static string cH() { return "Failed to save the default profile"; }
        // local name of the profile downloaded from the server (the extension follows)
        internal static string ch() { return "ServerProfile."; }
        internal static string cI() { return "Failed to download the profile from the server"; }
        internal static string ci() { return "Failed to fetch the server's profile"; }
        // theProfileEditorExe
        internal static string cJ() { return "ProfileEditor.exe"; }
        // profile editor arguments
        internal static string cj() { return "-locale="; }
        internal static string cK() { return " -profile=\""; }
        internal static string ck() { return " -oldProfileDirectory=\""; }
        internal static string cL() { return " -profileDirectory=\""; }
        // profile integers read with easyGetInt
        internal static string cl() { return "TemperatureUnit"; }
        internal static string cN() { return "ICPUnit"; }
        internal static string co() { return "CO2Unit"; }
        internal static string cQ() { return "WeightUnit"; }
        // unit names
        internal static string cm() { return "\u00b0C"; }
        internal static string cM() { return "\u00b0F"; }
        internal static string cn() { return "mmHg"; }
        internal static string cO() { return "cmH2O"; }
        internal static string cP() { return "kPa"; }
        internal static string cp() { return "%"; }
        internal static string cq() { return "kg"; }
        internal static string cR() { return "lb"; }
        // Ralink access point settings: on / DHCP active
        internal static string cr() { return "1"; }
        // off
        internal static string DE() { return "0"; }
        // XML element of the settings
        internal static string cs() { return "RalinkAPSettings"; }
        // registry value and XML element names
        internal static string cT() { return "IsDHCPActive"; }
        internal static string ct() { return "Description"; }
        internal static string cU() { return "Radio"; }
        internal static string cu() { return "Mode"; }
        internal static string cV() { return "WLanSupport"; }
        internal static string cv() { return "SSID"; }
        internal static string cS() { return "Channel"; }
        internal static string cW() { return "LanIP"; }
        internal static string cw() { return "LanSubnet"; }
        internal static string cX() { return "LanGW"; }
        internal static string cx() { return "WanConnType"; }
        internal static string cY() { return "WanDHCPClient"; }
        internal static string cy() { return "WanStaticIP"; }
        internal static string cZ() { return "WanStaticIPSubnet"; }
        internal static string cz() { return "WanStaticGw"; }
        internal static string DA() { return "LanMacAddr"; }
        internal static string Da() { return "StationMacAddr"; }
        internal static string DB() { return "DeviceMacAddr"; }
        // the network driver's description value
        internal static string Db() { return "DriverDesc"; }
        // the network adapters' driver keys
        internal static string DC() { return "SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E972-E325-11CE-BFC1-08002BE10318}"; }
        // format of a driver key's number
        internal static string DD() { return "0000"; }
        // a driver key's network interface id
        internal static string Dc() { return "NetCfgInstanceId"; }
        // sub key of the advanced settings
        internal static string Dd() { return "Advanced"; }
        // LAN IP when the advanced settings hold none
        internal static string De() { return "0.0.0.0"; }
        // LAN IP when there are no advanced settings
        internal static string DF() { return "192.168.1.1"; }
        // channel when there are no advanced settings
        internal static string Df() { return "6"; }
        internal static string DG() { return "Failed to load the comment of the SimStore scenario {0}"; }
        // name of the scenario file entry that holds the comment
        internal static string Dg() { return "comment.xml"; }
        // replaces a tab in the comment
        internal static string DH() { return "    "; }
        // scenario file extensions (DebriefCollector's ScenarioExtensions); .scb is the encrypted one
        internal static string Dh() { return ".bal"; }
        internal static string DI() { return ".sprxml"; }
        internal static string Di() { return ".scb"; }
        internal static string DJ() { return "Not a scenario file"; }
        // server parameters of the session master
        internal static string Cn() { return "SAPS_MasterClientId"; }
        internal static string CO() { return "SAPS_MasterLocalTime"; }
        internal static string Co() { return "SAPS_MasterTimeFormat"; }
        internal static string CP() { return "SAPS_DebriefingSystemType"; }
        internal static string Cp() { return "SAPS_AVS2ServerName"; }
        internal static string CQ() { return "SAPS_RecordingEvent"; }
        internal static string Cq() { return "SAPS_AVS2SessionId"; }
        // gettext keys of the other devices
        internal static string ca() { return "Tube holder"; }
        internal static string cB() { return "Magill forceps"; }
        internal static string cb() { return "Suction"; }
        internal static string cC() { return "Nasogastric tube"; }
        internal static string cc() { return "Orogastric tube"; }
        internal static string cD() { return "Foreign body"; }
        internal static string cd() { return "Incentive spirometer"; }
        internal static string cE() { return "No device"; }
        internal static string ce() { return "Unsupported parameter type"; }
        internal static string CX() { return "Unexpected '{' inside a format item"; }
        internal static string Cx() { return "Unexpected '}' outside a format item"; }
        internal static string CY() { return "Format item is not closed with '}'"; }
        // escaped brackets and what they stand for
        internal static string Cy() { return "{{"; }
        internal static string CZ() { return "{"; }
        internal static string Cz() { return "}}"; }
        internal static string cA() { return "}"; }
    }
}
