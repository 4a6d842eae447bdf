/*
 * Keeps one shared view of the current simulation session on this client by mirroring a set of
 * server session parameters, and turns changes in them into local state and events.
 * ConnectionObtained creates the mirrored parameters and attaches value listeners, so it must run
 * before most other members, many of which read those fields without a null check. startScenario,
 * switchTheme, startPatient and the restart methods upload scenario, profile and layout files,
 * write session parameters and ask NetClientManager to start; after a start, ReportSessionStarted
 * picks a run id and reports this computer's hardware identity. Listeners on master id, simulation
 * id, license, debrief, language, shutdown and shared context group parameters update fields and
 * raise the public events. When the entry assembly is the patient monitor, several parameters are
 * never created and their members fall back to defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lleap.Common.Configs;
using ManikinCapabilitiesHelperCsNet;
using Zalrevel.ManikinCapabilitiesHelper;

using NetClientLib;
using NetParamLibCS;
using NetRpcLib;
using NetDataLib;
using NetCommonLib;
using AVS2;
using System.Xml.Serialization;
using System.Threading;
using LiquidTechnologies.Runtime;
using System.Management;
using System.Diagnostics;
using NetLicenses;
using Newtonsoft.Json;
using Simbox.Client;

namespace ObsaVex
{
    /// <summary>
    /// Reached only through the static get(), because the constructor is private; every caller
    /// shares the same fields and the same mirrored parameters.
    /// </summary>
    public class SessionManager
    {
        /// <summary>
        /// Static, so subscribers can attach before the single instance exists; it is raised with
        /// the computed session state, not with the parameter value that changed.
        /// </summary>
        public static event SessionStateHandler SessionStateUpdated;

        /// <summary>
        /// Called by the master id and debrief info listeners; it recomputes ongoingSessionExist()
        /// at the moment of the change, so handlers always get the current combined state.
        /// </summary>
        private void informSessionStateListeners()
        {
            if (SessionStateUpdated != null)
            {
                SessionStateUpdated(this.ongoingSessionExist());
            }
        }
        /// <summary>
        /// Raised from two places: the server-change listener, which only fires it for a non-empty
        /// value, and SetIoTSharedContextGroup, which fires it right after this client writes a new
        /// map.
        /// </summary>
        public event Action<Dictionary<string, string>> IoTSharedContextGroupsChanged;
        /// <summary>
        /// False before ConnectionObtained, when creating the parameter failed, and whenever the
        /// mirrored value is zero or negative; any positive value counts as connected.
        /// </summary>
        public bool IsDebriefConnected
        {
            get { return mDebriefSystemConnected != null && mDebriefSystemConnected.paramValue > 0; }
        }

        /// <summary>
        /// Returns an empty string rather than null when the parameter was never created, so
        /// callers can show or compare the name directly.
        /// </summary>
        public String DebriefSystemName
        {
            get
            {
                if (mDebriefSystemName == null)
                    return string.Empty;
                return mDebriefSystemName.paramValue;
            }
        }
        /// <summary>
        /// Writes the reason to the server parameter, which ConnectionObtained only creates for non
        /// patient-monitor applications, and then ends the local device stopwatch through
        /// ReportSessionEnded.
        /// </summary>
        public void SetStopScenarioReason(string val)
        {
                           mStopScenarioReason.paramValue = val;
            ReportSessionEnded();
        }

        /// <summary>
        /// Handlers receive null when the server status is empty or NA, and nothing at all when the
        /// status text fails to deserialize.
        /// </summary>
        public event DebriefingStatusDelegate DebriefingStatusUpdated;
        /// <summary>
        /// Static while the event is per instance; updateDebriefStatusFromString replaces it on
        /// every successful parse, including with null.
        /// </summary>
        private static SimViewStatus mLastDebriefingStatus = null;
        
        /// <summary>
        /// Returns the last parsed status even if later status text failed to parse, because a
        /// failed parse leaves the stored value untouched.
        /// </summary>
        public SimViewStatus LastDebriefingStatus
        {
            get { return mLastDebriefingStatus; }
        }
        /// <summary>
        /// FolderManager.NA before any start, the full scenario or theme path after startScenario
        /// or switchTheme, SPEC_EMPTY after startPatient, and the chosen file after a successful
        /// saveCurrentThemeAs.
        /// </summary>
        public string GetCurrentSessionFilePath()
        {
            return mActualScenarioLoadedPath;
        }
        /// <summary>
        /// Only startPatient assigns this, so after a scenario start it still holds the last
        /// patient id, or NA if no patient was started.
        /// </summary>
        public string GetCurrentPatientID()
        {
            return mPatientId;
        }

        /// <summary>
        /// startScenario resets this to NA; copyUserActionFileToServer sets it to the local user
        /// action file only when that file exists.
        /// </summary>
        public string GetCurrentUserActionPath()
        {
            return mUserActionsPath;
        }

        /// <summary>
        /// Simulation time captured by savingSession; onCurrentSimulationIdChanged sets it back to
        /// 0 whenever the server simulation id changes.
        /// </summary>
        public int SessionSavedTime
        {
            get { return mSessionSavedTime; }
        }


        /// <summary>
        /// Until ConnectingToVirtualManikin is called the nullable field is unset and the manikin
        /// counts as virtual, which makes onManikinIntChanged enable all optional capabilities.
        /// </summary>
        public bool IsVirtualManikin
        {
            get {
                if (!mIsVirtualManikin.HasValue)
                {
                    return true;
                }
                return mIsVirtualManikin.Value;
            }
        }

        public bool AnyReporterRoleHasInstructorRights
        {
            get { return mAnyReporterRoleHasInstructorRights; }
        }

        /// <summary>
        /// The list is stored before the waiting flag is cleared, so a ReporterRolesUpdated handler
        /// triggered by the flag change receives the new list. If the flag was already false the
        /// setter fires nothing and listeners are not told about the new list.
        /// </summary>
        public void SetReporterRolesUsed(List<uint> _reporterRolesUsed, bool anyHasInstructorRights)
        {
            mAnyReporterRoleHasInstructorRights = anyHasInstructorRights;
            mReporterRolesUsed = _reporterRolesUsed;
            
            IsWaitingForReporterRoles = false;
           
        }
        /// <summary>
        /// Like SetReporterRolesUsed with an empty list: AnyReporterRoleUsed becomes false and
        /// ShowForReporterRole only passes items with no role restriction.
        /// </summary>
        public void ClearReporterRolesUsed()
        {
            mAnyReporterRoleHasInstructorRights = false;
            mReporterRolesUsed = new List<uint>();
            // remove all Roles, and default GUI
            IsWaitingForReporterRoles = false;

        }
        /// <summary>
        /// Ignores the waiting flag, so it reports the last stored list even while roles are still
        /// being loaded.
        /// </summary>
        public bool AnyReporterRoleUsed
        {
            get
            {
                return mReporterRolesUsed.Count > 0;
            }
        }
        /// <summary>
        /// The event fires only on a real change of the flag; handlers receive null while waiting
        /// and the current list once waiting ends, matching what ReporterRolesUsed returns.
        /// </summary>
        public bool IsWaitingForReporterRoles {
            
            get {
                return mWaitingOnReporterRoles;
            }
            set
            {
                if (value != mWaitingOnReporterRoles)
                {
                    mWaitingOnReporterRoles = value;
                    if (ReporterRolesUpdated != null)
                    {
                        ReporterRolesUpdated(mWaitingOnReporterRoles ? null : mReporterRolesUsed);
                    }

                }
            }
        }

        /// <summary>
        /// Ready when the optional analysis parameter does not exist on the server, or when it
        /// exists and reports false.
        /// </summary>
        public bool IsLinkboxReady
        {
            get { return mOptionalIsWaitingForAnalysis == null || !mOptionalIsWaitingForAnalysis.paramValue; }
        }

        
        

        /// <summary>
        /// Used for the public ReporterRolesUpdated field below; that field is a plain delegate,
        /// not an event, so any holder of the instance can invoke or overwrite it.
        /// </summary>
        public delegate void ReporterRoleHandler( List<uint> roles);
        public ReporterRoleHandler ReporterRolesUpdated;

        /// <summary>
        /// Returns null while waiting so callers that forward it treat the state as "still loading"
        /// rather than "no roles".
        /// </summary>
        public List<uint> ReporterRolesUsed
        {
            get 
            {
                if (!mWaitingOnReporterRoles)
                {
                    return mReporterRolesUsed;
                }

                return null; // Return null if we are loading. Has the same effect as .update.(null)
            }
        }

        /// <summary>
        /// An empty allowed list means no restriction and always returns true; otherwise some
        /// allowed id must appear in the used list. Example: allowed {3,5}, used {5} gives true;
        /// allowed {3}, used {} gives false; allowed {}, used {} gives true.
        /// </summary>
        public bool ShowForReporterRole(List<uint> reporterRolesAllowed)
        {
            if (reporterRolesAllowed.Count > 0 && mReporterRolesUsed.Count > 0)
            {
                foreach (uint reporterRoleAllowed in reporterRolesAllowed)
                {
                    foreach (uint usedreporterRoleId in mReporterRolesUsed)
                    {
                        if (reporterRoleAllowed == usedreporterRoleId)
                             return true;
                    }
                }
                return false;
            }
            return reporterRolesAllowed.Count == 0;
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is (type not in the excluded list) ||
        /// (standing CPR that is an AAR emulator). Example: ResusciSim_StandngCPR_no_UUID is
        /// excluded by the first part but still returns true when SC_CPR_HW reads -1.
        /// </summary>
        public bool allowSimplifiedVentilationReporting()
        {
            return ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ManikinNone
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimMan
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimJr
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimBaby2
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimNewB
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Bx_AAR
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.NewGen_AAR
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID
               || (IsStandingCPR() && IsAAREmulator());
        }

        /// <summary>
        /// Same shape as the ventilation check, but the excluded list also holds PinkLilly,
        /// ResusciAnneMulti and ResusciAnne, so those types allow simplified ventilation but not
        /// simplified compression reporting.
        /// </summary>
        public bool allowSimplifiedCompressionReporting()
        {
            return ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ManikinNone
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimMan
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimJr
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimBaby2
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Ambu_SimNewB
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Bx_AAR
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.PinkLilly
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciAnneMulti
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciAnne
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.NewGen_AAR
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled
                && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID
               || (IsStandingCPR() && IsAAREmulator());
        }

        /// <summary>
        /// True for the three standing CPR variants: with UUID, without UUID, and without UUID
        /// unlabeled.
        /// </summary>
        private bool IsStandingCPR()
        {
            if (ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_w_UUID
                || ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID
                || ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Only the two no-UUID standing CPR variants can be emulators, and only when the SC_CPR_HW
        /// value read from the net client (NA as fallback) is -1; the w_UUID variant always yields
        /// false. The value is fetched from NetClientManager on each call.
        /// </summary>
        private bool IsAAREmulator()
        {
            if (IsStandingCPR() == false)
            {
                return false;
            }

            if (NetClientManager.sGet().easyGetInt(NetCommonLib.NetConst.Variables.SC_CPR_HW, FolderManager.NA) == -1 &&
                ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID_unlabeled)
            {
                return true;
            }

            if (NetClientManager.sGet().easyGetInt(NetCommonLib.NetConst.Variables.SC_CPR_HW, FolderManager.NA) == -1 &&
                ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciSim_StandngCPR_no_UUID)
            {
                    return true;
            }

            return false;
        }



        /// <summary>
        /// Sets the flag read by IsVirtualManikin; it only affects capability handling the next
        /// time onManikinIntChanged runs.
        /// </summary>
        public void ConnectingToVirtualManikin(bool isVirtual)
        {
           
                mIsVirtualManikin = isVirtual;
            
        }


		/// <summary>
		/// The setter always updates the local copy and writes the integer form to the server
		/// parameter once it exists; before ConnectionObtained only the local copy changes, and
		/// ConnectionObtained pushes it later if it is not ManikinNone.
		/// </summary>
		public Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum ManikinType
        {
            set
            {
                mManikinType = value;
               if (mManikin!=null)
               {
                   mManikin.paramValue = ManikinTypeManager.GetManikinIntFromType(value);
               }
            }

            // Returns the local copy, which onManikinIntChanged also overwrites from the server
            // value without going back through this setter.
            get { return mManikinType; }
        }

       
        /// <summary>
        /// Decided purely by manikin type: true only for ResusciBaby, ResusciAnneMulti, ResusciAnne
        /// and ResusciAnneOneHip.
        /// </summary>
        public bool ManikinIsPregnant
        {
            get { 
                return (mManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciBaby ||
                        mManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciAnneMulti ||
                        mManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciAnne ||
                        mManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ResusciAnneOneHip); }
        }
        //difference: firmware - mother board in the manikin - this is different then the manikin version.
        public string ManikinFirmWareVersion { get { return mManikinFotaVersion; } 
                // Assigns only when the value differs; no event or parameter is tied to this
                // property, so the result equals a plain assignment.
                set
                {
                    if (value != mManikinFotaVersion)
                    {
                        mManikinFotaVersion = value;
                    }
            }
        }
        //Manikin version from the adapter. Protcol version = "eStagingRelease":"V1.56",
        public string ManikinProtocolVersion { get { return mManikinProtVersion; }
            // Same compare-then-assign pattern as the firmware version; nothing else reacts to the
            // change.
            set
            {
                if (value != mManikinProtVersion)
                {
                    mManikinProtVersion = value;
                }
            }
        }



        /// <summary>
        /// Path reported as the current session file; save-as and switchTheme may change it, while
        /// restartScenario restores it from the non-expanded path.
        /// </summary>
        private string mActualScenarioLoadedPath = FolderManager.NA;
        /// <summary>
        /// Path that reloadScenario and restartScenario return to; only startScenario and
        /// startPatient set it.
        /// </summary>
        private string mNonExpandedScenarioLoadedPath = FolderManager.NA;
        /// <summary>
        /// Set by UploadSessionToServer to the last scenario or theme file uploaded, before the
        /// upload result is known.
        /// </summary>
        private string mScenarioFilePath = FolderManager.NA;
        /// <summary>
        /// Cleared when the server simulation id changes and when a theme is saved through the
        /// dialog; other code adds the names of edited states.
        /// </summary>
        public List<string> UnsavedEditedStates = new List<string>();
        public String ScenarioFilePath {
            get { return mScenarioFilePath; }
        }


        private string mUserActionsPath = FolderManager.NA;
        public string PatientMonitorEFMMode = FolderManager.NA;

        private string mPatientId = FolderManager.NA;

        /// <summary>
        /// Starts empty rather than null so AnyReporterRoleUsed and ShowForReporterRole can read
        /// Count without a check.
        /// </summary>
        private List<uint> mReporterRolesUsed = new List<uint>();
        /// <summary>
        /// The constructor overrides this start value to false for the patient monitor.
        /// </summary>
        private bool mWaitingOnReporterRoles = true;


        private Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum mManikinType = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ManikinNone;
        private string mManikinFotaVersion = string.Empty;
        private string mManikinProtVersion = string.Empty;
        private string mCurrentStopStation = FolderManager.NA;
        private string mCurrentLastRanScenario = FolderManager.NA;

        /// <summary>
        /// Replaced with a started stopwatch on each session start and set to null by
        /// ReportSessionEnded.
        /// </summary>
        private Stopwatch mClientDeviceStopWatch = new Stopwatch();

        public string mSelectedScenarioAtLogin;
        public bool IsGeneratingEFM;
        public bool IsPerformingManualFastForward;

        /// <summary>
        /// Held at 0 while a start is in progress, then set from the net client after the start or
        /// from the server when the simulation id parameter changes.
        /// </summary>
        private int mLastStartedSimulationId;
        /// <summary>
        /// Set to true after this client starts a session and cleared when the server master id
        /// changes, bridging the gap before the new master id arrives.
        /// </summary>
        private bool mBeingMasterClient;
        /// <summary>
        /// Backup for RevertToLastSessionSavedTime; holds one earlier value only.
        /// </summary>
        private int mSessionSavedTimeBackUp;
        private int mSessionSavedTime;
        private bool? mIsVirtualManikin;
        private bool mAnyReporterRoleHasInstructorRights;
        /// <summary>
        /// Local choice written to the server license parameter by setSessionLicense after each
        /// successful start or restart.
        /// </summary>
        private LicenseType mSessionLicenseType;

        /// <summary>
        /// These debrief fields are only assigned by DebriefSystemSelected.
        /// </summary>
        private string mDebriefType;
        private string mDebriefSystem;
        private string mDebriefHostName;
        private string mDebriefVersion;
        private bool mDebriefConnected;
        /// <summary>
        /// Run id picked in ReportSessionStarted and sent with the instructor device report.
        /// </summary>
        private string mSessionRunId;

        /// <summary>
        /// Roles are never awaited in the patient monitor, so the flag starts false there and true
        /// elsewhere.
        /// </summary>
        private SessionManager()
        {
            // disable waiting for roles when patientmonitor. This will not be used.
            mWaitingOnReporterRoles = !isPatientMonitor();
            mManikinFotaVersion = string.Empty;
            mManikinType = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ManikinNone;
        }

        private static SessionManager mThis = null;
        /// <summary>
        /// Lazily creates the single instance on first call and returns the same object afterwards.
        /// </summary>
        public static SessionManager get()
        {

            if (mThis==null)
            {
                mThis = new SessionManager();
            }
            return mThis;
        }

        /// <summary>
        /// Changes only the local value; the server sees it after the next start or restart calls
        /// setSessionLicense.
        /// </summary>
        public void SetSessionLicense(LicenseType overwriteSessionLicense)
        {
            mSessionLicenseType = overwriteSessionLicense;
        }
        public LicenseType GetLocalSessionLicense()
        {
            return mSessionLicenseType;
        }

        /// <summary>
        /// Needs mLicense from ConnectionObtained; the enum is written to the server as its integer
        /// value.
        /// </summary>
        private void setSessionLicense()
        {
            mLicense.paramValue = (int)mSessionLicenseType;
        }

        /// <summary>
        /// Reads the server integer and converts it through its string form. Enum.TryParse accepts
        /// any numeric string, so an integer with no named member still comes back as that
        /// LicenseType value; None is the fallback.
        /// </summary>
        public LicenseType SessionLicense
        {
            get
            {
                LicenseType monitor = LicenseType.None;
                if (Enum.TryParse<LicenseType>(mLicense.paramValue.ToString(), out monitor))
                {
                    return monitor;
                }

                return LicenseType.None;
            }

        }
        public event Action<LicenseType> SessionLicenseChanged;
        /// <summary>
        /// Forwards the value as re-read through SessionLicense, not the raw integer.
        /// </summary>
        private void mLicense_ValueSet(object sender, EventArgs e)
        {
            if (SessionLicenseChanged != null)
            {
                SessionLicenseChanged(SessionLicense);
            }
        }

        /// <summary>
        /// Always publishes the ready flag, and when ready also publishes the performed status
        /// unless it is NOT_DONE. ConnectionObtained calls it with null arguments to push the
        /// initial state once listeners are attached.
        /// </summary>
        private void config_ValueSet(object sender, PropertyChangedEventArgs e)
        {
            if (ClientConfigReadyUpdated != null && mClientConfigStatus != null)
            {
                ClientConfigReadyUpdated(mClientConfigStatus.paramValue);
            }
            if (mClientConfigStatus != null && mClientConfigStatus.paramValue == true)
            {
                if (ClientConfigPerformedUpdated != null && mPerformConfig != null && mPerformConfig.paramValue != (int)ConfigPerformedStatus.NOT_DONE)
                {
                    ClientConfigPerformedUpdated((ConfigPerformedStatus)mPerformConfig.paramValue);
                }
            }
        }
        /// <summary>
        /// Publishes every performed change, including NOT_DONE, unlike config_ValueSet which skips
        /// NOT_DONE.
        /// </summary>
        private void configPerformed_ValueSet(object sender, PropertyChangedEventArgs e)
        {
            if (ClientConfigPerformedUpdated != null && mPerformConfig != null)
            {
                ClientConfigPerformedUpdated((ConfigPerformedStatus)mPerformConfig.paramValue);
            }
        }

        public delegate void BoolEventHandler(bool value);
        /// <summary>
        /// A plain delegate field, so assigning replaces any earlier handler instead of adding one.
        /// </summary>
        public BoolEventHandler ClientConfigReadyUpdated;

        /// <summary>
        /// Integer values match what is stored in the CLIENT_CONFIG_PERFORMED parameter.
        /// </summary>
        public enum ConfigPerformedStatus
        {
            FAILED = -1,
            NOT_DONE = 0,
            DONE = 1
        }
        public delegate void ConfigStatusEventHandler(ConfigPerformedStatus value);
        public ConfigStatusEventHandler ClientConfigPerformedUpdated;

        /// <summary>
        /// False in the patient monitor and when the parameter could not be created, since
        /// ConnectionObtained then leaves it null.
        /// </summary>
        public bool IsConfigReady()
        {
            if (mClientConfigStatus != null)
            {
                return mClientConfigStatus.paramValue;
            }
            return false;
        }

        /// <summary>
        /// Treats a missing parameter as performed, the opposite default to IsConfigReady.
        /// </summary>
        public bool IsConfigPerformed()
        {
            return mPerformConfig == null || mPerformConfig.paramValue == (int)ConfigPerformedStatus.DONE;
        }

        /// <summary>
        /// Performed is reset to NOT_DONE before ready is set, so the ready listener sees NOT_DONE
        /// and raises no stale performed status. Needs mClientConfigStatus, which only exists
        /// outside the patient monitor after ConnectionObtained.
        /// </summary>
        public void SetConfigReady()
        {
           

                // video capture is a new config event. Therefore setting it to not done. This tells the watchdog that the client is new. 
           
                if (mPerformConfig != null)
                    mPerformConfig.paramValue = (int)ConfigPerformedStatus.NOT_DONE;
            
                mClientConfigStatus.paramValue = true;

        }


        /// <summary>
        /// Created only outside the patient monitor.
        /// </summary>
        private ParameterDocValue<string> mStopScenarioReason;

        /// <summary>
        /// Despite its name, carries the shutdown request strings written by RequestShutdown and
        /// read by onShutdownRequestChanged.
        /// </summary>
        private ParameterDocValue<string> mHostName;

        // do not rename this, because it will not use the patient or 3G id. 
       private ParameterDocValue<string> mIoTSharedContextGroups;  

        /// <summary>
        /// All parameter fields below are filled by ConnectionObtained; those created inside try
        /// blocks or only outside the patient monitor may stay null.
        /// </summary>
        private ParameterVariableInteger mClientTimeParameter;
        private ParameterDocEventBool mSessionSwitching;
        private ParameterDocValue<bool> mClientConfigStatus;
        private ParameterDocValue<int> mPerformConfig;
        internal ParameterDocValue<string> mCurrentMasterId;
        private ParameterDocValue<int> mSimulationId;
        private ParameterDocValue<int> mExecVersionParameter;
        internal ParameterDocValue<int> mManikin;
        private ParameterDocValue<int> mUseOnTheFly;
        private ParameterDocValue<int> mLicense;
        private ParameterDocEventBool mDebriefInfo;
        private ParameterDocValue<bool> mLinkboxStatus;
        private ParameterDocValue<string> mSessionLanguageOnServer;
        private ParameterDocEventBool mEndDebriefSwitch;
        private ParameterDocValue<string> mDebriefingStatus;
        private ParameterDocValue<int> mDebriefSystemConnected;
        private ParameterDocValue<string> mDebriefSystemName;
        private ParameterDocValue<string> mSelectedSimBoxGuid;
        private ParameterDocValue<bool> mOptionalIsWaitingForAnalysis;

        /// <summary>
        /// One serializer for SimViewStatus shared by all status updates, so it is built only once.
        /// </summary>
        private static XmlSerializer mSerializer = new XmlSerializer(typeof(SimViewStatus));

        /// <summary>
        /// In the designer and in normal applications the name is returned unchanged; the patient
        /// monitor appends its own suffix so it uses a separate parameter list.
        /// </summary>
        public static string GetApplicationParameterListName(String org)
        {
             if (System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return org;
            }

            if (isPatientMonitor())
            {
                return org + NetCommonLib.NetConst.PARMANAGELIB_App_PatientMonitor;
            }
            return org;
        }

        // Global costant used to make sure the code is using the same parameter list in all places
        public static string ParameterListName = SessionManager.GetApplicationParameterListName(ParameterListNames.SAPS_SESSION_PARAMETERS);


        /// <summary>
        /// When the connection has been obtained, setup the parameters
        /// </summary>
        public void ConnectionObtained(INetClient initializedNetClient)
        {         
            // isPM is cached here, though some later checks call isPatientMonitor again; both give
            // the same answer.
            ParameterMaker parmaker = ParameterMaker.sGet();
            bool isPM = isPatientMonitor();

            // A manikin type set locally before connecting is pushed to the server; with
            // ManikinNone the server value is kept and applied by onManikinIntChanged at the end
            // of this method.
            mManikin = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.MANIKIN_TYPE, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
            if (mManikin != null && ManikinType != Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.ManikinNone)
            {
                mManikin.paramValue = ManikinTypeManager.GetManikinIntFromType(ManikinType);
            }
            mManikin.AddValueListener(onManikinIntChanged);
            
            // Its presence is what the start methods test to decide whether ConnectionObtained has
            // run.
            mSessionSwitching = (ParameterDocEventBool)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, SessionParameterNames.SESSION_SWITCHING, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
            // Config parameters are created only outside the patient monitor; creation failures
            // are swallowed, leaving the field null, which IsConfigReady reads as false and
            // IsConfigPerformed as true.
            if (!isPatientMonitor())
            {
                try
                {
                    mClientConfigStatus = (ParameterDocValue<bool>)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, NetConst.Variables.CLIENT_CONFIG_READY, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
                    mClientConfigStatus.AddValueListener(config_ValueSet);
                }
                catch (Exception)
                {

                }

                try
                {
                    mPerformConfig = (ParameterDocValue<int>)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, NetConst.Variables.CLIENT_CONFIG_PERFORMED, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
                    mPerformConfig.AddValueListener(configPerformed_ValueSet);
                 
                }
                catch (Exception)
                {

                }
            }

            // Changes to the master id clear mBeingMasterClient and notify session state
            // listeners.
            mCurrentMasterId = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.CURRENT_MASTER_ID, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
            mCurrentMasterId.AddValueListener(onCurrentMasterIdChanged);
            // The CURRENT_SCENARIO parameter doubles as the on-the-fly flag; any change drops the
            // local IsOnTheFly override.
            mUseOnTheFly = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.CURRENT_SCENARIO, NetCommonLib.ParameterMakerType.PARCOMMON_APP);
            mUseOnTheFly.AddValueListener(onCurrentLasteRanScenarioChanged);
            // Mirrored as a variable parameter and read by getSimulationTime.
            mClientTimeParameter = (ParameterVariableInteger)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.SAVED_TIME, NetCommonLib.ParameterMakerType.PARCOMMON_VARIABLE);

            // The listener follows later changes; the current id is fetched once from the net
            // client right away.
            mSimulationId = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.CURRENT_SIM_ID, ParameterMakerType.PARCOMMON_APP);
            mSimulationId.AddValueListener(onCurrentSimulationIdChanged);
            mLastStartedSimulationId = getCurrentSimulationID();
            mExecVersionParameter = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.EXECUTER_VERSION, ParameterMakerType.PARCOMMON_APP);
            mLicense = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.GLOBAL_LICENSE, ParameterMakerType.PARCOMMON_APP);
            mLicense.AddValueListener(mLicense_ValueSet);
            // Debrief info changes notify session state listeners because ongoingSessionExist
            // depends on it.
            mDebriefInfo = (ParameterDocEventBool)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.DEBRIEF_INFO, ParameterMakerType.PARCOMMON_APP);
            mDebriefInfo.AddValueListener(new PropertyChangedEventHandler(onDebriefInfoChanged));
            

            // Language is optional; without the parameter the start methods skip writing it and
            // GetSessionLanguageOnServer cannot be used.
            try
            {
                mSessionLanguageOnServer = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.SESSION_LANGUAGE, ParameterMakerType.PARCOMMON_APP);
                mSessionLanguageOnServer.AddValueListener(new PropertyChangedEventHandler(onSessionLanguageChanged));
            }
            catch (Exception) { }

            // The linkbox, end-debrief, debriefing-status and stop-reason parameters exist only
            // outside the patient monitor.
            if (!isPM)
                mLinkboxStatus = (ParameterDocValue<bool>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.EXT_DEVICE, ParameterMakerType.PARCOMMON_APP);

            if (!isPM)
                mEndDebriefSwitch = (ParameterDocEventBool)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.END_DEBRIEF_SWITCH, ParameterMakerType.PARCOMMON_APP);

            if (!isPM)
            {
                mDebriefingStatus = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.DEBRIEFING_STATUS, ParameterMakerType.PARCOMMON_APP);
                mDebriefingStatus.AddValueListener(new PropertyChangedEventHandler(onDebriefingStateChanged));
                mStopScenarioReason = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.STOP_SCENARIO_REASON, ParameterMakerType.PARCOMMON_APP);
             
            }

            // One try covers three parameters: if HOST_NAME fails the other two are not attempted,
            // and if a later one fails the earlier ones stay set.
            try
            {
                mHostName = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.HOST_NAME, ParameterMakerType.PARCOMMON_APP);
                mDebriefSystemConnected = (ParameterDocValue<int>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.DEBRIEF_CONNECTED, ParameterMakerType.PARCOMMON_APP);
                mDebriefSystemName = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.DEBRIEF_SYSTEM, ParameterMakerType.PARCOMMON_APP);
            }
            catch (Exception)
            {

            }

            // Missing optional parameters are logged and left null; each getter that uses them
            // checks for null.
            try
            {
                mSelectedSimBoxGuid = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.SELECTED_SIMBOX,
                        ParameterMakerType.PARCOMMON_APP);
            }
            catch (Exception e)
            {
                Log.Error(e, SessionParameterNames.SELECTED_SIMBOX + " Parameter does not exist on server.");
            }

            try
            {
                mIoTSharedContextGroups = (ParameterDocValue<string>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.IO_T_SHARED_CONTEXT_GROUPS,
                        ParameterMakerType.PARCOMMON_APP);
                mIoTSharedContextGroups.AddValueListener(IoTSharedContextGroup_ValueSet);
            }
            catch (Exception e)
            {
                Log.Error(e, SessionParameterNames.IO_T_SHARED_CONTEXT_GROUPS+" Parameter does not exist on server.");
            }   

            try
            {
                // Absence is logged at info level only, and IsLinkboxReady then reports ready.
                mOptionalIsWaitingForAnalysis = (ParameterDocValue<bool>)parmaker.createServerMirrorParameter(ParameterListName, SessionParameterNames.OUTCOME_IN_PROGRESS,
                        ParameterMakerType.PARCOMMON_APP);
                mOptionalIsWaitingForAnalysis.AddValueListener(WaitingForAnalysis_ValueSet);
            }
            catch (Exception e)
            {
                Log.Info(string.Format("{0} Parameter does not exist on server.: {1}", SessionParameterNames.OUTCOME_IN_PROGRESS, e));
            }

            // The shutdown listener is attached only when the host name parameter exists.
            if (mHostName != null)
            {
                mHostName.AddValueListener(onShutdownRequestChanged);
            }
            
            // Applies the current server manikin type, creates the MasterManager instance, and
            // broadcasts the config state now that all listeners are wired.
            onManikinIntChanged(null, null);
            MasterManager.get();
            config_ValueSet(null, null);
        }

        /// <summary>
        /// Compares the lowercased full name of the entry assembly; when there is no entry assembly
        /// the empty fallback makes this false. Also used when ParameterListName is initialized.
        /// </summary>
        public static bool isPatientMonitor()
        {
            return (System.Reflection.Assembly.GetEntryAssembly()?.GetName().FullName ?? string.Empty).ToLower().Contains(NetConst.PATIENT_MONITOR_CONST);
        }

        /// <summary>
        /// A case-sensitive match on the entry assembly's full name, with no null fallback.
        /// </summary>
        public bool isInstructorApplication()
        {
            return System.Reflection.Assembly.GetEntryAssembly().GetName().FullName.Contains(SapsCommonResources.Constants.APPLICATION_INSTRUCTOR);
        }

        /// <summary>
        /// Ongoing means a non-empty master id while debrief info is false. Example: master id ""
        /// gives false; master id set and debrief info true also gives false.
        /// </summary>
        public bool ongoingSessionExist()
        {
            if(mCurrentMasterId == null || mCurrentMasterId.paramValue == null)
            {
                return false;
            }
            return mDebriefInfo.paramValue == false && mCurrentMasterId.paramValue.Length > 0;
        }

        /// <summary>
        /// Gets Session Language from the Server.
        /// </summary>
        /// <returns></returns>
        public string GetSessionLanguageOnServer()
        {
            // Returns the mirrored language name, which the start methods write and
            // onSessionLanguageChanged reads.
            return mSessionLanguageOnServer.paramValue;
        }
      

        /// <summary>
        /// True right after this client started a session, even before the server master id
        /// reflects it; otherwise the own master id must equal the server one.
        /// </summary>
        public bool isMasterClient()
        {
            return mBeingMasterClient || MasterManager.getOwnMasterId().Equals(mCurrentMasterId.paramValue);
        }

        /// <summary>
        /// Needs the executer version parameter created by ConnectionObtained.
        /// </summary>
        public int ExecuterVersion {
            get {
                return mExecVersionParameter.paramValue;
            }
        }

        /// <summary>
        /// Only the local flag, without the master id comparison done by isMasterClient.
        /// </summary>
        public bool isBecomingMasterClient()
        {
            return mBeingMasterClient;
        }

        /// <summary>
        /// Local override for IsOnTheFly; null means the server value decides.
        /// </summary>
        private bool? mEditingOnTheFly = default(bool?);
        private void onCurrentLasteRanScenarioChanged(object sender, EventArgs e)
        {
            // Any change of the CURRENT_SCENARIO parameter drops the override.
            mEditingOnTheFly = default;
        }

        /// <summary>
        /// The override wins when set; otherwise 1 or 101 count as on the fly. Example:
        /// startScenario with isOnTheFly true writes 101, read back as true; 0 reads as false.
        /// </summary>
        public bool IsOnTheFly {
            get
            {
                if (mEditingOnTheFly.HasValue)
                    return mEditingOnTheFly.Value;
                else
                    return mUseOnTheFly.paramValue == 1 ||
                        mUseOnTheFly.paramValue == 101;
            }
            set
            {
                this.mEditingOnTheFly = value;
            }
        }

        /// <summary>
        /// A healthy theme name starts with the scenario pack prefix followed by the theme marker
        /// and contains the healthy marker anywhere; null gives false.
        /// </summary>
        public bool IsAHealthyTheme(string name)
        {
            return name != null && name.StartsWith(FolderManager.SCENARIO_PACK_PREFIX + FolderManager.THEME_STR) && name.Contains(FolderManager.HEALTHY_STR);
        }

        /// <summary>
        /// Returns FailedToStart without side effects when the server connection is down, but
        /// throws if ConnectionObtained has not run.
        /// </summary>
        public SessionManager.ScenarioStartResult startScenario(string scenario, bool isOnTheFly)
        {
            // Cleared first so getLastStartedSimulationID reads 0 while the start is in progress.
            mLastStartedSimulationId = 0;
           
         

            if (mSessionSwitching == null)
            {
                throw new Exception("Session manager is in a bad state. Not able to start a scenario on the manikins if not connected to an instructor yet!");
            }

            if (NetClientManager.sGet().isServerConnectionOk() == false)
            {
                return ScenarioStartResult.FailedToStart;
            }

            // Signals the switch and prepares the net client before any files are uploaded.
            mSessionSwitching.TriggerEvent (null, null);
            NetClientManager.sGet().prepareForNewSession();

            // A bare file name is resolved against the local scenario directory.
            if (!Path.IsPathRooted(scenario))
            {
                scenario = Path.Combine(FolderManager.Get().GetLocalScenarioDirectory(null), scenario);
            }
           



            // Both paths are set here, so restartScenario and reloadScenario come back to this
            // file even after a later save-as.
            mActualScenarioLoadedPath = mNonExpandedScenarioLoadedPath = scenario;
            mUserActionsPath = FolderManager.NA;
            String rawScenarioName = Path.GetFileName(scenario);

            // The scenario is uploaded and copied locally before the start request; the boolean
            // results of both are not checked.
            UploadSessionToServer(scenario);
            // Create a copy of the scenario file for use after the session has ended.
            CreateCopyScenarioFilesOnClient(scenario);


            // SPEC_EMPTY is passed as the list of extra profile files, so only the running profile
            // and layouts are uploaded.
            copyTempPropFilesToServer(NetCommonLib.NetConst.Messages.SPEC_EMPTY);


            // Skipped when the optional language parameter is missing.
            if (mSessionLanguageOnServer != null)
                mSessionLanguageOnServer.paramValue = SapsCommonResources.SessionResources.Get().GetSessionLanguage().Name;


            // 101 marks an on-the-fly start and 0 a normal one; IsOnTheFly also accepts 1.
            mUseOnTheFly.paramValue = isOnTheFly ? 101 : 0;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The integer returned by the net client is cast straight to ScenarioStartResult, so
            // its values must match the enum.
            ScenarioStartResult res = (ScenarioStartResult)NetClientManager.sGet().startScenario(rawScenarioName, UserManager.get().localUserId, 
                                                                            ProfileManager.get().RunningProfile, MasterManager.getOwnMasterId());
            // On success the file is classed as theme or scenario by its extension, master status
            // is assumed, the start is reported, the new simulation id is read and the license is
            // pushed.
            if(res == ScenarioStartResult.Started)
            {
                var cur = scenario.EndsWith(SapsCommonResources.Constants.THEMEFILE_EXT, StringComparison.OrdinalIgnoreCase) ?
                            NetCommonLib.NetConst.Messages.SPEC_THEME :
                            NetCommonLib.NetConst.Messages.SPEC_SCENARIO;

                mBeingMasterClient = true;
                ReportSessionStarted(stopwatch, Path.GetFileName(rawScenarioName), cur);
                
                mLastStartedSimulationId = getCurrentSimulationID();
                setSessionLicense();
                return ScenarioStartResult.Started;
            }
            // Other results return as is; the paths and uploads above are not rolled back.
            return res;
        }

        /// <summary>
        /// Unlike startScenario this neither triggers the session switch nor reports a session
        /// start, and it does not change the non-expanded path used by restarts.
        /// </summary>
        public ScenarioStartResult switchTheme(string theme)
        {
            if (mSessionSwitching == null)
            {
                throw new Exception("Session manager is in a bad state. Not able to start a scenario on the manikins if not connected to an instructor yet!");
            }

            if (NetClientManager.sGet().isServerConnectionOk() == false)
            {
                return ScenarioStartResult.FailedToStart;
            }

            // Bare theme names are resolved against the local themes directory.
            if (!Path.IsPathRooted(theme))
            {
                theme = Path.Combine(FolderManager.Get().GetLocalThemesDirectory(null,true), theme);
            }

            String rawScenarioName = Path.GetFileName(theme);

            UploadSessionToServer(theme);
            // Create a copy of the scenario file for use after the session has ended.
            CreateCopyScenarioFilesOnClient(theme);
            
            mActualScenarioLoadedPath = theme;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            return (ScenarioStartResult)NetClientManager.sGet().switchTheme(rawScenarioName);
        }

        /// <summary>
        /// Restarts without any connection or mSessionSwitching check.
        /// </summary>
        public void restartScenario()
        {
            mLastStartedSimulationId = 0;


            // The current IsOnTheFly, including any local override, is captured before uploads and
            // written back as 101 or 0.
            bool mTemp = IsOnTheFly;
            copyTempPropFilesToServer(NetCommonLib.NetConst.Messages.SPEC_EMPTY);

            mUseOnTheFly.paramValue = mTemp ? 101 : 0;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            NetClientManager.sGet().restartScenario(UserManager.get().localUserId, MasterManager.getOwnMasterId());

            // Any path set by switchTheme or save-as is dropped in favour of the path from the
            // last startScenario or startPatient.
            mActualScenarioLoadedPath = mNonExpandedScenarioLoadedPath;

            var cur = mActualScenarioLoadedPath.EndsWith(SapsCommonResources.Constants.THEMEFILE_EXT, StringComparison.OrdinalIgnoreCase) ?
                                    NetCommonLib.NetConst.Messages.SPEC_THEME :
                                    NetCommonLib.NetConst.Messages.SPEC_SCENARIO;
            ReportSessionStarted(stopwatch, Path.GetFileName(mActualScenarioLoadedPath), cur);

            mLastStartedSimulationId = getCurrentSimulationID();
                     setSessionLicense();
           
        }

        /// <summary>
        /// Starts the last non-expanded path again with the current on-the-fly state; its result is
        /// discarded.
        /// </summary>
        public void reloadScenario()
        {
            startScenario(mNonExpandedScenarioLoadedPath, this.IsOnTheFly);
        }

        /// <summary>
        /// Records the path before uploading, then returns the upload result; the server path is
        /// derived from the local path.
        /// </summary>
        private bool UploadSessionToServer(string scenario)
        {
            mScenarioFilePath = scenario;
            string scenarioOnServerPath = FolderManager.Get().MakeRelativeServerPath(scenario);
            return NetClientManager.sGet().uploadFileAndWait(scenario, scenarioOnServerPath);
        }

        /// <summary>
        /// Copy the scenario file to a non temp location. This is used when a user wants to save a theme. If no copy is not present. We will not be able to retrieve the file.
        /// </summary>
        /// <param name="scenario"></param>
        /// <returns></returns>
        private bool CreateCopyScenarioFilesOnClient(string scenario)
        {
            // Derived by taking the directory of the current session folder and replacing every
            // occurrence of the session directory token with the temp directory token.
            string tempScenarioPath = Path.GetDirectoryName(FolderManager.Get().GetCurrentSessionFolder()).Replace(FolderManager.DESKTOP_SESSION_DIR,FolderManager.DESKTOP_TEMP_DIR);

            // This is session folder where scenario file will be copied too.
            //This allows communication between the client and the instructor. The executer can also use this location.
            string currentThemeSessionCopy = Path.Combine(tempScenarioPath, FolderManager.TEMP_SESSION_PATH);

            // Only IOException leads to false; other exceptions from directory creation or copying
            // propagate.
            try
            {
                if (!Directory.Exists(currentThemeSessionCopy))
                {
                    Directory.CreateDirectory(currentThemeSessionCopy);
                }

                String dest = Path.Combine(currentThemeSessionCopy, Path.GetFileName(scenario));
                // Overwrites any copy from an earlier session with the same file name.
                File.Copy(scenario, dest, true);

            }
            catch (IOException)
            {
                return false;
            }
           
           
            return true;
        }

        

        /// <summary>
        /// Does nothing unless the local profile directory exists. It then uploads the running
        /// profile if it has been saved, all layout files, and each semicolon-separated name found
        /// in the profile directory. Example: "a.prop;;b.prop" uploads a.prop and b.prop if
        /// present; missing files are skipped.
        /// </summary>
        private void copyTempPropFilesToServer(string reporterRolesList)
        {
            ProfileManager.get().GetDefaultProfile();
            String profileDir = FolderManager.Get().GetLocalProfileDirectory();
            if (Directory.Exists(profileDir))
            {
                String runningProfileWithPath = ProfileManager.get().RunningProfile;
                // loop proftile file - if file exists - move the file to server
                if (ProfileManager.get().FileExists(runningProfileWithPath) == true)
                {
                    // send the running profile over to the server. it has been saved previously
                    // when enter manually it has not been saved.
                    runningProfileWithPath = ProfileManager.get().RunningProfileWithPath;
                    string serverPath = FolderManager.Get().MakeRelativeServerPath(runningProfileWithPath);
                    NetClientManager.sGet().uploadFileAndWait(runningProfileWithPath, serverPath);
                }

                // copy layouts pfile
                copyLayoutsToServer(FolderManager.Get().GetLocalMonitorFileDirectory());
                // copy all the other props files in the list
                String[] listOfFiles = reporterRolesList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                String path;
                String serverFilePath;
                foreach (String name in listOfFiles)
                {
                    path = profileDir + Path.DirectorySeparatorChar + name;
                    if (File.Exists(path))
                    {
                        serverFilePath = FolderManager.Get().MakeRelativeServerPath(path);
                        NetClientManager.sGet().uploadFileAndWait(path, serverFilePath);
                    }
                }

            }
        }

        /// <summary>
        /// Uploads every .layout file in localDir; a missing directory makes Directory.GetFiles
        /// throw.
        /// </summary>
        public void copyLayoutsToServer(string localDir)
        {

            var localFiles = Directory.GetFiles(localDir, "*.layout");
            string serverFilePath;
            foreach (var file in localFiles)
            {
                serverFilePath = FolderManager.Get().MakeRelativeServerPath(file);
                NetClientManager.sGet().uploadFileAndWait(file, serverFilePath);
            }
        }

        /// <summary>
        /// Uploads profile and user action files, then returns Started once the start request is
        /// sent, without reading a result from the net client.
        /// </summary>
        public ScenarioStartResult startPatient(string patientId, string useractionFileName, string mergeProfileFileNames)
        {
            mLastStartedSimulationId = 0;

            if (mSessionSwitching == null)
            {
                throw new Exception("Session manager is in a bad state. Not able to start a scenario on the manikins if not connected to an instructor yet!");
            }

            if (NetClientManager.sGet().isServerConnectionOk() == false)
            {
                return ScenarioStartResult.FailedToStart;
            }

            mSessionSwitching.TriggerEvent(null, null);
            NetClientManager.sGet().prepareForNewSession();

            copyTempPropFilesToServer(mergeProfileFileNames);
            copyUserActionFileToServer(useractionFileName);
            // Language comes from the translator's specific locale here, while startScenario uses
            // the session resources language.
            if (mSessionLanguageOnServer != null)
                mSessionLanguageOnServer.paramValue = new CultureInfo(SapsCommonResources.Translator.SpecificLocale).Name;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            NetClientManager.sGet().startPatient(patientId, ProfileManager.get().RunningProfile, MasterManager.getOwnMasterId());
            
            // The patient id is stored before ReportSessionStarted so restartPatient reports the
            // same id.
            mPatientId = patientId;
            mBeingMasterClient = true;
            ReportSessionStarted(stopwatch, patientId, NetCommonLib.NetConst.Messages.SPEC_PATIENT);
            // Both paths become SPEC_EMPTY, so GetCurrentSessionFilePath reports no file for a
            // patient session.
            mActualScenarioLoadedPath = mNonExpandedScenarioLoadedPath = NetCommonLib.NetConst.Messages.SPEC_EMPTY;
            mLastStartedSimulationId = getCurrentSimulationID();
            setSessionLicense();
            return ScenarioStartResult.Started;
        }

        /// <summary>
        /// Like restartScenario it performs no connection or state checks and reports with the
        /// stored mPatientId.
        /// </summary>
        public void restartPatient()
        {
            mLastStartedSimulationId = 0;

            copyTempPropFilesToServer(NetCommonLib.NetConst.Messages.SPEC_EMPTY);

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            NetClientManager.sGet().restartPatient(MasterManager.getOwnMasterId());

            

            ReportSessionStarted(stopwatch, mPatientId, NetCommonLib.NetConst.Messages.SPEC_PATIENT);

            mLastStartedSimulationId = getCurrentSimulationID();
            setSessionLicense();
        }

        /// <summary>
        /// Registered only outside the patient monitor, where mDebriefingStatus exists.
        /// </summary>
        private void onDebriefingStateChanged(object sender, EventArgs e)
        {
            updateDebriefStatusFromString(mDebriefingStatus.paramValue);
        }


        /// <summary>
        /// Null or NA yields a null status that is still stored and published. Any exception, from
        /// parsing or from a handler, is swallowed; a parse failure keeps the previous status and
        /// raises nothing.
        /// </summary>
        public void updateDebriefStatusFromString(string status)
        {
            try
            {
                SimViewStatus stat = null;
                if (status != null && status != FolderManager.NA)
                {
                    stat = (SimViewStatus)mSerializer.Deserialize(new StringReader(status));
                }
                mLastDebriefingStatus = stat;

                if (DebriefingStatusUpdated != null)
                {
                    DebriefingStatusUpdated(stat);
                }
            }
            catch { }
        }

        /// <summary>
        /// The file name is relative to the user patients directory. The server path is made from
        /// the bare name, not the local path. mUserActionsPath changes only when the file exists.
        /// </summary>
        private void copyUserActionFileToServer(string mDetailsFileName)
        {
            String userPatientDir = FolderManager.Get().GetUserPatientsDirectory();
            String detailsFileWithPath = FolderManager.NA;
            if (File.Exists(userPatientDir + Path.DirectorySeparatorChar + mDetailsFileName))
            {
                detailsFileWithPath = mDetailsFileName;
            }

            if (detailsFileWithPath != FolderManager.NA)
            {
                string localFile = Path.Combine(userPatientDir, detailsFileWithPath);
                string serverDetailsFile = FolderManager.Get().MakeRelativeServerPath(detailsFileWithPath);

                // lets upload the file
                NetClientManager.sGet().uploadFileAndWait(localFile, serverDetailsFile);

                mUserActionsPath = localFile;
            }


            // The companion layout name replaces the extension. Example: "case1.xml" becomes
            // "case1.action.layout", uploaded only if it exists.
            string detailsLayoutFileName = Path.GetFileNameWithoutExtension(mDetailsFileName) + ".action.layout";
            String detailsLayoutFileWithPath = FolderManager.NA;
            if (File.Exists(userPatientDir + Path.DirectorySeparatorChar + detailsLayoutFileName))
            {
                detailsLayoutFileWithPath = detailsLayoutFileName;
            }
            if (detailsLayoutFileWithPath != FolderManager.NA)
            {
                string localFile = Path.Combine(userPatientDir, detailsLayoutFileWithPath);
                string serverDetailsFile = FolderManager.Get().MakeRelativeServerPath(detailsLayoutFileWithPath);

                // lets upload the file
                NetClientManager.sGet().uploadFileAndWait(localFile, serverDetailsFile);
            }
        }

        /// <summary>
        /// 0 when the saved time parameter was not created.
        /// </summary>
        public int getSimulationTime()
        {
            if (mClientTimeParameter != null)
            {
                return mClientTimeParameter.paramValue;
            }
            return 0;
        }

        /// <summary>
        /// Captures the current simulation time as the saved point.
        /// </summary>
        public void savingSession()
        {
            mSessionSavedTime = getSimulationTime();
        }

        public int getLastStartedSimulationID()
        {
            return mLastStartedSimulationId;
        }

        /// <summary>
        /// Keeps one level of undo. Example: saved at 120, then update at 300 gives backup 120 and
        /// saved 300; RevertToLastSessionSavedTime returns to 120, and a second revert stays at
        /// 120.
        /// </summary>
        public void UpdateSavedSessionTime()
        {
            mSessionSavedTimeBackUp = mSessionSavedTime;
            savingSession();
        }

        public void RevertToLastSessionSavedTime()
        {
            mSessionSavedTime = mSessionSavedTimeBackUp;
        }

        /// <summary>
        /// A zero id is returned unchanged but logged as a warning.
        /// </summary>
        public int getCurrentSimulationID()
        {
            int currentSimID = NetClientManager.sGet().getSimulationID();

            if (currentSimID == 0)
            {
                NetDataLib.ClientWarningManager.get().addDataToLocalLog(ClientResources.SimID_IS_ZERO);
            }


            return currentSimID;
        }

        /// <summary>
        /// Skipped in the patient monitor; a null feature list from the net client becomes an empty
        /// list before capabilities are set for the current manikin type.
        /// </summary>
        public void UpdateCapabilitiesDueToFeatureChange()
        {
            if (!(isPatientMonitor()))
            {
                string[] tempFeats = NetClientManager.sGet().GetSupportedHWFeatures();

                List<String> lstFeats;
                if(tempFeats != null) {
                    lstFeats = new List<string>(tempFeats);
                }else {
                    lstFeats = new List<string>();
                }

                ManikinCapabilitiesModel.get().SetAvailableFeatureGroups(lstFeats, ManikinType);
            }
        }

        /// <summary>
        /// Called when connecting to the simulator. This provides information that is used to determine which capabilities the manikin has.
        /// First The manikin is asked about it's capabilities - Then if there is no responce the rest of the capabilities. The default is to enable ALL possibles functions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onManikinIntChanged(object sender, EventArgs e)
        {
            
            // The server value replaces the local type directly, bypassing the ManikinType setter,
            // so nothing is written back to the server.
            mManikinType = ManikinTypeManager.GetManikinTypeFromInt(mManikin.paramValue);



            NetDataLib.ClientWarningManager.get().addDataToLocalLog(ClientResources.MANIKIN_TYPE + mManikinType.ToString());
            // Virtual manikins get every optional capability; physical ones get only the feature
            // groups the hardware reports.
            if (IsVirtualManikin)
            {
                ManikinCapabilitiesModel.get().SetAllOptionalsAvailable();
            }
            else
            {
                UpdateCapabilitiesDueToFeatureChange();
            }
            // inform that the manikin type has changed.  Needed to give the CPR capabilities on instructor launch no sim.
            FolderManager.Get().ManikinTypeChanged(mManikinType.ToString());
        }

        /// <summary>
        /// Clearing the flag makes isMasterClient fall back to comparing master ids.
        /// </summary>
        private void onCurrentMasterIdChanged(object sender, EventArgs e)
        {
            mBeingMasterClient = false;
            informSessionStateListeners();
        }

        private void onDebriefInfoChanged(object sender, EventArgs e)
        {
            informSessionStateListeners();
        }

        private void onSessionLanguageChanged(object sender, EventArgs e)
        {
            //Language given in spec format
            SapsCommonResources.SessionResources.Get().SetSessionLanguage(new CultureInfo(GetSessionLanguageOnServer()));
            //Setting Session Language to Folder Manager
            FolderManager.Get().SetSessionLanguage(new CultureInfo(GetSessionLanguageOnServer()).TwoLetterISOLanguageName);
        }

        /// <summary>
        /// A new simulation id means new state: edited states are forgotten, the id is adopted and
        /// the saved time resets to 0.
        /// </summary>
        private void onCurrentSimulationIdChanged(object sender, EventArgs e)
        {
            UnsavedEditedStates.Clear();
            mLastStartedSimulationId = mSimulationId.paramValue;
            // if loaded correcrlt this will be set
            mSessionSavedTime = 0;
        }

        /// <summary>
        /// Loades all the resources from the server, so they can be returned upon request
        /// </summary>
        public void loadScenarioResources()
        {
            // Scenario resources load only when the unpacked folder exists, while value units are
            // set on every call.
            string unpackedScenariDir = FolderManager.Get().GetUnpackedScenarioFolder();
            if (Directory.Exists(unpackedScenariDir))
              SapsCommonResources.SessionResources.Get().LoadScenarioResourcesFromDir(unpackedScenariDir);
            SapsCommonResources.SessionResources.Get().SetResponseValueUnits(ManikinCapabilitiesModel.get().GetResponseValueUnits());
            SapsCommonResources.SessionResources.Get().SetEventValueUnits(ManikinCapabilitiesHelperCsNet.EventLibraryManager.Get().GetEventValueUnits());
        }

        /// <summary>
        /// Asks the server for a scenario file built from the current states, downloads it, puts it
        /// into a copy of the loaded pack with refreshed vital signs, and lets the user pick a
        /// destination. Returns the saved path, or null on cancel, on failure, or when nothing was
        /// produced.
        /// </summary>
        public string saveCurrentThemeAs()
        {
            string path = null;
            try
            {
                // An empty server file name means nothing is saved and null is returned.
                String serverFile = NetClientManager.sGet().CreateScenarioFileFromCurrentStates();
                if (serverFile.Length > 0)
                {
                    string tempFolder = FolderManager.Get().GetSafeTempFolder();
                    String scenarioTempXML = Path.Combine(tempFolder, ClientResources.NEW_TMP_SCENARIO);
                    String scenarioTemplate = Path.Combine(tempFolder, ClientResources.TEMP_TEMPLATE);
                    if (NetClientManager.sGet().downloadFileAndWait(serverFile, scenarioTempXML))
                    {
                        // Computed before the length check; the new name is the loaded file's name
                        // with the theme extension in place of its own.
                        String newThemeTempCopy = Path.GetFileNameWithoutExtension(mActualScenarioLoadedPath) + SapsCommonResources.Constants.THEMEFILE_EXT;
                        if (mActualScenarioLoadedPath.Length > 0)
                        {
                            // Healthy theme names get the ClientResources.COPY prefix before being
                            // offered in the dialog.
                            if (IsAHealthyTheme(newThemeTempCopy))
                            {
                                newThemeTempCopy = ClientResources.COPY + newThemeTempCopy;
                            }
                            // Any leftover temp pack of the same name is deleted first, because
                            // File.Copy without overwrite would throw.
                            String tempPackOld = Path.Combine(tempFolder, newThemeTempCopy);
                            if (File.Exists(tempPackOld))
                            {
                                File.Delete(tempPackOld);
                            }
                            File.Copy(mActualScenarioLoadedPath, tempPackOld);

                            //RemoveUA.xml from the old pack and insert the new one.
                            zipManager manager = zipManager.get();
                            // The downloaded scenario XML replaces its entry in the temp pack.
                            manager.replaceFileInZip(tempPackOld, scenarioTempXML);

                            Zalrevel.ScenarioFileLib.ScenarioFile scenario = new Zalrevel.ScenarioFileLib.ScenarioFile();
							scenario.FromXmlFile(scenarioTempXML);

                            Zalrevel.ScenarioFileLib.ScenarioInfo info = new Zalrevel.ScenarioFileLib.ScenarioInfo();
							// The scenario info entry is extracted into the temp folder and then
							// read from scenarioTemplate, so the extracted file must land at that
							// path.
							manager.getFileFromZipArchive(tempPackOld, NetCommonLib.NetConst.Xml.SCENARIO_INFO, tempFolder, FolderManager.NA);
							info.FromXmlFile(scenarioTemplate);
							// Vital signs are rebuilt from the initial states of the new scenario
							// and may become null when none are found.
							info.VitalSigns = getInitialMRs(scenario);
							info.ToXmlFile(scenarioTemplate);
							manager.replaceFileInZip(tempPackOld, scenarioTemplate);

                            SaveFileDialog saveDialog = new SaveFileDialog();
                            saveDialog.InitialDirectory = FolderManager.Get().GetLocalThemesDirectory(Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnumToString(mManikinType), true);
                            saveDialog.Title = SapsLanguage.Translator.getString(SapsLanguage.Menu.SaveTheme);
                            saveDialog.Filter = SapsLanguage.Constants.THEME_FILE_FILTER;
                            saveDialog.FileName = newThemeTempCopy;
                            saveDialog.DefaultExt = SapsCommonResources.Constants.THEMEFILE_EXT;
                            // On OK the temp pack is copied over the chosen file, which becomes
                            // the current session file and clears the unsaved edits.
                            if (saveDialog.ShowDialog() == DialogResult.OK)
                            {
                                File.Copy(tempPackOld, saveDialog.FileName, true);
                                path = saveDialog.FileName;
                                UnsavedEditedStates.Clear();
                                mActualScenarioLoadedPath = saveDialog.FileName;
                            }
                            // The temp pack is removed whether or not the user saved.
                            File.Delete(tempPackOld);
                        }
                    }

                    // Cleanup failures are ignored so they cannot hide a successful save.
                    try
                    {
                        File.Delete(scenarioTempXML);
                        File.Delete(scenarioTemplate);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported and path keeps whatever value it had before the failure.
                NetDataLib.ClientWarningManager.get().reportException(ex, ClientResources.SAVE_THEME_EXCEPTION);
            }
            return path;
        }

        /// <summary>
        /// Returns clones of the heart rate, blood pressure, respiratory rate, SpO2, EtCO2 and BLS
        /// angle values from the first INITIAL_STATES element that has single value responses. The
        /// search stops at that element, so if it holds none of these ids the result is null.
        /// </summary>
        private Zalrevel.ScenarioFileLib.SingleValueResponsesType getInitialMRs(Zalrevel.ScenarioFileLib.ScenarioFile scenario)
        {
            if (scenario.EventViews == null)
                return null;

            foreach (Zalrevel.ScenarioFileLib.EventViewType evt in scenario.EventViews.EventViewCol)
                if (evt.Frames != null)
                    foreach (Zalrevel.ScenarioFileLib.ExecutionElementType execElm in evt.Frames.ExecutionElementCol)
                        if (execElm.StorageId == NetCommonLib.NetConst.Storage.INITIAL_STATES)
                            if (execElm.EntryResponse != null && execElm.EntryResponse.Responses != null && execElm.EntryResponse.Responses.SingleValueResponses != null)
                            {
                                Zalrevel.ScenarioFileLib.SingleValueResponsesType initSingleValues = execElm.EntryResponse.Responses.SingleValueResponses;
                                Zalrevel.ScenarioFileLib.SingleValueResponsesType saveResponses = new Zalrevel.ScenarioFileLib.SingleValueResponsesType();

                                foreach (Zalrevel.ScenarioFileLib.SingleValueResponseType sv in initSingleValues.SingleValueResponseCol)
                                    if (sv.Id == NetCommonLib.NetConst.SV.HR_RATE || sv.Id == NetCommonLib.NetConst.SV.BP_SYS ||
                                        sv.Id == NetCommonLib.NetConst.SV.BP_DIA || sv.Id == NetCommonLib.NetConst.SV.RESPIRATORY_RATE ||
                                        sv.Id == NetCommonLib.NetConst.SV.SPO2 || sv.Id == NetCommonLib.NetConst.SV.ETCO2 ||
                                        sv.Id == NetCommonLib.NetConst.SV.ANGLE_BLS)
                                        saveResponses.SingleValueResponseCol.Add((Zalrevel.ScenarioFileLib.SingleValueResponseType)sv.Clone());

                                if (saveResponses.SingleValueResponseCol.Count == 0)
                                    return null;

                                return saveResponses;
                            }

            return null;
        }

        /// <summary>
        /// Needs mEndDebriefSwitch, which exists only outside the patient monitor.
        /// </summary>
        public void ResetDebrief()
        {
            mEndDebriefSwitch.paramValue = true;
        }

        //Debriefsystem selected on instructor, SessionManager will then set new debriefsystem in accordance with choice
        public void DebriefSystemSelected(string type, string name, string ip, Version version, bool connected, Stopwatch watch)
        {
            // Stored locally only; a null version is recorded as NA.
            mDebriefConnected = connected;
            mDebriefSystem = name;
            mDebriefType = type;
            mDebriefVersion = version != null ? version.ToString() : FolderManager.NA;
            mDebriefHostName = ip;        

        }
        /// <summary>
        /// Null until the first session start.
        /// </summary>
        public String SessionRunID { get { return mSessionRunId; } }

        /// <summary>
        /// The run id comes from the debrief system's session parameter when a debrief system is in
        /// use without the SimCapture server, otherwise a fresh GUID; the device stopwatch restarts
        /// and this computer's identity is reported.
        /// </summary>
        private void ReportSessionStarted(Stopwatch stopwatch, String what, String filetype)
        {
            if (MasterManager.get().IsUsingDebriefSystem() && MasterManager.get().IsUsingSimCaptureServer == false)
            {
                mSessionRunId = MasterManager.get().avs2SessionID.paramValue;
            }
            else
            {
                mSessionRunId = Guid.NewGuid().ToString();
            }
            this.mCurrentStopStation = filetype;
            this.mCurrentLastRanScenario = what;
            mClientDeviceStopWatch = new Stopwatch();
            mClientDeviceStopWatch.Start();
            
            // Each hardware value is empty when its WMI query fails, so the report is always sent.
            NetClientManager.sGet().ReportInstructorDevice(
                this.mSessionRunId,
                NetDataLib.HostNameInfo.GetActualComputerName(),
                GetManufacturer(),
                GetModel(),
                GetSerialNr(),
                GetUUID()
                );
        }

        /// <summary>
        /// Only drops the device stopwatch; no server parameter is changed.
        /// </summary>
        public void ReportSessionEnded()
        {
            if (mClientDeviceStopWatch != null)
            {
                mClientDeviceStopWatch = null;
            }
        }
        
        /// <summary>
        /// Builds Protocol, IDENTITY, this computer's name and CMD_SEPARATOR, then PARAM_SEPARATOR,
        /// id and RESPONE_SEPARATOR per id, and finally CMD_NOT_COMPLETE. Example with ids A and B:
        /// ...PARAM_SEPARATOR A RESPONE_SEPARATOR PARAM_SEPARATOR B RESPONE_SEPARATOR
        /// CMD_NOT_COMPLETE.
        /// </summary>
        public void RequestShutdown(List<string> idList)
        {
            string stringValue = NetConst.V3G.Protocol;
            stringValue = stringValue + NetCommonLib.NetConst.Messages.IDENTITY + NetDataLib.HostNameInfo.GetActualComputerName() + NetCommonLib.NetConst.Messages.CMD_SEPARATOR;
            foreach (string id in idList)
            {
                stringValue = stringValue + NetCommonLib.NetConst.Messages.PARAM_SEPARATOR + id + NetCommonLib.NetConst.Messages.RESPONE_SEPARATOR;
            }
            stringValue += NetCommonLib.NetConst.Messages.CMD_NOT_COMPLETE;
            System.DateTime startDateTime;
            if (mHostName != null)
            {
                mHostName.paramValue = NetCommonLib.NetConst.Messages.SPEC_EMPTY;
                // double set - otherwise it will not trigger the event
                mHostName.paramValue = stringValue;

                // Polls every 100 ms while pumping window messages until the mirrored value equals
                // the request, giving up after 5 seconds; the caller is not told which happened.
                startDateTime = System.DateTime.Now;
                while (mHostName.paramValue != stringValue)
                {
                    
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if ((System.DateTime.Now - startDateTime).TotalSeconds >= 5)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// True while the lowercased host name value contains the protocol marker.
        /// </summary>
        public bool Has3GShutdownBeenRequested()
        {
            return mHostName != null && mHostName.paramValue != null && mHostName.paramValue.ToLower().Contains(NetConst.V3G.Protocol);
        }

        protected void onShutdownRequestChanged(object sender, EventArgs args)
        {

            // Requests containing this computer's own receiving marker are ignored; otherwise a
            // request addressed to clients shuts down a patient monitor, and one addressed to
            // instructors shuts down any other application, running the command without a window.
            if (mHostName != null && (String.IsNullOrEmpty(mHostName.paramValue) == false))
            {
                string computerName = NetDataLib.HostNameInfo.GetActualComputerName();
                if (!(mHostName.paramValue.ToLower().Contains(NetConst.V3G.ReceivingProtocol + computerName.ToLower() + NetCommonLib.NetConst.Messages.PARAM_SEPARATOR)))

                {
                    if ((mHostName.paramValue.ToLower().Contains(NetConst.V3G.Client) && isPatientMonitor()) ||
                        (mHostName.paramValue.ToLower().Contains(NetConst.V3G.Instructor) && isPatientMonitor() == false))
                    {
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NetConst.V3G.ShutDownCmd, NetConst.V3G.ShutDownArgumant)
                        { CreateNoWindow = true, UseShellExecute = false });
                    }
                }
            }
        }

        public string CurrentSimStoreGuid { 
            get
            {
                // Null when the parameter is missing. Values starting with the protocol marker are
                // looked up as a patient case and return that case's guid or null; any other value
                // is returned as is.
                if (mSelectedSimBoxGuid == null)
                {
                    return null;
                }
                String guid = mSelectedSimBoxGuid.paramValue;
                if (guid.StartsWith(NetConst.V3G.Protocol))
                {
                    PatientCaseInfo case1 = SimboxManager.GetPatientCase(guid);
                    if(case1 != null){
                        return case1.guid;
                    }
                }
                else
                {
                    return mSelectedSimBoxGuid.paramValue;
                }
                return null;
            } }

        protected string GetUUID()
        {
            // Reads UUID from the first Win32_ComputerSystemProduct instance of this computer; any
            // failure leaves the empty string.
            string uuid = string.Empty; //Return empty string if we don't get a UUID - some manikins are old and don't have this!
            try
            {
                ManagementObjectSearcher myManagementObjectSearcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystemProduct");

                foreach (ManagementObject mo in myManagementObjectSearcher.Get())
                {
                    uuid = mo["UUID"].ToString();
                    break;
                }
            }
            catch
            {
                //Nothing
            }
            return uuid;
        }


        protected String GetSerialNr()
        {
            string cpuInfo = string.Empty;
            try
            {
                // Uses the first processor's ProcessorId; a value containing SPEC_UNDEFINED is
                // replaced by NA, and failures leave the empty string.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");

                foreach (ManagementObject info in searcher.Get())
                {
                    cpuInfo = info.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                if (cpuInfo.Contains(NetCommonLib.NetConst.Messages.SPEC_UNDEFINED))
                {
                    cpuInfo = FolderManager.NA;
                }
            }
            catch
            {
                //Nothing here
            }
            return cpuInfo;
        }

        protected String GetManufacturer()
        {
            string name = string.Empty;
            try
            {
                // Vendor of the first Win32_ComputerSystemProduct instance, or empty on failure.
                ManagementObjectSearcher myManagementObjectSearcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystemProduct");

                foreach (ManagementObject mo in myManagementObjectSearcher.Get())
                {
                    name = mo["Vendor"].ToString();
                    break;
                }
            }
            catch
            {
                //Nothing
            }
            return name;
        }

        protected String GetModel()
        {
            string model = string.Empty;
            try
            {
                // Name property of the first Win32_ComputerSystemProduct instance, reported as the
                // model; empty on failure.
                ManagementObjectSearcher myManagementObjectSearcher =
                    new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystemProduct");

                foreach (ManagementObject mo in myManagementObjectSearcher.Get())
                {
                    model = mo["Name"].ToString();
                    break;
                }
            }
            catch
            {
                //Nothing
            }
            return model;
        }

        // NEW SIMBOX IoT


        private void IoTSharedContextGroup_ValueSet(object sender, EventArgs e)
        {
            // Empty or null server values raise no event; JSON errors are logged with the raw
            // value instead of propagating.
            try
            {
                if (String.IsNullOrEmpty(mIoTSharedContextGroups.paramValue) == false)
                {
                    Dictionary<string, string> dict = GetIoTSharedContextGroups();
                    
                    // only notify that things need to change.
                    if (IoTSharedContextGroupsChanged != null)
                        IoTSharedContextGroupsChanged(dict);
                }
            }
            catch (Exception ex) 
            {
                Log.Error(ex, "Exception in IoTSharedContextGroup_ValueSet: " + (mIoTSharedContextGroups == null || mIoTSharedContextGroups.paramValue == null ? FolderManager.NA : mIoTSharedContextGroups.paramValue));
            }
        }

        /**
         * Retrieve all key-value pairs
         */
        public Dictionary<string, string> GetIoTSharedContextGroups()
        {
            // A value shorter than two characters cannot hold a JSON object, so an empty map is
            // returned; anything longer is parsed as a string-to-string JSON map.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (mIoTSharedContextGroups == null || mIoTSharedContextGroups.paramValue.Length < 2)
            {
                //We don't have the right value
                return dict;
            }

            return JsonConvert.DeserializeObject<Dictionary<string, string>>(mIoTSharedContextGroups.paramValue);
        }

        /**
         * Sets and returns nonempty groups
         */ 
        public Dictionary<string, string> UpdateSharedContextGroups(Dictionary<string,string> map)
        {
            // Merges into the current server map: empty or null values are stored as the
            // Guid.Empty string rather than removed. Example: current {a:x}, update {a:"", b:y}
            // gives a mapped to Guid.Empty text and b to y.
            Dictionary<string, string> prev = GetIoTSharedContextGroups();
            foreach (var entry in map)
            {
                if (String.IsNullOrEmpty(entry.Value))
                {
                    prev[entry.Key] = Guid.Empty.ToString();
                }
                else
                {
                    prev[entry.Key] = entry.Value;
                }
            }
            SetIoTSharedContextGroup(prev);
            return prev;
        }

        /**
         * Used to set key-value pairs
         */
        private void SetIoTSharedContextGroup(Dictionary <string, string> iotDict)
        {
            // Writes the JSON when the parameter exists and raises the change event locally either
            // way, so local subscribers learn of the change without waiting for the server.
            if (mIoTSharedContextGroups != null)
                mIoTSharedContextGroups.paramValue = JsonConvert.SerializeObject(iotDict);

             // IoT SIMBOX
            if (IoTSharedContextGroupsChanged != null)
                IoTSharedContextGroupsChanged(iotDict);
        }

        /// <summary>
        /// Only logs the new value; IsLinkboxReady reads the parameter directly.
        /// </summary>
        private void WaitingForAnalysis_ValueSet(object sender, PropertyChangedEventArgs e)
        {
            Log.Info(string.Format("Waiting for analysis: {0}", mOptionalIsWaitingForAnalysis.paramValue));
        }

        public delegate void DebriefingStatusDelegate(SimViewStatus status);

        /// <summary>
        /// Values must match the integers returned by NetClientManager.startScenario and
        /// switchTheme, which are cast straight to this enum.
        /// </summary>
        public enum ScenarioStartResult
        {
            Started = 0,
            FailedToStart = 1,
            NotAllowedToStart = 2,
            RequiresHigherVersion = 3
        }

        /// <summary>
        /// Receives the result of ongoingSessionExist at the time of the change.
        /// </summary>
        public delegate void SessionStateHandler(bool sessionIsOngoing);
    }
}
