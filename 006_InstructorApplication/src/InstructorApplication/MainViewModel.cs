/*
 * Acts as the view model for the main instructor window. It mirrors shared parameter docs from the
 * simulation server, reacts to their changes, and turns menu, toolbar and messenger events into
 * session actions such as start, pause, restart, end, debrief and exit. The constructor registers
 * connection callbacks and parameter initialisers with StartupLib. SetupParameters later creates
 * the docs and attaches their listeners, and WindowLoaded finishes startup once reporter-role data
 * has arrived. Lifecycle changes pass through UpdateExecutionMode. Ending a session first collects
 * files through the debrief path, and an AutoResetEvent shared with DownloadDebriefFiles signals
 * when that collection is done.
 */
using Zalrevel.Events.Models;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;
using Zalrevel.ManikinCapabilitiesHelper;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using static Zalrevel.ScenarioFileLib.Enumerations;
using ElteNo;
using ElteNoPublic.Startup;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using ElteNoWPF;
using ElteNoWPF.InstructorInfo;
using ElteNoWPF.InputDialog;
using ElteNoWPF.WarningManager;
using ElteNoWPF.Manikin_PC_Status;
using CtgGUI;
using ElteNoWPF.SimStore2020SupportMaterial;
using ObsaVex;
using Lleap.Common.Abstractions;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases;
using LLEAP.ScenarioCloud;
using LLEAP.ScenarioCloud.API_Dataformat;
using Microsoft.Win32;
using NetClientLib;
using NetDataLib;
using NetParamLibCS;
using NetRpcLib.Wcf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;
using IKeyValue = NetParamLibCS.IKeyValue;

using ManikinNameEnum = Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum;
using ParticipantRoleEnum = Zalrevel.ManikinCapabilitiesLib.Enumerations.ParticipantRoleEnum;
using Timer = System.Timers.Timer;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using DialogResult = System.Windows.Forms.DialogResult;
using Form = System.Windows.Forms.Form;
using FormStartPosition = System.Windows.Forms.FormStartPosition;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Translator = SapsCommonResources.Translator;
using AssemblyInfo = SapsCommonResources.AssemblyInfo;
using AssemblyInfoEnum = SapsCommonResources.AssemblyInfoEnum;
using Zalrevel.Startup;
using Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler;
using ElteNoWPF.EventViews;
using System.Windows.Threading;
using ElteNoPublic.Wizard;
using System.Windows.Media;
using System.Windows.Documents;
using Zalrevel.Startup.Utils;
using System.Net.Http;
using ElteNoPublic;
using ObsaVex.Debriefing;
using UnifiedTools;
using ElteNoWPF.SpO2MonitorProbeSetupWzd;
using InstructorApplication.Dialogs;

namespace InstructorApplication
{
    internal partial class MainViewModel : Lleap.Ui.Base.Bases.PropertyChangedBase, ILayoutManagerParent
    {
        #region variables
        /// <summary>
        /// Set by Create. The static helpers AddTechnicalAlertDirect and GrowComponent reach the
        /// view model through this field, so Create must have succeeded before they are used.
        /// </summary>
        static MainViewModel instance = null;

        /// <summary>
        /// Name of the application parameter list in which SetupParameters creates every mirrored
        /// doc. It is computed once, when the class is first used.
        /// </summary>
        static string ParameterListName = SessionManager.GetApplicationParameterListName("CL");

        private readonly LleapSimulationEventHubHandlerService _lleapSimulationEventHubHandlerService;

        /// <summary>
        /// Stays true until the first ShowMainWindow call completes, so that first call never opens
        /// the start-or-edit window. The field is static, so all instances share it.
        /// </summary>
        static bool firstTime = true;
        /// <summary>
        /// StopSimulation sets this just before it clears the master id. The next
        /// SessionEndedByOthers call then sees the change as this client's own, resets the flag and
        /// does nothing else.
        /// </summary>
        static bool clearedMasterMyself = false;
        /// <summary>
        /// Guards the auscultation prompt. While a message box is open on its worker thread,
        /// further requests return at once instead of stacking dialogs.
        /// </summary>
        bool auscultationFocusRequestOpen = false;
        /// <summary>
        /// Set when a compressor change must be sent again on the next start. StartOrResume clears
        /// it after re-writing internalCompressorEnabled.
        /// </summary>
        bool CompressorChangeRequestPending = false;
        private string mLocalAddress = "";

        private PaneManager paneManager;
        private Misc.SimulationEventsHandler simEventsHandler = new Misc.SimulationEventsHandler();
        private InstructorInfo_VM instructorInfo;
        private InputDialog_VM inputDialog;
        private RFID_VM rfidVM;
        private FillPrimeFluidsWizardWindow primeFuildsWzrd;
        private SpO2MonitorProbeSetupWizardWindow setupSpO2;
        /// <summary>
        /// Stops the start-new-session window from opening more than once per debrief.
        /// DebriefStatusChanged clears it when the debrief doc returns to false.
        /// </summary>
        private bool haveShownStartNewSessionWindowAfterDebrief;
        private readonly Base.DebriefFileCollector debriefFileCollector = new Base.DebriefFileCollector();
        private INetClient _netClient;
        private ConfigStartOrEditViewModel configStartOrEditWindowControl;
        /// <summary>
        /// Simulation id saved when the connection drops. ConnectionRestored compares it with the
        /// server's current id to decide whether the same session is still running.
        /// </summary>
        private int lastSessionID;

        /// <summary>Type for menu items. Specifies the menu item text</summary>
        public class MenuItemViewModel
        {
            ///<summary>Menu item text</summary>
            public string Header { get; set; }

            ///<summary>For (data)binding purpose</summary>
            public ICommand Command { get; set; }

            /// <summary>Creates a menu item that calls the handler when clicked</summary>
            public MenuItemViewModel(string text, EventHandler handler)
            {
                // A null or empty text gives an empty header. UpdatePatientMonitorMenuItems adds
                // such blank entries right after each current-session item.
                Header = string.IsNullOrEmpty(text) ? "" : text;
                // Because of the null-conditional invoke, a null handler gives a command that does
                // nothing when executed.
                Command = new RelayCommand(o => handler?.Invoke(o, new EventArgs()));
            }
        }

        /// <summary>Patient monitor layouts shown in the default monitor menu</summary>
        public ObservableCollection<MenuItemViewModel> PMDefaultMenuItems { get; set; }

        /// <summary>Patient monitor layouts shown in the manual defibrillator menu</summary>
        public ObservableCollection<MenuItemViewModel> PMManualDefibMenuItems { get; set; }

        /// <summary>Patient monitor layouts shown in the AED menu</summary>
        public ObservableCollection<MenuItemViewModel> PMAEDMenuItems { get; set; }


        /// <summary>
        /// These Show properties let the view hide a submenu that has no entries. They are raised
        /// again after UpdatePatientMonitorMenuItems rebuilds the collections.
        /// </summary>
        public bool ShowPMDefaultMenuItems
        {
            get
            {
                return PMDefaultMenuItems != null && PMDefaultMenuItems.Count > 0;
            }
        }

        public bool ShowPMManualDefibMenuItems
        {
            get
            {
                return PMManualDefibMenuItems != null && PMManualDefibMenuItems.Count > 0;
            }
        }
        public bool ShowPMAEDMenuItems
        {
            get
            {
                return PMAEDMenuItems != null && PMAEDMenuItems.Count > 0;
            }
        }



        /// <summary>
        /// The fetal monitor menu appears only when SessionManager reports a pregnant manikin.
        /// </summary>
        public bool ShowPMEFMMenuItems => SessionManager.@get().ManikinIsPregnant;

        public bool ShowSimStore2020Menu
        {
            get { return true; }
        }
        public bool ShowLegacySimStoreMenu
        {
            get { return false; }
        }

        /// <summary>
        /// Each read creates a new command. It starts the patient monitor with the current
        /// connection arguments plus an EFM select option.
        /// </summary>
        public ICommand EFMPMCommand
        {
            get
            {
                return new RelayCommand(o => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " EFMMode:Select"));
            }
        }

        /// <summary>
        /// Mode names returned by GetSessionModeName. They are passed to PaneManager.SessionChanged
        /// and used as the first layout category, and the rqid value also changes which panes are
        /// chosen.
        /// </summary>
        private const string SESSIONMODE_NAME_SCENARIO = "scenario";
        private const string SESSIONMODE_NAME_MANUAL = "manual";
        private const string SESSIONMODE_NAME_RQID = "rqid";
        private const string SESSIONMODE_NAME_PATIENTCASE = "patientcase";
        private const string SESSIONMODE_NAME_HEALTHY = "healthy";
        /// <summary>
        /// Two spellings searched for, ignoring case, in the scenario name to detect rqid mode.
        /// Both "Adult RQI-D case" and "rqid test" match.
        /// </summary>
        private const string FILENAME_PART_RQID_1 = "RQI-D";
        private const string FILENAME_PART_RQID_2 = "RQID";

        #endregion

        #region doc-variable-connections
        // INITIAL AT STARTUP
        bool triggerShowDebrief = true;
        /// <summary>
        /// Holds layout XML sent by the server. Its change listener passes the text to
        /// LayoutManager.TryApplyGUILayout.
        /// </summary>
        ParameterDocValue<string> guiLayoutResponseAsXML;
        /// <summary>
        /// Written once in SetupParameters with the debug-info settings from the application
        /// config.
        /// </summary>
        ParameterDocValue<string> debriefDebugLogging;

        // EVENTS BOTH WAYS
        private ParameterDocEventBool pauseEvent = null;
        private ParameterDocEvent optionalFeaturesUpdated = null;
        /// <summary>
        /// Scenario executer mode as an integer. OnToggleScenarioExecuterMode flips it, and
        /// ScenarioExecuterEnabledText reads it.
        /// </summary>
        private ParameterDocValue<int> executerRunningMode = null;
        private ParameterDocEventBool debriefEvent = null;
        private ParameterDocEvent SAPS_debriefLaunch = null;
        /// <summary>
        /// When true, debrief file upload is suppressed. CollectSessionFiles, ExitWithoutSavingLog
        /// and OnGoToDebriefViewer write it, and DebriefStatusChanged checks it before showing
        /// progress.
        /// </summary>
        private ParameterDocValue<bool> disableDebriefUpload = null;
        /// <summary>
        /// Written false when the user asks for debriefing and true when a reload or restart must
        /// not launch it. OnStartSession sets it to the inverse of isAfterDebrief.
        /// </summary>
        private ParameterDocValue<bool> disableDebriefLaunch = null;
        /// <summary>
        /// Server-reported list of collected debrief files, passed unchanged to
        /// DebriefFileCollector.EndOfSessionCollect.
        /// </summary>
        private ParameterDocValue<string> collectedDebriefFiles = null;
        /// <summary>
        /// CollectSessionFiles creates it, DownloadDebriefFiles signals it, and the waiting thread
        /// sets it back to null. Null means no collection is waiting.
        /// </summary>
        private AutoResetEvent sessionFilesCollected = null;
        /// <summary>
        /// Id of the scenario asking to stop, or -1 for none. Any other value ends the session
        /// shortly afterwards through OnWantToStopChanged.
        /// </summary>
        private ParameterDocValue<int> wantToStopEvent = null;
        private ParameterDocEventBool startEvent = null;
        private ParameterDocEventBool startedByIADoc = null;
        /// <summary>
        /// UpdateApplicationTitle splits this text on '-' to build the scenario part of the window
        /// title.
        /// </summary>
        private ParameterDocValue<string> currentSessionDescriptor = null;

        // EVENTS FROM SERVER ONLY
        private ParameterDocEvent debriefFilesReady = null;
        /// <summary>
        /// The server sets it to 1 when an upload fails. OnDebriefFilesUploadFailed then publishes
        /// DebriefingFailed and writes 0 back, so the next failure is again a change.
        /// </summary>
        private ParameterDocValue<int> debriefFilesUploadFailed = null;
        /// <summary>
        /// A value of 1 makes TriggerDebrief publish DebriefingMissing instead of starting
        /// debriefing. Any other value published by the server leads to
        /// DebriefingConnectionRestored.
        /// </summary>
        private ParameterDocValue<int> debriefingSystem_MissingOrLost = null;
        private ParameterDocEvent requestAuscultationMute = null;
        private ParameterDocEvent docEventInitiateAuscultationMute = null;
        /// <summary>
        /// Holds a CompressorState member as an integer. CompressorStateChanged handles the
        /// Internal, External and NoCompressor values.
        /// </summary>
        private ParameterDocValue<int> compressorState = null;
        private ParameterDocEventBool internalCompressorEnabled = null;
        private ParameterDocEventBool RFIDEnabled = null;
        private ParameterDocEventBool powerSaveMode = null;
        /// <summary>
        /// Written false before every start in StartOrResume, and true in OnResetBloodCounter
        /// before it pauses the simulation.
        /// </summary>
        private ParameterDocValue<bool> overridePowerSaveMode = null;
        
        
        private ParameterDocValue<string> SAPS_ScenarioName = null;
        /// <summary>
        /// ReporterRoles_Changed compares this text with "NO" and "MAYBE" to decide whether the GUI
        /// is locked and whether it may be unlocked.
        /// </summary>
        private ParameterDocValue<string> SAPS_ManualParameterSettingAllowed = null;
        private ParameterDocEventBool linkboxConnected = null;
        private ParameterDocEventBool manikinConnected = null;
        /// <summary>
        /// A change to this doc only rebuilds the window title; the value itself is not read here.
        /// </summary>
        private ParameterDocValue<int> isOnTheFly = null;
        private ParameterDocEvent sessionReadyForStart = null;
        // Started times - ticked after each arrived animation frame
        private ParameterVariableInteger centiSeconds = null;
        private ParameterDocEvent resetBloodVolume = null;
        /// <summary>
        /// Accumulated blood loss. It is passed to the bleeding popup only when
        /// accumulatedBloodVolumeInitialized is true; otherwise the popup gets -1.
        /// </summary>
        private ParameterDocValue<int> accBloodLossDoc = null;
        private ParameterDocValue<bool> accumulatedBloodVolumeInitialized = null;

        private ParameterDocValue<string> patientGender = null;
        private ParameterVariableDouble patientAge = null;

        private ParameterDocValue<string> availableLanguages = null;
        /// <summary>
        /// Backing doc for IsManikinActiveInPause. Its change listener only raises that property
        /// again.
        /// </summary>
        private ParameterDocValue<bool> manikinHardwareActiveInPause = null;

        private ParameterDocValue<int> actualLayoutIndexDoc = null;
        /// <summary>
        /// Holds "-" until reporter roles are known. WindowLoaded waits on this value before
        /// finishing startup.
        /// </summary>
        private ParameterDocValue<string> availableReporterRolesDoc = null;

        /// <summary>
        /// Client rectangle last passed to OnResize, used to place the start-or-edit window.
        /// </summary>
        private int _clientLeft;
        private int _clientTop;
        private int _clientWidth;
        private int _clientHeight;

        // Used for blood spoilage preparation on-off
        private ParameterDocValue<bool> hasBleeding = null;
        /// <summary>
        /// Exposed as HasDrugEvent. A change also runs UpdateMenuItems through
        /// Available_3G_Features_Changed.
        /// </summary>
        private ParameterDocValue<bool> hasDrugEvent = null;

        // Used for Fluid on-off
        private ParameterDocValue<bool> hasFluids = null;
        // used to show the SpO2MonitorProbeSetup dialog
        private ParameterDocValue<string> hasSpO2MonitorProbeSetupChanged = null;
        /// <summary>
        /// Copy of the last probe configuration string received. The setup wizard reads the doc
        /// directly rather than this copy.
        /// </summary>
        string m_spo2SelectedProbeID = string.Empty;

        #endregion


        /// <summary>
        /// Set through SetIsPatientCaseMode during UpdateExecutionMode. It selects the title
        /// wording, session mode name, language handling and restart path.
        /// </summary>
        Boolean isPatientCaseMode = false;
        string applicationTitle = null;
        ElteNo.DisplayClientWarning clientWarningDlg = null;
        ElteNo.ConfigureClientWarning configClientWarningDlg = null;
        ElteNo.ClientWarningListForm clientWarningList = null;
        /// <summary>
        /// Created once in SetupParameters. OnChangeIVFilter and CheckIVFilter use it without a
        /// null check.
        /// </summary>
        ElteNo.FlowMeterFilterChange filterDialog = null;
        ElteNo.FlowMeterCalibrationWizard calDialog = null;
        ElteNo.BloodPressureCuffCalibrationWizard bpCuffCalDialog = null;
        /// <summary>
        /// Created on first use, or by PauseSimulationChanged at session start when Is3GRealManikin
        /// is true.
        /// </summary>
        ElteNo.StatisticsDialog statsDialog = null;

        /// <summary>Window title</summary>
        public string ApplicationTitle
        {
            get { return applicationTitle; }
        }

        /// <summary>
        /// Builds "scenario - manikin - mode - product", with the pause text in front while paused.
        /// Any exception is only traced and leaves the previous title, including the one thrown
        /// when currentSessionDescriptor is still null before SetupParameters has run.
        /// </summary>
        private void UpdateApplicationTitle()
        {
            try
            {
                var applicationName = AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.Product);

                var uiDescription = "";

                // Patient case wording wins over on-the-fly wording; if neither applies, scenario
                // wording is used.
                if (isPatientCaseMode)
                {
                    uiDescription = Translator.gettextTranslate("MainView_PatientCaseMode");
                }
                else if (SessionManager.@get().IsOnTheFly)
                {
                    uiDescription = Translator.gettextTranslate("MainView_ManualMode");
                }
                else
                {
                    uiDescription = Translator.gettextTranslate("MainView_ScenarioMode");
                }

                var simName = currentSessionDescriptor.paramValue.Split(new char[] { '-' });
                string scenarioName = null;

                // Example: "Cardiac - Arrest" gives two parts, each translated. "Cardiac" gives
                // one part. "A - B - C" gives three parts, and "Name - " has a blank second part;
                // both fall to the last branch, which shows the raw descriptor.
                if (simName.Length == 2 && simName[1].Trim().Length > 0)
                {
                    scenarioName = Translator.gettextTranslate(simName[0].Trim()) + " - " +
                        Translator.gettextTranslate(simName[1].Trim());
                    // In patient case mode, names and descriptions go through their own
                    // translators instead of the general one.
                    if (isPatientCaseMode)
                    { // In patientmode the session is named: name - description
                        scenarioName = Translator.patientNameTranslate(simName[0].Trim()) + " - " +
                            Translator.patientShortDescriptionTranslate(simName[1].Trim());
                    }
                }
                else if (simName.Length == 1)
                {
                    scenarioName = Translator.gettextTranslate(simName[0].Trim());
                }
                else
                {
                    scenarioName = currentSessionDescriptor.paramValue;
                }

                var manikinName = ManikinTypeManager.GetManikinDisplayName(SessionManager.@get().ManikinType);

                // Virtual manikins get the localized Virtual word in front of the display name.
                if (SessionManager.@get().IsVirtualManikin)
                {
                    manikinName = Properties.Resources.Virtual + " " + manikinName;
                }

                applicationTitle = string.Format("{0} - {1} - {2} - {3}",
                     scenarioName, manikinName, uiDescription, applicationName);

                // The pause prefix is added last so that it leads the whole title. SetPaused calls
                // this method after every pause change.
                if (IsPaused)
                {
                    applicationTitle = Properties.Resources.TitlePauseText + " - " + applicationTitle;
                }

                NotifyPropertyChanged(() => ApplicationTitle);
            }
            catch (Exception ex)
            {
                LogTrace("UpdateApplicationTitle: " + ex);
            }
        }

        /// <summary>
        /// This we need to create the MainViewModel, as soon as it is created through Create in ApplicationMain
        /// Otherwise some of the docVariable connections that the creation of MainViewModel uses
        /// could miss the initialValueUpdate that causes the ParameterDoc connection to be officially up
        /// </summary> 
        public static MainViewModel Create(string[] args, LleapSimulationEventHubHandlerService lleapSimulationEventHubHandlerService, Window window)
        {
            // Trying to see, if we can catch an exception and save a log file.
            try
            {
                // The static instance is assigned in the same expression, so static helpers can
                // use it as soon as construction finishes.
                return instance = new MainViewModel(lleapSimulationEventHubHandlerService, window);
            }
            catch (Exception e)
            {
                // Any construction failure, and its inner exception, is reported, and the process
                // then exits with code 1. Callers never receive a partly built view model.
                ClientWarningManager.@get().reportException(e);
                if (e.InnerException != null)
                {
                    ClientWarningManager.@get().reportException(e.InnerException);
                }
                Environment.Exit(1);
            }
            return null;
        }


        // Make sure window is not moved outside main working area
        static private void EnsureVisibleWindow()
        {
            // Bounds of the whole virtual desktop, covering all monitors.
            var allScreens = new Rect(SystemParameters.VirtualScreenLeft, SystemParameters.VirtualScreenTop,
                SystemParameters.VirtualScreenWidth, SystemParameters.VirtualScreenHeight);

            Properties.Settings settings = Properties.Settings.Default;

            // The saved geometry is reset when any of these checks fails. Example: a saved Width
            // of 250 is below 300, so the window moves to left 300, top 150 with size 1200 by 900.
            if (settings.Top < allScreens.Top || settings.Top > allScreens.Height ||
                settings.Left < allScreens.Left || settings.Left > allScreens.Width ||
                settings.Width < 300 || settings.Width > allScreens.Width ||
                settings.Height < 300 || settings.Height > allScreens.Height)
            {
                // The defaults are written only to the in-memory settings object; this method does
                // not call Save.
                settings.Top = 150;
                settings.Left = 300;
                settings.Width = 1200;
                settings.Height = 900;
            }
        }



        Window window = null;
        /// <summary>
        /// Steps run in a fixed order. Messenger subscriptions and translators are set up before
        /// any dialog is created, the warning forms are initialised before the StartupLib callbacks
        /// are registered, and PaneManager is created and set up before LayoutManager receives this
        /// view model.
        /// </summary>
        private MainViewModel(LleapSimulationEventHubHandlerService lleapSimulationEventHubHandlerService, Window window)
        {
            LiquidTechnologies.Runtime.XmlObjectBase.NoBanner = true;
            this.window = window;
            _lleapSimulationEventHubHandlerService = lleapSimulationEventHubHandlerService;

            // Messages published elsewhere in the UI reach this view model through these four
            // handlers.
            Messenger.Subscribe<EventEnum>(HandleEvent);
            Messenger.Subscribe<PauseResumeEnum>(HandlePauseResume);
            Messenger.Subscribe<StopQuitState>(HandleStopQuit);
            Messenger.Subscribe<AddCommentMessage>(AddCommentWithPresetMessage);

            applicationTitle = AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.Product);

            FolderManager.Init("Client_IA");
            Util.@get().init(Environment.UserName); // the local user that starts sessions (RTMUtil: called by the client program)

            // parentForm is the hidden WinForms owner for the dialogs created below, and it is
            // also stored as Util.MainForm.
            Translator.QueryAboutChangingSystemLocale(Translator.SpecificLocale, parentForm);
            EnsureVisibleWindow();

            ZalrevelTranslator zalrevelTranslator = new ZalrevelTranslator();
            zalrevelTranslator.addResourceManager(new ResourceManager("InstructorApplication.Resources.Translations.StringTranslations", Assembly.GetExecutingAssembly()));
            CultureConverter.ActiveTranslator = zalrevelTranslator;
            Util.MainForm = parentForm;

            clientWarningList = new ClientWarningListForm(parentForm, _lleapSimulationEventHubHandlerService);
            clientWarningList.Init();

            clientWarningDlg = new DisplayClientWarning(parentForm, _lleapSimulationEventHubHandlerService);
            clientWarningDlg.Init();

            try
            {
                // Reading any setting forces the user settings file to load. A broken
                // configuration therefore raises ConfigurationErrorsException here, and StartupLib
                // handles it before other settings are used.
                Properties.Settings.Default.RFIDEnabled.ToString();
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                StartupLib.HandleConfigurationErrorsException(e);
            }

            // Null when the key is missing from the application config.
            mLocalAddress = System.Configuration.ConfigurationManager.AppSettings["localAddress"];

            MediaTransferManager.@get(_lleapSimulationEventHubHandlerService).setOwner(parentForm);
            ReportManager.@get(_lleapSimulationEventHubHandlerService).setOwner(parentForm);
            // Clears earlier reconnect state, then registers three connection-established
            // callbacks and the parameter initialisers in the order shown, from SetupParameters
            // through AfterSetupParameters.
            StartupLib.ClearReconnect();
            StartupLib.AddConnectionEstablished(simEventsHandler.ConnectionObtained);
            StartupLib.AddConnectionEstablished(Util.@get().ConnectionObtained);
            StartupLib.AddConnectionEstablished(ConnectionObtained);
            StartupLib.AddParameterInitialiser(SetupParameters);
            StartupLib.AddParameterInitialiser(IntubationManager.@get().SetupParameters);
            StartupLib.AddParameterInitialiser(VentilationAndOxygenTherapyManager.@get().SetupParameters);
            StartupLib.AddParameterInitialiser(DrugManager.@get().SetupParameters);
            StartupLib.AddParameterInitialiser(ReportManager.@get().SetupParameters);
            StartupLib.AddParameterInitialiser(MediaTransferManager.@get().SetupParameters);
            StartupLib.AddParameterInitialiser(TrendHandlerControllerGUI.@get(_lleapSimulationEventHubHandlerService).SetupParameters);
            StartupLib.AddParameterInitialiser(CommonActionsManager.@get(_lleapSimulationEventHubHandlerService).SetupParameters);
            StartupLib.AddParameterInitialiser(AfterSetupParameters);

            WLan.configureWLAN();
            XRayManager.@get().initXML();

            instructorInfo = new InstructorInfo_VM();
            inputDialog = new InputDialog_VM(null);
            rfidVM = new RFID_VM();

            paneManager = new PaneManager(_lleapSimulationEventHubHandlerService);
            paneManager.PropertyChanged += paneManager_PropertyChanged;
            // The third argument is true for this first setup; ReloadPaneManagerAfterPluginReload
            // calls Setup again with false.
            paneManager.Setup(parentForm, window, true);

            layoutManager = new LayoutManager(this);

            // StartupLib receives CleanupOnKill as its cleanup callback.
            StartupLib.SetCleanupOnKillCallback(CleanupOnKill);
        }

        /// <summary>
        /// Connection-established callback. It keeps the client and lets PaneManager set up its
        /// warning manager.
        /// </summary>
        private void ConnectionObtained(INetClient netClient)
        {
            _netClient = netClient;
            paneManager.InitializeWarningManager();
        }

        /// <summary>
        /// Only IsEventViewVisible is forwarded; other PaneManager property changes are ignored
        /// here.
        /// </summary>
        private void paneManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsEventViewVisible")
            {
                NotifyPropertyChanged(() => IsEventViewVisible);
            }
        }

        /// <summary>
        /// True when the manikin has the replaceable head skin feature or is one of the four
        /// manikin types listed.
        /// </summary>
        public bool IsTripleCirculationPanesSupported()
        {
            return ManikinCapabilitiesModel.get().HasHwFeatureGroup(SimulatorFeaturesEnum.ReplaceableHeadSkin) ||
                SessionManager.@get().ManikinType == ManikinNameEnum.SimMom ||
                SessionManager.@get().ManikinType == ManikinNameEnum.SimBaby ||
                SessionManager.@get().ManikinType == ManikinNameEnum.BradOnly ||
                SessionManager.@get().ManikinType == ManikinNameEnum.SimNewB;
        }

        public bool IsEventViewVisible
        {
            get
            {
                return paneManager.IsEventViewVisible;
            }
        }

        ///<summary>
        /// Tell main window to close down
        /// </summary>
        public event Action RequestClose;

        /// <summary>
        /// Static entry point for adding a technical alert straight to the warning list. It does
        /// nothing when no view model has been created yet.
        /// </summary>
        public static void AddTechnicalAlertDirect(ClientWarningManager.WarningEventArgs obj)
        {
            if (instance != null)
            {
                instance.clientWarningList.AddItemDirect(obj);
            }
        }

        /// <summary>
        /// Rebuilds the panes after plugins are reconfigured. Loading the layout and setting plugin
        /// visibility are queued on the dispatcher, after the pane notifications. A plugin pane
        /// becomes visible when any selected name contains its ContentId, so "MyPluginView" selects
        /// a pane whose ContentId is "MyPlugin". If there is no dispatcher, nothing is queued.
        /// </summary>
        public void ReloadPaneManagerAfterPluginReload(List<string> selectedPaneList)
        {
            paneManager.Setup(parentForm, window, false);
            NotifyPropertyChanged(() => Panes);
            NotifyPropertyChanged(() => StandardPanes);
            NotifyPropertyChanged(() => PluginPanes);

            Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
            {
                layoutManager.LoadLastLayout();
                foreach (var pane in PluginPanes)
                {
                    if (selectedPaneList.Any(i => i.Contains((pane as PluginPane).ContentId)))
                        pane.IsVisible = true;

                    (pane as PluginPane).SetupParameters();
                }
            }));
        }

        /// <summary>
        /// One-shot listener added by WindowLoaded. The first change away from "-" removes the
        /// listener and completes startup through WindowLoadedEnd.
        /// </summary>
        private void onReporterRolesChanged(object sender, EventArgs args)
        {
            // Support for startup delay waiting for the right amount of docs.
            // Do not want to wait for ever.
            if (availableReporterRolesDoc.paramValue != "-")
            {
                availableReporterRolesDoc.RemoveValueListener(reporterRolesChangedEventHandler);
                ElteNoPublic.Tools.Log.Info("INFO!! Finished using a delay, waiting for docs at start!");
                WindowLoadedEnd();
            }
        }

        /// <summary>
        /// Kept in a field so that the same delegate instance can be removed in
        /// onReporterRolesChanged.
        /// </summary>
        protected PropertyChangedEventHandler reporterRolesChangedEventHandler;

        /// <summary>
        /// If reporter roles still hold the placeholder "-", finishing is deferred to
        /// onReporterRolesChanged; otherwise WindowLoadedEnd runs at once.
        /// availableReporterRolesDoc must already exist, so SetupParameters must have run before
        /// this.
        /// </summary>
        public void WindowLoaded()
        {
            ConfigureClientWarning.InitializeClientWarningManager();

            // Support for startup delay waiting for the right amount of docs.
            // Do not want to wait for ever.
            if (availableReporterRolesDoc.paramValue == "-")
            {
                reporterRolesChangedEventHandler = new PropertyChangedEventHandler(onReporterRolesChanged);
                availableReporterRolesDoc.AddValueListener(reporterRolesChangedEventHandler);
                ElteNoPublic.Tools.Log.Info("INFO!! Have to use a delay, waiting for docs at start!");
                return;
            }

            WindowLoadedEnd();
        }


        /// <summary>
        /// Runs the session-ready handling directly with null arguments, loads scenario resources,
        /// refreshes languages, then shows the main window.
        /// </summary>
        private void WindowLoadedEnd()
        {
            OnSessionReady(null, null);
            SessionManager.@get().loadScenarioResources();
            LanguageUpdated();

            instructorInfo.CheckForDisplayAtStart();
            ShowMainWindow();
        }

        /// <summary>
        /// Sets IsEnableSimStore2020SupportMaterial from whether the scenario file has support
        /// material. With no scenario path, the previous value stays.
        /// </summary>
        private void CheckForSupportMaterial()
        {
            var scenarioFilePath = SessionManager.@get().ScenarioFilePath;
            if (!string.IsNullOrEmpty(scenarioFilePath))
            {
                var vm = new SimStore2020SupportMaterial_ViewModel(scenarioFilePath);
                IsEnableSimStore2020SupportMaterial = vm.IsSupportMaterialAvailable();
            }
        }

        /// <summary>
        /// Registers AfterStartup, resets PaneManager, warnings and the session license, then runs
        /// StartupLib.Startup. Returns false if that fails; ClearOngoing runs only on success.
        /// </summary>
        public bool Startup(bool isAfterDebriefing = false, bool ignoredDebrief = false)
        {
            StartupLib.SetAfterStartupDelegate(AfterStartup);
            paneManager.SessionStarting();
            Global.StatusLib.ResetWarnings();
            LicenseLib.CheckAndSetSessionLicense();
            if (!StartupLib.Startup(isAfterDebriefing, ignoredDebrief))
            {
                return false;
            }
            StartupLib.ClearOngoing();
            return true;
        }

        /// <summary>
        /// When the birthing pane exists, its obstetrics view model gets a callback so that the
        /// ADM-active flag overrides that pane's visibility in the layout.
        /// </summary>
        private void SetupBirthing()
        {
            var obstetrics = GetObstetrics();
            if (obstetrics != null)
            {
                obstetrics.IsADMActiveChangedCallback = isActive => layoutManager.SetOverrideVisibility(GetBirtingPane(), isActive);
            }
        }

        /// <summary>
        /// Parameter initialiser registered by the constructor. It gives NetClientManager the
        /// LayoutManager callbacks and creates each mirrored doc with its listener. It then calls
        /// several change handlers directly, so the GUI shows the values present now instead of
        /// waiting for the next change. Finally it subscribes to MasterManager and SessionManager
        /// events.
        /// </summary>
        private void SetupParameters()
        {
            NetClientManager.sGet().SetModifyWindowPropertiesCallback(layoutManager.SetPaneProperties);
            NetClientManager.sGet().SetModifyWindowLayoutCallback(layoutManager.SetPanesLayout);
            SetupBirthing();

            ParameterMaker parameterMaker = ParameterMaker.sGet();

            // Docs fetched with a direct cast throw InvalidCastException on a type mismatch, while
            // those fetched with 'as' become null instead.
            pauseEvent = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "Pause Simulation", ParameterType.Doc);
            pauseEvent.AddValueListener(PauseSimulationChanged);
            optionalFeaturesUpdated = (ParameterDocEvent)parameterMaker.createServerMirrorParameter(ParameterListName, "optionalFeaturesUpdated", ParameterType.Doc);
            optionalFeaturesUpdated.AddEventListener(OptionalFeaturesUpdated);
            executerRunningMode = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "executerRunningMode", ParameterType.Doc);
            executerRunningMode.AddValueListener(ExecuterRunningModeChanged);
            debriefEvent = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "Go to Debriefing", ParameterType.Doc);
            debriefEvent.AddValueListener(DebriefStatusChanged);
            SAPS_debriefLaunch = (ParameterDocEvent)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefLaunch", ParameterType.Doc);
            disableDebriefUpload = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_DisableDebriefUpload", ParameterType.Doc);
            disableDebriefLaunch = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_DisableDebriefLaunch", ParameterType.Doc);
            collectedDebriefFiles = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_CollectedDebriefFiles", ParameterType.Doc);
            wantToStopEvent = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "IdOfScenarioWantingToStop", ParameterType.Doc);
            wantToStopEvent.AddValueListener(OnWantToStopChanged);
            startEvent = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "Start Simulation", ParameterType.Doc);
            startedByIADoc = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "Started By IA", ParameterType.Doc);
            currentSessionDescriptor = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "CurrentSessionDescriptor", ParameterType.Doc);
            currentSessionDescriptor.AddValueListener(CurrentSessionDescriptorChanged);
            debriefFilesReady = (ParameterDocEvent)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefFilesReady", ParameterType.Doc);
            debriefFilesReady.AddEventListener(OnDebriefFilesReady);
            debriefFilesUploadFailed = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefFilesUploadFailed", ParameterType.Doc);
            debriefFilesUploadFailed.AddValueListener(OnDebriefFilesUploadFailed);
            requestAuscultationMute = (ParameterDocEvent)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_RequestAuscultationMute", ParameterType.Doc);
            requestAuscultationMute.AddEventListener(onAuscultationMuteRequested);
            docEventInitiateAuscultationMute = (ParameterDocEvent)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_InitiateAuscultationMute", ParameterType.Doc);
            compressorState = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "compressorState", ParameterType.Doc);
            compressorState.AddValueListener(CompressorStateChanged);
            internalCompressorEnabled = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "internalCompressorEnabled", ParameterType.Doc);
            internalCompressorEnabled.AddValueListener(InternalCompressorEnabledChanged);
            RFIDEnabled = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "RFIDEnabled", ParameterType.Doc);
            RFIDEnabled.AddValueListener(RFIDEnabledChanged);
            powerSaveMode = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "powerSaveMode", ParameterType.Doc);
            powerSaveMode.AddValueListener(PowerSaveModeChanged);
            overridePowerSaveMode = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "overridePowerSaveMode", ParameterType.Doc);
            SAPS_ScenarioName = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_ScenarioName", ParameterType.Doc);
            SAPS_ManualParameterSettingAllowed = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_ManualParameterSettingAllowed", ParameterType.Doc);
            sessionReadyForStart = (ParameterDocEvent)ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "Session Ready For Start", ParameterType.Doc);
            sessionReadyForStart.AddEventListener(OnSessionReady);
            accBloodLossDoc = parameterMaker.createServerMirrorParameter(ParameterListName, "accumulatedBloodVolume", ParameterType.Doc) as ParameterDocValue<int>;
            resetBloodVolume = parameterMaker.createServerMirrorParameter(ParameterListName, "resetBloodVolume", ParameterType.Doc) as ParameterDocEvent;
            accumulatedBloodVolumeInitialized = parameterMaker.createServerMirrorParameter(ParameterListName, "accumulatedBloodVolumeInitialized", ParameterType.Doc) as ParameterDocValue<bool>;
            centiSeconds = parameterMaker.createServerMirrorParameter(ParameterListName, "centiSeconds", ParameterType.Variable) as ParameterVariableInteger;
            patientGender = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "patientSex", ParameterType.Doc);
            patientGender.AddValueListener(PatientGender_Changed);
            patientAge = parameterMaker.createServerMirrorParameter(ParameterListName, "patientAge", ParameterType.Variable) as ParameterVariableDouble;
            patientAge.AddValueListener(PatientAge_Changed);
            availableLanguages = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "SIM AvailableLanguages", ParameterType.Doc);
            availableLanguages.AddValueListener(AvailableLanguages_Changed);
            manikinHardwareActiveInPause = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "manikinHardwareActiveInPause", ParameterType.Doc);
            manikinHardwareActiveInPause.AddValueListener(manikinHardwareActiveInPause_Changed);
            linkboxConnected = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "MM linkboxConnected", ParameterType.Doc);
            linkboxConnected.AddValueListener(linkboxOrManikinConnected_Changed);
            manikinConnected = (ParameterDocEventBool)parameterMaker.createServerMirrorParameter(ParameterListName, "MM manikinConnected", ParameterType.Doc);
            manikinConnected.AddValueListener(linkboxOrManikinConnected_Changed);
            availableReporterRolesDoc = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "AvailableReporterRoles", ParameterType.Doc);
            guiLayoutResponseAsXML = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "guiLayoutResponseAsXML", ParameterType.Doc);
            guiLayoutResponseAsXML.AddValueListener(guiLayoutResponseAsXML_Changed);
            // Applies any layout XML that arrived before the listener was attached.
            guiLayoutResponseAsXML_Changed(null, null);
            hasBleeding = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "MM hasBleeding", ParameterType.Doc);
            hasBleeding.AddValueListener(Available_3G_Features_Changed);
            hasDrugEvent = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "MM hasDrugEvent", ParameterType.Doc);
            hasDrugEvent.AddValueListener(Available_3G_Features_Changed);
            hasSpO2MonitorProbeSetupChanged = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "spo2MonitorProbeSetup", ParameterType.Doc);
            hasSpO2MonitorProbeSetupChanged.AddValueListener(getSpO2SelctionProbeID_Changed);
            // Refreshes the menus once with the current feature values; RememberManikinType then
            // stores the manikin type in user settings.
            Available_3G_Features_Changed(this, null);
            RememberManikinType();

            try
            {
                debriefDebugLogging = (ParameterDocValue<string>)parameterMaker.createServerMirrorParameter(ParameterListName, "debriefDebugLogging", ParameterType.Doc);
                if (debriefDebugLogging != null)
                {
                    // Example: config values true and 500 give "use=true;max=500". A missing key
                    // leaves empty text after its '='.
                    debriefDebugLogging.paramValue = "use=" + System.Configuration.ConfigurationManager.AppSettings["addDebugInfoToDebrief"] +
                        ";max=" + System.Configuration.ConfigurationManager.AppSettings["addDebugFileSizeInDebrief"];
                }
            }
            catch (Exception ex)
            {
                Log.Info("Error setting up parameter debriefDebugLogging", ex);
            }

            debriefingSystem_MissingOrLost = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefingSystem_MissingOrLost", ParameterType.Doc);
            debriefingSystem_MissingOrLost.AddValueListener(OnDebriefingSystem_MissingOrLost);
            isOnTheFly = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "SAPS_IsOnTheFly", ParameterType.Doc);
            isOnTheFly.AddValueListener((o, e) => UpdateApplicationTitle());
            // Builds the title once now that the descriptor and on-the-fly docs exist.
            UpdateApplicationTitle();

            NetClientManager.sGet().SetTransferProgressCallback(TransferProgressChanged);

            try
            {
                // If this doc cannot be created, the error is logged and the doc stays null;
                // UpdatePatientMonitorMenuItems then skips the current-session entries.
                actualLayoutIndexDoc = (ParameterDocValue<int>)parameterMaker.createServerMirrorParameter(ParameterListName, "PM_actualLayoutIndex", ParameterType.Doc);
                actualLayoutIndexDoc.AddValueListener((o, e) => UpdatePatientMonitorMenuItems());
            }
            catch (Exception ex)
            {
                Log.Info("Error setting up parameter actualLayoutIndexDoc", ex);
            }

            try
            {
                // hasFluids is created only for manikins with the replaceable head skin feature.
                if (HasReplaceableHeadSkin)
                {
                    hasFluids = (ParameterDocValue<bool>)parameterMaker.createServerMirrorParameter(ParameterListName, "scenarioHasFluids", ParameterType.Doc);
                }
            }
            catch (Exception ex)
            {
                Log.Info("Error setting up parameter hasFluids", ex);
            }

            // The start-or-edit window reports its commands here. Each command goes through
            // HandleEvent like a menu command, and Closed tells the RFID view model the dialog
            // ended. In every case the process is then brought to the foreground.
            configStartOrEditWindowControl = new ConfigStartOrEditViewModel(command =>
            {
                switch (command)
                {
                    case ConfigStartOrEditViewModel.CommandEnum.TogglePaused:
                        HandleEvent(EventEnum.TogglePaused);
                        break;
                    case ConfigStartOrEditViewModel.CommandEnum.StartNewSession:
                        HandleEvent(EventEnum.StartNewSession);
                        break;
                    case ConfigStartOrEditViewModel.CommandEnum.RestartSession:
                        HandleEvent(EventEnum.RestartSession);
                        break;
                    case ConfigStartOrEditViewModel.CommandEnum.EditingBeforeStarting:
                        HandleEvent(EventEnum.EditingBeforeStarting);
                        break;
                    case ConfigStartOrEditViewModel.CommandEnum.Closed:
                        rfidVM.AckNack.AfterStartOrEditDialog();
                        break;
                }
                WindowHelper.ForceAppForeground(Process.GetCurrentProcess());
            }, paneManager.SoundControl);

            // Passes the current patient sex, patient age and optional features through their
            // handlers without waiting for a change.
            PatientGender_Changed(null, null);
            PatientAge_Changed(null, null);
            OptionalFeaturesUpdated(null, null);

            PerformanceManager.Instance.SetupParameters();
            instructorInfo.SetupParameters();
            inputDialog.SetupParameters();
            ((Base_VM)rfidVM).SetupParameters();
            Global.SetupParameters();

            // Created only once, even if SetupParameters runs again.
            if (filterDialog == null)
            {
                filterDialog = new ElteNo.FlowMeterFilterChange(_lleapSimulationEventHubHandlerService);
            }

            MasterManager.@get().SessionEndedByOthers += SessionEndedByOthers;
            MasterManager.@get().typeOfDebriefingSystem.AddValueListener(OnUseDebriefingChanged);
            MasterManager.@get().masterClientDoc.AddValueListener(OnMasterChanged);
            SessionManager.@get().ReporterRolesUpdated += ReporterRoles_Changed;
            SessionManager.@get().ClientConfigReadyUpdated += ClientConfigReadyChanged;
            // Applies the reporter roles and configuration state that SessionManager already
            // holds.
            ReporterRoles_Changed(SessionManager.@get().ReporterRolesUsed);
            ClientConfigReadyChanged(SessionManager.@get().IsConfigReady());
        }

        /// <summary>
        /// Sends the training-session-connected event on a thread-pool task without waiting for it,
        /// so parameter setup is not held up.
        /// </summary>
        private void AfterSetupParameters()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    simEventsHandler.SendTrainingSessionConnectedEventAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error sending event");
                }
            });
        }

        /// <summary>
        /// Finds the birthing pane by its fixed ContentId; returns null when the current pane set
        /// does not contain it.
        /// </summary>
        private PaneBase GetBirtingPane()
        {
            return Panes.FirstOrDefault(p => p.ContentId == "ObstetricsView");
        }

        private Obstetrics_VM GetObstetrics()
        {
            // Null when the pane is missing or is not an ObstetricsViewPane.
            return (GetBirtingPane() as ObstetricsViewPane)?.ViewModel;
        }

        /// <summary>
        /// Shown only on the master client, for a bleeding session with hasBleeding set and a
        /// non-pregnant manikin. The popup learns whether a scenario is running and gets the
        /// accumulated blood loss, or -1 when that value is not initialised. OK resets the blood
        /// volume on the server. A popup that is already visible is not shown again.
        /// </summary>
        private void ShowBleedingPreparationPopupIfNeeded()
        {
            if (IsMaster && NetClientManager.sGet().isBleedingSession() && hasBleeding.paramValue && !SessionManager.@get().ManikinIsPregnant)
            {
                var forSimulation = NetClientManager.sGet().getExecutionMode() == ExecutionMode.SCENARIO;
                var popup = ElteNo.BleedingPreparationPopUp.sGet(_lleapSimulationEventHubHandlerService);
                popup.init(forSimulation, accumulatedBloodVolumeInitialized.paramValue ? accBloodLossDoc.paramValue : -1);
                if (!popup.Visible)
                {
                    popup.ShowDialog(parentForm);
                    if (DialogResult.OK == popup.DialogResult)
                    {
                        resetBloodVolume.TriggerEvent(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the bleeding popup but for fluids. The feature check runs before hasFluids is
        /// read, so the null doc of a manikin without the head skin feature is never touched. OK
        /// opens the fill-and-prime wizard advanced by one step.
        /// </summary>
        private void ShowFluidsPreparationPopupIfNeeded()
        {
            if (IsMaster && HasReplaceableHeadSkin && hasFluids.paramValue)
            {
                var forSimulation = NetClientManager.sGet().getExecutionMode() == ExecutionMode.SCENARIO;
                var popup = ElteNo.FluidPreparationPopUp.sGet(_lleapSimulationEventHubHandlerService);
                popup.init(forSimulation);
                if (!popup.Visible)
                {
                    popup.ShowDialog(parentForm);
                    if (DialogResult.OK == popup.DialogResult)
                    {
                        OnFillPrimeFluidsSetup(true);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the user setting only when it actually changes, so repeated state updates do not
        /// rewrite the file.
        /// </summary>
        private void SaveInternalCompressorEnabled(bool enableInternal)
        {
            if (Properties.Settings.Default.InternalCompressorEnabled != enableInternal)
            {
                Properties.Settings.Default.InternalCompressorEnabled = enableInternal;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Copies the simulator's compressor state into settings. Internal sends the saved
        /// preference back to the simulator, External records the internal compressor as disabled,
        /// and NoCompressor records it as enabled and marks a pending change so StartOrResume sends
        /// it again. Other values are ignored.
        /// </summary>
        private void CompressorStateChanged(object sender, EventArgs args)
        {
            if (compressorState.paramValue == (int)CompressorState.Internal)
            {
                internalCompressorEnabled.paramValue = Properties.Settings.Default.InternalCompressorEnabled;
            }
            else if (compressorState.paramValue == (int)CompressorState.External)
            {
                SaveInternalCompressorEnabled(false);
            }
            else if (compressorState.paramValue == (int)CompressorState.NoCompressor)
            {
                SaveInternalCompressorEnabled(true);
                CompressorChangeRequestPending = true;
            }

        }

        /// <summary>
        /// Inverse of internalCompressorEnabled. Setting false while paused enables the internal
        /// compressor and marks the change pending for StartOrResume; any other change clears the
        /// pending flag. The choice is also saved to user settings.
        /// </summary>
        public bool IsTurnOffCompressor
        {
            get
            {
                return !internalCompressorEnabled.paramValue;
            }

            set
            {
                if (value == IsTurnOffCompressor)
                {
                    return;
                }

                internalCompressorEnabled.paramValue = !value;
                if (IsPaused && !value)
                {
                    CompressorChangeRequestPending = true;
                }
                else
                {
                    CompressorChangeRequestPending = false;
                }

                SaveInternalCompressorEnabled(!value);

                NotifyPropertyChanged(() => IsTurnOffCompressor);
            }
        }

        private void InternalCompressorEnabledChanged(object sender, EventArgs args)
        {
            NotifyPropertyChanged(() => IsTurnOffCompressor);
        }

        
        /// <summary>
        /// Persisted setting. The setter toggles the voice link only when its state differs from
        /// the requested value, so setting the same value twice does not toggle it back.
        /// </summary>
        public bool IsActivateSpeakToManikin
        {
            get { return Properties.Settings.Default.IsActivateSpeakToManikin; }

            set
            {
                Log.Info(string.Format("Setting {0}={1}", "IsActivateSpeakToManikin", value));

                if (Global.VcaLib.IsManikinSpeakOpen != value)
                {
                    Global.VcaLib.ToggleSpeak();
                }

                Properties.Settings.Default.IsActivateSpeakToManikin = value;
                Properties.Settings.Default.Save();

                NotifyPropertyChanged("IsActivateSpeakToManikin");
            }
        }

        /// <summary>
        /// The two manikin types in the switch keep a mute setting separate from all others. The
        /// getter and setter pick the same setting, and the setter also applies the mute and saves.
        /// </summary>
        public bool IsMuteManikinSounds
        {
            get
            {
                var manikinType = SessionManager.@get().ManikinType;
                switch (manikinType)
                {
                    case ManikinNameEnum.SimBaby:
                    case ManikinNameEnum.SimNewB:
                        return Properties.Settings.Default.IsMuteManikinSounds_ProblematicSims;
                    default:
                        return Properties.Settings.Default.IsMuteManikinSounds;
                }
            }

            set
            {
                var manikinType = SessionManager.@get().ManikinType;
                switch (manikinType)
                {
                    case ManikinNameEnum.SimBaby:
                    case ManikinNameEnum.SimNewB:
                        Properties.Settings.Default.IsMuteManikinSounds_ProblematicSims = value;
                        break;
                    default:
                        Properties.Settings.Default.IsMuteManikinSounds = value;
                        break;
                }
                Global.VcaLib.SetMuteManikin(value);
                Properties.Settings.Default.Save();

                NotifyPropertyChanged(() => IsMuteManikinSounds);
            }
        }
        
        private void LoadRFIDEnabled()
        {
            IsRFIDEnabled = Properties.Settings.Default.RFIDEnabled;
        }

        /// <summary>
        /// Keeps the user setting in step with the server's RFID flag, saving only when it differs,
        /// then raises IsRFIDEnabled.
        /// </summary>
        private void RFIDEnabledChanged(object sender, EventArgs args)
        {
            if (Properties.Settings.Default.RFIDEnabled != RFIDEnabled.paramValue)
            {
                Properties.Settings.Default.RFIDEnabled = RFIDEnabled.paramValue;
                Properties.Settings.Default.Save();
            }

            NotifyPropertyChanged(() => IsRFIDEnabled);
        }

        /// <summary>
        /// Writes go to the server doc. An equal value is ignored, so no redundant change is sent.
        /// </summary>
        public bool IsRFIDEnabled
        {
            get
            {
                return RFIDEnabled.paramValue;
            }

            set
            {
                if (RFIDEnabled.paramValue == value)
                {
                    return;
                }

                RFIDEnabled.paramValue = value;

                NotifyPropertyChanged(() => IsRFIDEnabled);
            }
        }

        private void PowerSaveModeChanged(object sender, EventArgs args)
        {
            NotifyPropertyChanged(() => IsPowerSaveMode);
        }

        /// <summary>
        /// Unlike IsRFIDEnabled, this setter writes and notifies even when the value is unchanged.
        /// </summary>
        public bool IsPowerSaveMode
        {
            get
            {
                return powerSaveMode.paramValue;
            }

            set
            {
                powerSaveMode.paramValue = value;

                NotifyPropertyChanged(() => IsPowerSaveMode);
            }
        }

        /// <summary>
        /// Empty text is ignored, so an unset doc leaves the patient's sex as it was.
        /// </summary>
        private void PatientGender_Changed(object sender, EventArgs args)
        {
            if (patientGender != null && patientGender.paramValue != "")
            {
                PatientManager.Get().Sex = PatientManager.GetSexFromString(patientGender.paramValue);
            }
        }

        /// <summary>
        /// Also called with null arguments from SetupParameters. The check covers an 'as' cast that
        /// produced null.
        /// </summary>
        private void PatientAge_Changed(object sender, EventArgs args)
        {
            if (patientAge != null)
            {
                PatientManager.Get().Age = patientAge.paramValue;
            }

        }

        /// <summary>
        /// Passes the manikin's hardware feature groups to PaneManager and raises StandardPanes so
        /// the view reads the filtered panes again.
        /// </summary>
        private void UpdateGUIFromCapabilities()
        {
            List<SimulatorFeaturesEnum> hwFeatureGroups = ManikinCapabilitiesModel.get().GetHwFeatureGroups();

            paneManager.UpdateGUIFromCapabilities(hwFeatureGroups);
            NotifyPropertyChanged(() => StandardPanes);
        }

        /// <summary>
        /// Capabilities are updated in SessionManager first, so the feature groups read afterwards
        /// already include the change. The start-or-edit window is updated as well when it exists.
        /// </summary>
        private void OptionalFeaturesUpdated(object sender, PropertyChangedEventArgs args)
        {
            // New set of optional features emitted from simulator. Update caps and propagate.
            SessionManager.@get().UpdateCapabilitiesDueToFeatureChange();
            List<SimulatorFeaturesEnum> hwFeatureGroups = ManikinCapabilitiesModel.get().GetHwFeatureGroups();

            paneManager.UpdateGUIDueToFeatureChange(hwFeatureGroups);
            configStartOrEditWindowControl?.UpdateGUIDueToFeatureChange(hwFeatureGroups);
            NotifyPropertyChanged(() => StandardPanes);
        }

        private void Available_3G_Features_Changed(object sender, EventArgs args)
        {
            UpdateMenuItems();
        }

        private void getSpO2SelctionProbeID_Changed(object sender, EventArgs args)
        {
            m_spo2SelectedProbeID = hasSpO2MonitorProbeSetupChanged.paramValue;
        }


        /// <summary>
        /// A null list changes nothing, and non-master clients show the main window. If any
        /// reporter role lacks instructor rights, the GUI is locked with no unlock. Otherwise "NO"
        /// locks with no unlock, "MAYBE" locks with unlock allowed, and any other value, or a
        /// missing doc, leaves the GUI unlocked and unlockable.
        /// </summary>
        private void ReporterRoles_Changed(List<uint> roles)
        {
            if (roles != null)
            {
                if (!IsMaster)
                {
                    ShowMainWindow();
                }

                if (SessionManager.@get().AnyReporterRoleUsed && !SessionManager.@get().AnyReporterRoleHasInstructorRights)
                {
                    Global.MainWindowLib.IsUnlockingGUIAllowed = false;
                    Global.MainWindowLib.IsGUILocked = true;
                }
                else
                {
                    Global.MainWindowLib.IsUnlockingGUIAllowed = false;
                    Global.MainWindowLib.IsGUILocked = (SAPS_ManualParameterSettingAllowed != null) && (SAPS_ManualParameterSettingAllowed.paramValue.Equals("NO") ||
                        SAPS_ManualParameterSettingAllowed.paramValue.Equals("MAYBE"));
                    Global.MainWindowLib.IsUnlockingGUIAllowed = SAPS_ManualParameterSettingAllowed == null || !SAPS_ManualParameterSettingAllowed.paramValue.Equals("NO");
                }
            }
        }

        /// <summary>
        /// Shows the main window when configuration completes, but only when called on the UI
        /// thread; calls from other threads are ignored.
        /// </summary>
        private void ClientConfigReadyChanged(bool configDone)
        {
            if (configDone && Application.Current.Dispatcher.CheckAccess())
            {
                ShowMainWindow();
            }
        }

        private void linkboxOrManikinConnected_Changed(object sender, EventArgs args)
        {
        }


        private void guiLayoutResponseAsXML_Changed(object sender, EventArgs args)
        {
            layoutManager.TryApplyGUILayout(guiLayoutResponseAsXML.paramValue);
        }

        /// <summary>
        /// Stores the manikin type as an integer in user settings, and saves only when it differs
        /// from the stored value.
        /// </summary>
        private void RememberManikinType()
        {
            UpdateMenuItems();

            int s = Properties.Settings.Default.VirtualManikinType;
            Properties.Settings.Default.VirtualManikinType = ManikinTypeManager.GetManikinIntFromType(SessionManager.@get().ManikinType);
            if (Properties.Settings.Default.VirtualManikinType != s)
            {
                Properties.Settings.Default.Save();
            }
        }

        private void UpdateDebriefingState(bool debriefingEnabled)
        {
            Global.StatusLib.DebriefingEnabled = debriefingEnabled;
        }

        /// <summary>
        /// Tool entries read from the registry by createCustomToolMenuItems. The collection is
        /// cleared and refilled in place.
        /// </summary>
        private ObservableCollection<FrameworkElement> _customMenuItems = new ObservableCollection<FrameworkElement>();
        public ObservableCollection<FrameworkElement> CustomMenuItems
        {
            get { return _customMenuItems; }
            set { _customMenuItems = value; }
        }

        /// <summary>
        /// Session informations are changed to patient mode - update widgets
        /// </summary>
        public bool IsPatientCaseMode
        {
            get { return isPatientCaseMode; }
        }

        /// <summary>
        /// Scenario mode means neither patient case nor on-the-fly. Theme mode depends on
        /// on-the-fly alone, so patient case and theme can both be true.
        /// </summary>
        public bool IsScenarioMode
        {
            get { return !isPatientCaseMode && !SessionManager.@get().IsOnTheFly; }
        }

        public bool IsThemeMode
        {
            get { return SessionManager.@get().IsOnTheFly; }
        }

        /// <summary>
        /// Session informations are changed to patient mode - update widgets
        /// </summary>
        private void SetIsPatientCaseMode(bool isPatientCaseMode)
        {
            // RFID auto mode follows patient case mode. PaneManager is told as well, the three
            // mode properties are raised again, and languages are recomputed because patient case
            // mode fixes the session language.
            if (rfidVM != null)
            {
                rfidVM.AutoMode = isPatientCaseMode;
            }
            this.isPatientCaseMode = isPatientCaseMode;

            paneManager.SetIsPatientCaseMode(isPatientCaseMode);

            NotifyPropertyChanged(() => IsPatientCaseMode);
            NotifyPropertyChanged(() => IsScenarioMode);
            NotifyPropertyChanged(() => IsThemeMode);

            AvailableLanguages_Changed(null, null);
        }

        /// <summary>
        /// Run after an execution mode update
        /// </summary>
        private void PerformCommonInitialization()
        {
            // Re-adds earlier jobs in NetClientManager. ConnectionRestored makes the same call
            // directly on reconnect.
            NetClientManager.sGet().addOldJobs();
        }

        /// <summary>
        /// Three-state close flag set by RaiseRequestClose. False skips the exit and unsaved-theme
        /// prompts in PerformClose; null or true lets them run. PerformClose resets it to null.
        /// </summary>
        bool? askSave = null;
        /// <summary>
        /// Hidden topmost WinForms form used as the owner for WinForms dialogs and popups. OnResize
        /// keeps its size and position matching the main window.
        /// </summary>
        Form parentForm = new Form() { TopMost = true, StartPosition = FormStartPosition.Manual };
        /// <summary>
        /// These cached flags are refreshed by UpdateMenuItems.
        /// </summary>
        bool isCalibrateBPAvailable = false;
        bool is3GRealManikin = false;
        bool isSimPadRealManikin = false;
        bool _isEnableSimStore2020SupportMaterial = true;

        public bool IsMaster { get { return SessionManager.@get().isMasterClient(); } }

        public bool IsUsingDebriefSystem { get { return MasterManager.@get().IsUsingDebriefSystem(); } }

        /// <summary>
        /// Reload is offered only to the master client and never in patient case mode; restart is
        /// offered to the master client only.
        /// </summary>
        public bool ShowReloadMenu { get { return !isPatientCaseMode && SessionManager.@get().isMasterClient(); } }

        public bool ShowRestartMenu { get { return SessionManager.@get().isMasterClient(); } }

        public bool IsDebug { get { return false; } }

        private bool isPaused = false;


        public bool IsPaused { get { return isPaused; } }

        // Called from backend when the session is stopped or paused.
        private void SetPaused(bool paused)
        {
            // Updates the shared pause flag, this field and PaneManager before notifying, then
            // rebuilds the title, which reads IsPaused.
            Global.MainWindowLib.IsPaused = paused;
            isPaused = paused;
            paneManager.SetPaused(paused);
            NotifyPropertyChanged(() => IsPaused);

            UpdateApplicationTitle();
        }

        /// <summary>
        /// Passes the disconnect state to PaneManager and always reports a lost link to the status
        /// manager, whatever value is passed.
        /// </summary>
        private void SetLinkboxDisconnected(bool linkboxDisconnected)
        {
            paneManager.SetLinkboxDisconnected(linkboxDisconnected);

            Manikin_PC_StatusManager.Instance.LostConnectionWithLinkboxOrManikin();
        }

        /// <summary>
        /// Pause returns false when the simulation is already paused or the pause doc does not
        /// exist yet; only then is a start or resume attempted.
        /// </summary>
        public void TogglePaused()
        {
            if (!Pause())
            {
                StartOrResume();
            }
        }

        /// <summary>
        /// Set by the EditingBeforeStarting event; the next StartOrResume reads and clears it.
        /// </summary>
        public bool EditingBeforeStarting { get; set; }

        /// <summary>
        /// Acts only while the pause doc reports paused. When there is no start-or-edit window, its
        /// lid check counts as closed.
        /// </summary>
        public void StartOrResume()
        {
            // If pause mode is on the lid is closed and the current tab is not deactivated
            // Trigger start simulation
            if (configStartOrEditWindowControl?.LidIsClosed == false || !SessionManager.@get().IsConfigReady())
            {
                return;
            }

            if ((pauseEvent != null) && pauseEvent.paramValue)
            {
                // Read and then cleared, so the healthy-theme question is asked only on the first
                // start after editing.
                var firstAttempt = EditingBeforeStarting;
                EditingBeforeStarting = false;

                // Asked only in theme mode for a healthy theme, and skipped when an earlier "do
                // not show again" disabled the dialog. The first button saves the theme. The
                // choice is sent as a user-interaction event, with a suffix when "do not show
                // again" was ticked.
                if (firstAttempt && IsThemeMode && SessionManager.@get().IsAHealthyTheme(SAPS_ScenarioName.paramValue))
                {
                    ICustomMessageDialog dialog = CustomMessageDialog.Create("AskSaveHealthy", true);
                    if (!dialog.IsDisabled)
                    {
                        dialog.SetupButtons(
                          Translator.gettextTranslate("SaveAsNewTheme"),
                          Translator.gettextTranslate("HintForSavingEditedHealthy"),
                          Translator.gettextTranslate("SaveAsNewThemeYesButton"),
                          Translator.gettextTranslate("SaveAsNewThemeYesButtonTooltip"),
                          Translator.gettextTranslate("SaveAsNewThemeNoButton"),
                          Translator.gettextTranslate("SaveAsNewThemeNoButtonTooltip"),
                           "", "", "", "");

                        dialog.ShowDialog();


                        if(dialog.DialogResult == CustomDialogResult.First)
                        {
                            paneManager.SaveTheme();
                        }

                        var interaction = new Zalrevel.Events.Models.UserInteraction();
                        interaction.PageContext = "AskAboutSavingEditedHealthyPatient";
                        interaction.TransitionData = new Zalrevel.Events.Models.Common.UserInteractionTransitionData()
                        {
                            InteractionType = Zalrevel.Events.Models.Enums.InteractionType.ButtonClick,
                            Value = (dialog.DialogResult == CustomDialogResult.First ? "SaveTheme" : "NotSaveTheme")
                        };
                        if (dialog.LastChoice != null)
                        {
                            interaction.TransitionData.Value += "_DoNotShowAgain";
                        }
                        LleapEventHubHandlerService.Instance().SendUserInteractionEventAsync(interaction);

                    }
                }

                // The power-save override is cleared before the start event, and the doc marking a
                // start from this application is set after it.
                overridePowerSaveMode.paramValue = false;
                startEvent.TriggerEvent(null, null);
                startedByIADoc.paramValue = true;

                if (CompressorChangeRequestPending) // If modification needs to be sent to simulator
                {
                    // Writing false and then true changes the value twice, so the enabled state is
                    // sent again even though it ends where it began. When the internal compressor
                    // is off, the pending flag stays set.
                    if (internalCompressorEnabled.paramValue)
                    {
                        internalCompressorEnabled.paramValue = false;
                        internalCompressorEnabled.paramValue = true;
                        CompressorChangeRequestPending = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if pause.
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            // Triggers a pause only while running. A true result tells callers that a pause was
            // requested.
            if ((pauseEvent != null) && (!pauseEvent.paramValue))
            {
                pauseEvent.TriggerEvent(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes the warning list and the editors that belong to the old session.
        /// </summary>
        private void CloseWindowsForNewSession()
        {
            clientWarningList?.Hide();
            CtgGUI.Ctg.CtgInstructorMonitor_VM.CloseEFMEditor();
            GetObstetrics()?.CloseBirthSetupEditor();
        }
        /// <summary>
        /// Closes session windows, reports the session end, shows any compressor leakage alarm and
        /// runs the IV filter check before the modal end-session dialog.
        /// </summary>
        private void OnEndSession()
        {
            CloseWindowsForNewSession();
            SessionManager.@get().ReportSessionEnded();
            CheckCompressorLeakageWarning();
            CheckIVFilter();
            new EndSessionDialog(_lleapSimulationEventHubHandlerService).ShowDialog();
        }

        /// <summary>
        /// One wizard instance is reused, but its calibration restarts on every open.
        /// </summary>
        private void OnCalibrateIVFlow()
        {
            if (calDialog == null)
            {
                calDialog = new ElteNo.FlowMeterCalibrationWizard(_lleapSimulationEventHubHandlerService);
            }
            calDialog.InitCalibration();
            calDialog.ShowDialog();
        }
        private void OnChangeIVFilter()
        {
            filterDialog.ChangeIVFilter();
        }

        private void CheckCompressorLeakageWarning()
        {
            paneManager.GetWarningManager().ShowCompressorLeakageAlarmIfTriggered();
        }

        private void CheckIVFilter()
        {
            filterDialog.CheckIVFilter();
        }

        /// <summary>
        /// Statistics need a running session, so while paused the user only gets a message.
        /// </summary>
        private void CheckStatistics()
        {
            if (IsPaused)
            {
                MessageBox.Show(CultureConverter.translate("Manikin statistics cannot be retrieved while in pause mode, please start/resume the session and try again."));
                return;
            }

            if (statsDialog == null)
            {
                statsDialog = new ElteNo.StatisticsDialog(_lleapSimulationEventHubHandlerService);
            }
            statsDialog.Show();
        }

        /// <summary>
        /// Triggers the pause directly. Unlike Pause, this does not check the current state first.
        /// </summary>
        private void OnResetBloodCounter()
        {
            overridePowerSaveMode.paramValue = true;
            pauseEvent.TriggerEvent(null, null);
            resetBloodVolume.TriggerEvent(this, null);
            LogTrace("Blood Counter is reset");
        }

        private void OnCalibrateBP()
        {
            if (bpCuffCalDialog == null)
            {
                bpCuffCalDialog = new ElteNo.BloodPressureCuffCalibrationWizard(_lleapSimulationEventHubHandlerService);
            }
            bpCuffCalDialog.InitCalibration();
            bpCuffCalDialog.ShowDialog();
        }

        /// <summary>
        /// Creates a new wizard each time, and only for head-skin manikins. isIncremented starts it
        /// one step further, as after the fluids popup.
        /// </summary>
        private void OnFillPrimeFluidsSetup(bool isIncremented = false)
        {
            if (HasReplaceableHeadSkin)
            {
                primeFuildsWzrd = new FillPrimeFluidsWizardWindow();
                if (isIncremented)
                    primeFuildsWzrd.IncrementIndex();
                primeFuildsWzrd.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the probe setup wizard only when the manikin supports a left or right SpO2 sensor
        /// on the platform given. The wizard starts from the current doc value and writes its
        /// result back through SetupSpO2MonitorProbe.
        /// </summary>
        private void OnSpO2MonitorProbeSetup()
        {
            ManikinNameEnum manikinType = SessionManager.@get().ManikinType;
            var manikinCapabilities = ManikinCapabilitiesModel.get();

            bool hasSpO2LeftOrRightSensor =
                manikinCapabilities.IsSensorCompatible("Zalrevel.Sensor.SpO2 left side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.HscBleClient, manikinType) ||
                manikinCapabilities.IsSensorCompatible("Zalrevel.Sensor.SpO2 right side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.HscBleClient, manikinType);
            if (hasSpO2LeftOrRightSensor)
            {
                setupSpO2 = new SpO2MonitorProbeSetupWizardWindow();
                var mvm = (setupSpO2.DataContext as SpO2MonitorProbeSetupWizardViewModel);
                mvm.onSpO2MonitorProbeSetup += SetupSpO2MonitorProbe;
                mvm.SpO2MonitorProbeSetupIndex(hasSpO2MonitorProbeSetupChanged.paramValue);
                setupSpO2.ShowDialog();
            }
        }

        private void SetupSpO2MonitorProbe(string configData)
        {
            hasSpO2MonitorProbeSetupChanged.paramValue = configData;
        }

        #region events triggered via indicator and functional buttons

        /// <summary>
        /// Only the master client is asked. The question runs on a new thread, so the doc event
        /// handler returns at once.
        /// </summary>
        private void onAuscultationMuteRequested(object sender, PropertyChangedEventArgs args)
        {
            if (IsMaster)
            {
                Thread thread = new Thread(requestAuscultationMuteFromUserDelegate);
                thread.Start();
            }
        }

        /// <summary>
        /// Returns if a prompt is already open. A Yes answer triggers the doc that starts
        /// auscultation focus.
        /// </summary>
        private void requestAuscultationMuteFromUserDelegate()
        {
            if (auscultationFocusRequestOpen)
            {
                return;
            }

            auscultationFocusRequestOpen = true;
            if (MessageBox.Show(CultureConverter.translate("DoYouWantToInitiateAuscultationFocus"),
                CultureConverter.translate("Request"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                docEventInitiateAuscultationMute.TriggerEvent(null, null);
            }
            auscultationFocusRequestOpen = false;
        }

        /// <summary>
        /// isAfterDebrief skips the unsaved-theme prompt and leaves debrief launch allowed;
        /// otherwise launch is disabled. After the exit confirmation, session files are collected
        /// and the callback does the rest: it saves the layout and picks a debriefing system. It
        /// then restarts through StartupLib when the server connection is fine, or otherwise
        /// reselects the execution mode locally.
        /// </summary>
        private void OnStartSession(EventEnum? ev = null, bool isAfterDebrief = false, Debriefing overrideDebriefSystem = null)
        {
            CloseWindowsForNewSession();
            disableDebriefLaunch.paramValue = !isAfterDebrief;

            if (ExitWithoutSavingLog(ev))
            {
                if (isAfterDebrief || ContinueWithoutSavingTheme(ev))
                {
                    SessionManager.@get().SetStopScenarioReason("StartSession");
                    CollectSessionFiles(false, () =>
                    {
                        layoutManager.SaveLastLayout();

                        var ignoredDebrief = false;
                        // When the session changed, debriefing is enabled and this is the only
                        // instructor client, startup is treated as following a debrief that was
                        // ignored.
                        if (StartupLib.IsSessionChanged && StartupLib.DebriefingEnabled && IsLastIAConnected())
                        {
                            isAfterDebrief = true;
                            ignoredDebrief = true;
                        }

                        // With no debriefing available and no override, the system is chosen
                        // again; an override from the caller is selected directly.
                        if (!Global.StatusLib.DebriefingAvailable && overrideDebriefSystem == null)
                        {
                            StartupLib.ReselectDebriefingSystem();
                        }
                        else if (overrideDebriefSystem != null)
                        {
                            StartupLib.SelectDebriefSystem(overrideDebriefSystem, false);
                        }

                        if (NetClientManager.sGet().isServerConnectionOk())
                        {
                            // A failed startup while the debrief doc is still true shuts the
                            // application down with exit code 1.
                            if (!Startup(isAfterDebrief, ignoredDebrief) && debriefEvent.paramValue)
                            {
                                Application.Current.Shutdown(1);
                            }
                            Global.VcaLib.IsManikinSpeakOpen = false;
                            return;
                        }

                        // Without a working server connection, the user reselects the execution
                        // mode; cancelling ends the flow here.
                        StartupLib.CloseMeansCloseDialog = true;
                        if (!StartupLib.ReselectExecutionMode())
                        {
                            return;
                        }
                        UpdateExecutionMode(UpdateExecutionModeReasonEnum.StartNewSession);
                        paneManager.ReloadEvents();
                        paneManager.ReloadLog();
                    });
                }
            }
        }

        /// <summary>
        /// Keeps the current session but resets it: saves the layout, resets panes, warnings and
        /// the voice link, reloads the scenario, then reloads the log and events.
        /// UpdateExecutionMode returns early for StartNewSession and changes nothing here.
        /// </summary>
        private void OnReloadSession()
        {
            layoutManager.SaveLastLayout();
            paneManager.SessionStarting();
            Global.StatusLib.ResetWarnings();
            Global.VcaLib.IsManikinSpeakOpen = false;
            SessionManager.@get().reloadScenario();
            UpdateExecutionMode(UpdateExecutionModeReasonEnum.StartNewSession);
            paneManager.ReloadLog();
            paneManager.ReloadEvents();
        }

        /// <summary>
        /// Flips 0 to 1 and any non-zero value to 0; for example, 2 becomes 0.
        /// </summary>
        private void OnToggleScenarioExecuterMode()
        {
            executerRunningMode.paramValue = executerRunningMode.paramValue == 0 ? 1 : 0;
        }

        /// <summary>
        /// Allows debrief launch, then, once the unsaved-theme check passes, starts debriefing with
        /// a progress dialog. When MasterManager reports the capture server in use, upload is
        /// disabled and the start-new-session window is queued on the dispatcher, once per debrief
        /// cycle.
        /// </summary>
        private void OnGoToDebriefViewer()
        {
            disableDebriefLaunch.paramValue = false;
            if (ContinueWithoutSavingTheme())
            {
                SessionManager.@get().SetStopScenarioReason("Debrief");
                var usingSimCaptureServer = MasterManager.@get().IsUsingSimCaptureServer;
                disableDebriefUpload.paramValue = usingSimCaptureServer;
                TriggerDebrief(true);
                if (usingSimCaptureServer)
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                    {
                        SessionManager.@get().UpdateSavedSessionTime();
                        if (!haveShownStartNewSessionWindowAfterDebrief)
                        {
                            haveShownStartNewSessionWindowAfterDebrief = true;
                            OnStartSession(EventEnum.StartNewSession, true, StartupLib.GetDebriefingSystem());
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Saves the last started simulation id for ConnectionRestored, stops the client and
        /// reports the lost engine link. Always returns true.
        /// </summary>
        private bool ConnectionLost()
        {
            Log.Info("Connection lost (IA)");
            lastSessionID = SessionManager.@get().getLastStartedSimulationID();
            NetClientManager.sGet().stopClient();
            ElteNoWPF.Manikin_PC_Status.Manikin_PC_StatusManager.Instance.SimEngineLostConnection();
            return true;
        }

        /// <summary>
        /// A current id of 0 asks the caller to try again. A different id, or no saved id, shows a
        /// message, closes the application without prompts and returns WrongSession. Otherwise jobs
        /// are re-added, the mode is refreshed for Reconnect, and parameter updates and connection
        /// checks restart. An exception during that falls through to TryAgain.
        /// </summary>
        private ConnectionRestoredResult ConnectionRestored()
        {
            Log.Info("Connection restored (IA)");
            var currentID = SessionManager.@get().getCurrentSimulationID();
            if (currentID == 0)
            {
                ClientWarningManager.@get().addDataToLocalLog("ConnectionRestored: TryAgain due to currentId = 0");
                return ConnectionRestoredResult.TryAgain;
            }
            if (currentID != lastSessionID || lastSessionID == 0)
            {
                ICustomMessageDialog dialog = CustomMessageDialog.Create("sessionDiffers", false);
                dialog.SetupButtons(Translator.gettextTranslate("SessionDiffersTitle"),
                                Translator.gettextTranslate("SessionDiffersText"),
                                Properties.Resources.ButtonOk,
                                Properties.Resources.ButtonOk,
                                "", "", "", "", "", "");
                dialog.ShowDialog();
                ClientWarningManager.@get().addDataToLocalLog(Translator.gettextTranslate("SessionDiffersText"));
                RaiseRequestClose(false);

                Log.Info("Failed to reconnect (wrong session)");
                return ConnectionRestoredResult.WrongSession;
            }
            else
            {
                try
                {
                    NetClientManager.sGet().addOldJobs();
                    ElteNoWPF.Manikin_PC_Status.Manikin_PC_StatusManager.Instance.SimEngineReconnected();

                    UpdateExecutionMode(UpdateExecutionModeReasonEnum.Reconnect);

                    StartupLib.StartParameterUpdate(10);
                    StartupLib.StartConnectionCheck();

                    return ConnectionRestoredResult.Success;
                }
                catch (Exception ex)
                {
                    ClientWarningManager.@get().reportException(ex, "Failed to reconnect");
                }
            }
            return ConnectionRestoredResult.TryAgain;
        }


        /// <summary>
        /// Counts registered clients of one type. For example, two instructor clients and one other
        /// client give 2 for Instructor.
        /// </summary>
        private static int GetConnectedClientsCount(ClientType clientType)
        {
            var retval = 0;
            foreach (var clientInfo in NetClientManager.sGet().getRegisteredClientInfos())
            {
                if (clientInfo.ClientType == clientType)
                    retval = retval + 1;
            }
            return retval;
        }

        /// <summary>
        /// True when at most one instructor client is registered. A failing query is logged and
        /// returns false, which PerformClose treats as another instructor still being connected.
        /// </summary>
        private static bool IsLastIAConnected() // Is the clientType related to the IA.
        {
            try
            {
                return GetConnectedClientsCount(ClientType.Instructor) <= 1;
            }
            catch (Exception e)
            {
                LogException(e, "IsLastIAConnected: ");
                return false;
            }
        }

        /// <summary>
        /// Stores the prompt flag for PerformClose and raises RequestClose if it has subscribers.
        /// </summary>
        public void RaiseRequestClose(bool askSave)
        {
            this.askSave = askSave;
            if (RequestClose != null)
            {
                RequestClose();
            }
        }

        /// <summary>
        /// Ignored once, right after this client cleared the master id itself. Otherwise hides the
        /// main window and runs startup again, and closes without prompts if that fails.
        /// </summary>
        public void SessionEndedByOthers()
        {
            if (clearedMasterMyself)
            {
                clearedMasterMyself = false;
                return;
            }

            HideMainWindow();
            if (!StartupLib.Startup())
            {
                RaiseRequestClose(false);
            }
        }

        /// <summary>Return true if we should continue without saving edited state.</summary>
        public bool ContinueWithoutSavingTheme(EventEnum? ev = null)
        {
            // True when there are no unsaved edited states. Otherwise the dialog offers cancel as
            // its first button and discard as its second. Only the second result continues;
            // closing the dialog any other way returns false.
            var retval = true;

            if (SessionManager.@get().UnsavedEditedStates.Count > 0)
            {
                string text = Properties.Resources.MessageBoxLib_EditedStatesNotSaved;
                string title = Properties.Resources.MessageBoxLib_EditedStatesNotSavedTitle;
                string btn1 = Properties.Resources.MessageBoxLib_EditedStatesNotSavedButton;
                string btn3 = Properties.Resources.MessageBoxLib_EditedStatesNotSavedCancel;

                ICustomMessageDialog dialog = CustomMessageDialog.Create("discardeditedstates", false);
                dialog.SetupButtons(title, text,
                        btn3, // Btn3
                        btn3, // Btn3tooltip
                        btn1, // Btn1
                        title,
                        "", "", "", "");
                if (dialog.ShowDialog() == true)
                {
                    retval = dialog.DialogResult == CustomDialogResult.Second;
                }
                else
                {
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// Asks whether to leave the current session. The flag passed to the dialog is true only
        /// when the session changed with debriefing enabled and available, and a null dialog counts
        /// as confirmed. On confirmation, debrief upload is disabled, the simulation paused,
        /// debrief state reset, and the selected components asked to shut down.
        /// </summary>
        public bool ExitWithoutSavingLog(EventEnum? ev = null)
        {
            var retval = true;
            List<string> ids = null;

            if (StartupLib.IsSessionChanged && StartupLib.DebriefingEnabled && Global.StatusLib.DebriefingAvailable)
            {
                var dialog = ReallyExitDialog.Create(ev, true);
                retval = dialog == null || dialog.ShowDialog() == DialogResult.OK;
                if (dialog != null)
                {
                    ids = dialog.IdsToShutDown();
                }

            }
            else
            {
                var dialog = ReallyExitDialog.Create(ev, false);
                retval = dialog == null || dialog.ShowDialog() == DialogResult.OK;
                if (dialog != null)
                {
                    ids = dialog.IdsToShutDown();
                }
            }

            if (retval)
            {
                // Do not trigger debriefing...
                disableDebriefUpload.paramValue = true;

                Pause();

                SessionManager.@get().ResetDebrief();

                if (ids != null)
                {
                    if(ids.Contains("Simulator3G"))
                    {   // VCS must be shut down before the 3G
                        Global.VcaLib.Dispose();
                    }
                    SessionManager.@get().RequestShutdown(ids);
                }
            }

            return retval;
        }

        /// <summary>
        /// Collects session files, then closes without prompts.
        /// </summary>
        private void OnRestart()
        {
            CloseWindowsForNewSession();
            SessionManager.@get().SetStopScenarioReason("StartSession");
            CollectSessionFiles(false, () =>
            {
                askSave = false;
                PerformClose();
            });
        }

        /// <summary>
        /// Set by CollectSessionFiles and cleared when a session becomes ready, so PerformClose
        /// does not collect the same files a second time.
        /// </summary>
        bool _collectedSessionFiles = false;
        /// <summary>
        /// Returns false when the user cancels. Only the last instructor client asks the exit
        /// question, and only the last one collects files, and only if they are not yet collected;
        /// if a simulator shutdown was requested, it cleans up and returns at once. askSave false
        /// bypasses the prompts.
        /// </summary>
        public bool PerformClose()
        {
            try
            {
                ClientWarningManager.@get().reportTrace("Perform Close called");
                Global.MainWindowLib.SaveSettings();
                layoutManager.SaveLastLayout();
            }
            catch(Exception ex)
            {
                ClientWarningManager.@get().reportException(ex, "PerformClose");
            }

            var isLastIAInitiatedExit = IsLastIAConnected();
            if (isLastIAInitiatedExit)
            {
                if (askSave != false)
                {
                    if (!ExitWithoutSavingLog())
                    {
                        ClientWarningManager.@get().reportTrace("Close canceled due to exitWithoutSavingLog");
                        return false;
                    }

                    if (SessionManager.@get().Has3GShutdownBeenRequested())
                    {
                        // In this case asking any questions would be wrong
                        CleanupOnKill();
                        return true;
                    }
                }
            }

            if (!ContinueWithoutSavingTheme())
            {
                if (askSave != false)
                {
                    ClientWarningManager.@get().reportTrace("Close canceled due to continueWithoutSavingTheme");
                    return false;
                }
            }

            // Collect session files
            if (!_collectedSessionFiles && isLastIAInitiatedExit)
            {
                // Waits for the collection while pumping WinForms messages every 100 ms, so the
                // dispatcher callback can run. The limit is logAutoSaveTimeout plus one, in
                // seconds: a setting of 30 stops waiting after 31 seconds. A non-integer setting
                // makes int.Parse throw.
                var waiter = new AutoResetEvent(false);
                SessionManager.@get().SetStopScenarioReason("Exit");
                CollectSessionFiles(false, () =>
                {
                    ClientWarningManager.@get().reportTrace("CollectSessionFiles done, triggering waiter");
                    waiter.Set();
                });
                var t = DateTime.Now;
                while (!waiter.WaitOne(1))
                {
                    if (DateTime.Now - t >= new TimeSpan(0, 0, int.Parse(System.Configuration.ConfigurationManager.AppSettings["logAutoSaveTimeout"]) + 1))
                    { break; }
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }

                debriefFileCollector.WaitForUploads(int.Parse(System.Configuration.ConfigurationManager.AppSettings["logAutoSaveTimeout"]) + 1);



                // Then waits, with no time limit, for pending simulation event data, pumping
                // messages the same way.
                waiter = new AutoResetEvent(false);
                Task.Factory.StartNew(() =>
                {
                    simEventsHandler.WaitForPendingData();
                    waiter.Set();
                });
                while (!waiter.WaitOne(1))
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }

            }
            askSave = default(bool?);

            // The last instructor pauses and clears the master id. A master client also tells the
            // simulator it is quitting before cleanup.
            if (isLastIAInitiatedExit)
            {
                StopSimulation();
            }

            if (SessionManager.@get().isMasterClient())
            {
                Log.Info("Tell simulator we, a master client, is closing down");
                NetClientManager.sGet().MasterIsQuitting();
            }

            CleanupOnKill();

            ClientWarningManager.@get().reportTrace("Close returns true");
            debriefFileCollector.Dispose();

            return true;
        }

        /// <summary>
        /// Stops connection checks and parameter updates, closes panes, disposes global helpers and
        /// ends the client. Any exception is swallowed, so cleanup never throws.
        /// </summary>
        protected void CleanupOnKill()
        {
            try
            {
                StartupLib.StopConnectionCheck();
                StartupLib.StopParameterUpdate();
                paneManager.PrepareToClose();
                Global.Dispose();
                NetClientManager.sGet().terminateClient();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Skipped for automatic local connections. clearedMasterMyself is set before the master id
        /// is cleared, so the resulting SessionEndedByOthers is ignored.
        /// </summary>
        private void StopSimulation()
        {
            if (Tools.IsAutoLocalConnect)
            {
                return;
            }

            Pause();
            clearedMasterMyself = true;
            MasterManager.@get().clearMasterId();
        }

        /// <summary>
        /// Restarts the scenario with the reload steps plus closing session windows;
        /// OnRestartPatient does the same for patient cases but leaves session windows open. For
        /// both reasons UpdateExecutionMode returns early.
        /// </summary>
        private void OnRestartScenario()
        {
            layoutManager.SaveLastLayout();
            CloseWindowsForNewSession();
            paneManager.SessionStarting();
            Global.StatusLib.ResetWarnings();
            Global.VcaLib.IsManikinSpeakOpen = false;
            SessionManager.@get().restartScenario();
            UpdateExecutionMode(UpdateExecutionModeReasonEnum.RestartScenario);
        }

        private void OnRestartPatient()
        {
            layoutManager.SaveLastLayout();
            paneManager.SessionStarting();
            Global.StatusLib.ResetWarnings();
            Global.VcaLib.IsManikinSpeakOpen = false;
            SessionManager.@get().restartPatient();
            UpdateExecutionMode(UpdateExecutionModeReasonEnum.RestartPatient);
        }

        /// <summary>
        /// Every pause change refreshes the pause state. When the simulation starts with
        /// Is3GRealManikin true, the statistics dialog is created once so its cached values get
        /// filled.
        /// </summary>
        private void PauseSimulationChanged(object sender, EventArgs args)
        {
            UpdateExecutionMode(UpdateExecutionModeReasonEnum.PauseSimulation);

            if (pauseEvent.paramValue == false && statsDialog == null && Is3GRealManikin)
            {
                // Start of a session - populate cached values
                statsDialog = new ElteNo.StatisticsDialog(_lleapSimulationEventHubHandlerService);
            }
        }

        private void ExecuterRunningModeChanged(object sender, EventArgs args)
        {
            NotifyPropertyChanged(() => ScenarioExecuterEnabledText);
        }

        /// <summary>
        /// Only the title is rebuilt, because UpdateExecutionMode returns right after that for this
        /// reason.
        /// </summary>
        private void CurrentSessionDescriptorChanged(object sender, EventArgs args)
        {
            UpdateExecutionMode(UpdateExecutionModeReasonEnum.CurrentSessionDescriptor);
        }


        /// <summary>
        /// Runs when the server reports a ready session, and once from WindowLoadedEnd. It allows
        /// the debriefer to be shown again, then does the main work in sync with buffered data.
        /// Afterwards the master client sends a training-session start event on a background task:
        /// model type for patient cases, theme when on-the-fly, scenario otherwise.
        /// </summary>
        private void OnSessionReady(object sender, EventArgs args)
        {
            triggerShowDebrief = true;


            StartupLib.ExecuteInSyncWithProcessBufferedData(delegate
            {
                // A new session may collect its files again before closing.
                _collectedSessionFiles = false;

                if (isPaused)
                {
                    StartupLib.CloseInProgress();
                }

                CheckIVFilter();
                ShowBleedingPreparationPopupIfNeeded();
                ShowFluidsPreparationPopupIfNeeded();
                UpdateExecutionMode(UpdateExecutionModeReasonEnum.SessionReady);
                paneManager.SessionChanged(GetSessionModeName());
                paneManager.ReloadLog();
                IsDynamicEventView = Global.SessionLib.UsingStrictLegacyConversion;
                Global.SessionLib.TimerResetCommand.Execute(null);

                var vca = Global.VcaLib;

                if (IsMuteManikinSounds)
                {   // Ensure VCS is ready for counting breaths and compressions
                    // This is triggered only when IsMuteManikinSounds = True
                    vca.SetMuteManikin(IsMuteManikinSounds);
                }

                // Start voice conference if desired by user
                if (IsActivateSpeakToManikin != vca.IsManikinSpeakOpen)
                {
                    vca.ToggleSpeak();
                }

                if (!IsScenarioMode) // Never lock GUI in healthy or patient states or with rqid scenarios
                {
                    Global.MainWindowLib.IsUnlockingGUIAllowed = false;
                    Global.MainWindowLib.IsGUILocked = false;
                }

                try
                {
                    // centiSeconds at 0 means the session has not started. The main window is
                    // hidden and pause forced while users, reporter roles or a configuration are
                    // chosen; each branch shows the window again when there is nothing to choose.
                    // Exceptions from this block are swallowed.
                    if (centiSeconds.paramValue == 0)
                    {
                        HideMainWindow();

                        pauseEvent.paramValue = true;
                        // Reporter-role and configuration choices run only when SelectEcoHubUsers
                        // returns false.
                        if (StartupLib.SelectEcoHubUsers() == false)
                        {
                            // Hide the main window until we are done selecting reporter roles
                            if (SelectReporterRolesViewModel.Get(null, false).HasReporterRoles() &&
                                SessionManager.@get().IsWaitingForReporterRoles && !SelectReporterRolesViewModel.Get(null, false).IsRunning)
                            {
                                SelectReporterRolesViewModel.Get(null, false).ShouldSkipConfigAfterwards = false;
                                StartupLib.Startup(SelectReporterRolesViewModel.Get(_lleapSimulationEventHubHandlerService, true));
                                ShowMainWindow();
                            }

                            else if (IsMaster)
                            {
                                if (!SessionManager.@get().IsConfigReady())
                                {
                                    StartupLib.SelectConfiguration();
                                    // In case nothing to select or user escaped, make sure main window shows
                                    if (!SessionManager.@get().IsConfigReady())
                                    {
                                        ShowMainWindow();
                                    }
                                }
                            }

                            else if (!SessionManager.@get().IsConfigReady())
                            {
                                ShowMainWindow();
                            }
                        }
                    }
                }
                catch { }

                // Mark early reporter role selections as actually done to avoid future duplicate configurations
                SelectReporterRolesViewModel.Get(null, false).ShouldSkipConfigAfterwards = false;

                UpdatePatientMonitorMenuItems();

                CheckForSupportMaterial();

            });

            if (IsMaster)
            {

                // The scenario id comes from the cloud catalogue, looked up by the current file
                // path; it is null for files that are not in the catalogue.
                var t = Task.Factory.StartNew(() => 
                {
                    try
                    {
                        simEventsHandler.IsCollectingFrom3G = Is3GRealManikin;
                        simEventsHandler.SendTrainingSessionStartEventAsync(
                            IsPatientCaseMode ? Misc.SimulationEventsHandler.TrainingSessionTypeEnum.Model :
                            SessionManager.@get().IsOnTheFly ? Misc.SimulationEventsHandler.TrainingSessionTypeEnum.Theme : Misc.SimulationEventsHandler.TrainingSessionTypeEnum.Scenario,
                            SAPS_ScenarioName?.paramValue,
                             LLEAP.ScenarioCloud.ScenarioCloudManager.Get().FindScenarioByPath(SessionManager.@get().GetCurrentSessionFilePath())?._id,
                            MasterManager.@get().GetDebriefSystem(), Zalrevel.Events.Models.Enums.CprProtocol.Aha_2020).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Error sending event");
                    }
                });


            }
        }

        /// <summary>
        /// Rebuilds all three monitor menus. The layout index decides which menu starts with a
        /// current-session item and a blank entry: 5 picks the manual defibrillator menu, 6 the AED
        /// menu, any other value the default menu. Each .monlt file in the local monitor folder is
        /// then sorted by its text. The AED marker is checked first, so a file containing both
        /// markers goes to the AED menu. Unreadable files are logged and skipped.
        /// </summary>
        private void UpdatePatientMonitorMenuItems()
        {
            try
            {
                PMDefaultMenuItems = new ObservableCollection<MenuItemViewModel>();
                PMManualDefibMenuItems = new ObservableCollection<MenuItemViewModel>();
                PMAEDMenuItems = new ObservableCollection<MenuItemViewModel>();
                if (actualLayoutIndexDoc != null)
                {
                    int i = actualLayoutIndexDoc.paramValue;
                    switch (i)
                    {
                        case 5:
                            PMManualDefibMenuItems.Add(new MenuItemViewModel(
                                Properties.Resources.UseCurrentSessionLayout,
                                (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " PMMode:ManualDefib")
                                ));
                            PMManualDefibMenuItems.Add(new MenuItemViewModel(null, null));
                            break;
                        case 6:
                            PMAEDMenuItems.Add(new MenuItemViewModel(
                                Properties.Resources.UseCurrentSessionLayout,
                                (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " PMMode:AED")
                                ));
                            PMAEDMenuItems.Add(new MenuItemViewModel(null, null));
                            break;
                        default:
                            PMDefaultMenuItems.Add(new MenuItemViewModel(
                                Properties.Resources.UseCurrentSessionLayout,
                                (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " PMMode:PM")
                                ));
                            PMDefaultMenuItems.Add(new MenuItemViewModel(null, null));
                            break;
                    }
                }
                // A directory error goes to the outer catch, which logs it and skips the property
                // notifications below.
                string[] files = Directory.GetFiles(ObsaVex.FolderManager.Get().GetLocalMonitorFileDirectory(), "*" + ".monlt");
                for (int i = 0; i < files.Length; i++)
                {
                    var file = files[i];
                    try
                    {
                        var text = File.ReadAllText(file);
                        if (text.Contains("WaveformAEDLayout"))
                        {
                            PMAEDMenuItems.Add(new MenuItemViewModel(
                                Path.GetFileNameWithoutExtension(file) + "..."
                                , (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " LayoutFile[\"" + file + "\"] ")
                                ));
                        }
                        else if (text.Contains("WaveformDefibLayout"))
                        {
                            PMManualDefibMenuItems.Add(new MenuItemViewModel(
                                Path.GetFileNameWithoutExtension(file) + "..."
                                , (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " LayoutFile[\"" + file + "\"] ")
                                ));
                        }
                        else
                        {
                            PMDefaultMenuItems.Add(new MenuItemViewModel(
                                Path.GetFileNameWithoutExtension(file) + "..."
                                , (o, e) => ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " LayoutFile[\"" + file + "\"] ")
                                ));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Error reading monitor layout file");
                    }
                }
                NotifyPropertyChanged(() => PMDefaultMenuItems);
                NotifyPropertyChanged(() => PMManualDefibMenuItems);
                NotifyPropertyChanged(() => PMAEDMenuItems);
                NotifyPropertyChanged(() => ShowPMDefaultMenuItems);
                NotifyPropertyChanged(() => ShowPMManualDefibMenuItems);
                NotifyPropertyChanged(() => ShowPMAEDMenuItems);
                NotifyPropertyChanged(() => ShowPMEFMMenuItems);
                NotifyPropertyChanged(() => EFMPMCommand);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error updating menu links to monitor layout files");
            }

        }


        /// <summary>
        /// Any value other than -1 ends the session after a 150 ms one-shot timer. The timer fires
        /// on a worker thread, so OnEndSession is invoked on the dispatcher.
        /// </summary>
        private void OnWantToStopChanged(object sender, EventArgs args)
        {
            if (wantToStopEvent.paramValue != -1)
            {
                Timer timer = new Timer();
                timer.Elapsed += (o, e) => Application.Current.Dispatcher.Invoke(() => OnEndSession());
                timer.Interval = 150;
                timer.AutoReset = false;
                timer.Start();
            }
        }

        /// <summary>
        /// Order of checks: patient case first, then manual when there is no scenario name.
        /// On-the-fly sessions then check healthy, the server's layout mode, rqid, and fall back to
        /// manual; other sessions check layout mode, rqid, and fall back to scenario. Example:
        /// "RQI-D adult", not on-the-fly and with no layout mode, gives rqid.
        /// </summary>
        private string GetSessionModeName()
        {
            if (isPatientCaseMode)
            {
                return SESSIONMODE_NAME_PATIENTCASE;
            }

            if (SAPS_ScenarioName == null || string.IsNullOrEmpty(SAPS_ScenarioName.paramValue))
            {
                return SESSIONMODE_NAME_MANUAL;
            }
            else
            {
                var name = SAPS_ScenarioName.paramValue;

                if (SessionManager.@get().IsOnTheFly)
                {
                    if (SessionManager.@get().IsAHealthyTheme(name))
                    {
                        return SESSIONMODE_NAME_HEALTHY;
                    }
                    else if (!string.IsNullOrEmpty(LayoutMode))
                    {
                        return LayoutMode;
                    }
                    else if (name.IndexOf(FILENAME_PART_RQID_1, StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf(FILENAME_PART_RQID_2, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return SESSIONMODE_NAME_RQID;
                    }
                    else
                    {
                        return SESSIONMODE_NAME_MANUAL;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(LayoutMode))
                    {
                        return LayoutMode;
                    }
                    else if (name.IndexOf(FILENAME_PART_RQID_1, StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf(FILENAME_PART_RQID_2, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return SESSIONMODE_NAME_RQID;
                    }
                    else
                    {
                        return SESSIONMODE_NAME_SCENARIO;
                    }
                }
            }
        }

        /// <summary>
        /// Read from a user-defined server variable in UpdateExecutionMode; set to null in patient
        /// case mode.
        /// </summary>
        private string LayoutMode { get; set; }
        /// <summary>
        /// Returns the session mode name plus the manikin type. The one exception is the manikin
        /// type tested here when it lacks the automatic delivery module, which gets a fixed
        /// manual-delivery category instead.
        /// </summary>
        public string[] GetLayoutCategories()
        {
            if (SessionManager.@get().ManikinType == ManikinNameEnum.SimMom && !ManikinCapabilitiesModel.get().HasHwFeatureGroup(SimulatorFeaturesEnum.AutomaticDeliveryModule))
            {
                return new string[] { GetSessionModeName(), "SimMomManualDeliveryWithoutEFM" };
            }
            return new string[] { GetSessionModeName(), SessionManager.@get().ManikinType.ToString() };
        }


        private enum UpdateExecutionModeReasonEnum
        {
            StartNewSession,
            LoadSavedSession,
            RestartScenario,
            RestartPatient,
            PauseSimulation,
            StartSimulation,
            CurrentSessionDescriptor,
            Reconnect,
            SessionReady,
            LostConnectionLinkbox,
            LostConnectionSimMan3G,
        };
        /// <summary>
        /// Loss of the linkbox updates only the disconnect state, pause and start update only the
        /// pause state, and a descriptor change rebuilds only the title. Every reason except
        /// SessionReady and Reconnect stops there, and a reconnect with the main window hidden
        /// stops too. Otherwise StartupLib's mode drives patient case mode, layout mode,
        /// debriefing, menus, title, pause, capabilities and user layouts. For SessionReady, the
        /// pane collections are raised and the last layout loads on the dispatcher.
        /// </summary>
        private void UpdateExecutionMode(UpdateExecutionModeReasonEnum reason)
        {
            try
            {
                if (reason == UpdateExecutionModeReasonEnum.LostConnectionLinkbox)
                {
                    // Counts as disconnected when either the linkbox doc or the manikin doc is
                    // false.
                    SetLinkboxDisconnected(!linkboxConnected.paramValue || !manikinConnected.paramValue);
                    return;
                }

                if (reason == UpdateExecutionModeReasonEnum.PauseSimulation || reason == UpdateExecutionModeReasonEnum.StartSimulation)
                {
                    SetPaused(pauseEvent.paramValue);
                    return;
                }

                if (reason == UpdateExecutionModeReasonEnum.CurrentSessionDescriptor)
                {
                    UpdateApplicationTitle();
                }

                if (reason != UpdateExecutionModeReasonEnum.SessionReady && reason != UpdateExecutionModeReasonEnum.Reconnect)
                {
                    return;
                }

                if (reason == UpdateExecutionModeReasonEnum.Reconnect && !Application.Current.MainWindow.IsVisible)
                {   // This application is in a minimized state, awaiting LaunchGoToDebriefingPageAction, trigger from debrief system
                    // do not open debriefing page expecting simulation continue.
                    return;
                }


                StartupLib.UpdateExecutionMode();

                SetIsPatientCaseMode(StartupLib.IsPatientCaseMode);

                LayoutMode = IsPatientCaseMode ? null : NetClientManager.sGet().GetUserDefinedVariableValue("Zalrevel_LayoutMode");

                UpdateDebriefingState(StartupLib.DebriefingEnabled);
                PerformCommonInitialization();
                UpdateMenuItems();
                UpdateApplicationTitle();

                UpdateEnableSupportMaterial(isPatientCaseMode);
                SetPaused(pauseEvent.paramValue);
                UpdateGUIFromCapabilities();
                UpdateUserLayouts();

                if (reason != UpdateExecutionModeReasonEnum.Reconnect)
                {
                    // Notify possible new sets of panes
                    NotifyPropertyChanged(() => Panes);
                    NotifyPropertyChanged(() => StandardPanes);
                    NotifyPropertyChanged(() => PluginPanes);
                    NotifyPropertyChanged(() => ShowPluginDivider);

                    // Without a dispatcher, the layout loads at once on the calling thread.
                    if (Application.Current.Dispatcher != null)
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                            try
                            {
                                if (!layoutManager.LoadLastLayout())
                                {
                                    LogError("Unable to load last layout. Please press View->Load layout->Reset to default layout.");
                                }
                            }
                            catch (System.Exception dispatchTryException)
                            {
                                LogException(dispatchTryException, "Dispatched LoadLastLayout");
                            }
                            }));
                    }
                    else
                    {
                        if (!layoutManager.LoadLastLayout())
                        {
                            LogError("Unable to load last layout. Please press View->Load layout->Reset to default layout.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(ex, "UpdateExecutionMode: " + reason.ToString());
            }
        }

        private static void LogTrace(string message)
        {
            ClientWarningManager.@get().reportTrace(message);
        }

        private static void LogError(string message)
        {
            ClientWarningManager.@get().reportError(message);
        }

        /// <summary>
        /// Reports the exception and, if present, its inner exception, each with its own prefix.
        /// </summary>
        private static void LogException(Exception ex, string message)
        {
            ClientWarningManager.@get().reportException(ex, "Exception: " + message);
            if (ex.InnerException != null)
            {
                ClientWarningManager.@get().reportException(ex.InnerException, "Inner exception: " + message);
            }
        }


        private void OnTechnicalAlertsBrowser()
        {
            clientWarningList.Show();
        }

        private void OnConfigureMessages()
        {
            if (configClientWarningDlg == null)
            {
                configClientWarningDlg = new ElteNo.ConfigureClientWarning(_lleapSimulationEventHubHandlerService);
            }
            configClientWarningDlg.Init();
            configClientWarningDlg.Show();
        }


        void TransferProgressChanged(NetFileLib.Wcf.Client.FileTransferClient.TransferDirection direction, string fileName, long bytes, long length)
        {
        }
        #endregion


        #region UI Synchronisation

        /// <summary>
        /// With no scenario path, only the launcher check applies. A scenario found in the cloud
        /// catalogue disables the designer.
        /// </summary>
        public bool EnableSimDesigner
        {
            get
            {
                var path = SessionManager.@get().ScenarioFilePath;
                if (string.IsNullOrEmpty(path))
                {
                    return ApplicationExecuter.@get().canStartSimDesigner();
                }
                else
                {
                    var scenario = ScenarioCloudManager.Get().FindScenarioByPath(path);
                    return ApplicationExecuter.@get().canStartSimDesigner() && scenario == null;
                }
            }
        }
        public bool EnableSimulationSetup { get { return ApplicationExecuter.@get().canStartSimulationSetupAssistant(); } }

        public bool IsCalibrateBPAvailable
        {
            get { return isCalibrateBPAvailable; }
        }

        public bool Is3GRealManikin
        {
            get { return is3GRealManikin; }
        }

        public bool HasReplaceableHeadSkin
        {
            get { return ManikinCapabilitiesModel.get().HasHwFeatureGroup(SimulatorFeaturesEnum.ReplaceableHeadSkin); }
        }

        public bool HasSpO2LeftOrRightSensor
        {
            get
            {
                ManikinNameEnum manikinType = SessionManager.@get().ManikinType;
                var manikinCapabilities = ManikinCapabilitiesModel.get();

                return manikinCapabilities.IsSensorCompatible("Zalrevel.Sensor.SpO2 left side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.HscBleClient, manikinType) ||
                    manikinCapabilities.IsSensorCompatible("Zalrevel.Sensor.SpO2 right side", Zalrevel.ManikinCapabilitiesLib.Enumerations.PlatformNameEnum.HscBleClient, manikinType);
            }
        }

        public bool IsSimPadRealManikin
        {
            get { return isSimPadRealManikin; }
        }

        /// <summary>
        /// Recomputes the cached capability flags, raises notifications for every menu-bound
        /// property and rebuilds the registry tool entries. A virtual manikin counts as neither
        /// real type, and a real manikin counts as exactly one of them.
        /// </summary>
        public void UpdateMenuItems()
        {
            isCalibrateBPAvailable = ManikinCapabilitiesModel.get().HasFeature(AllResponsesEnum.eGuiDefinitionBloodPressureCuffCalibration, SessionManager.@get().ManikinType);
            NotifyPropertyChanged(() => IsCalibrateBPAvailable);

            bool isRealManikin = !SessionManager.@get().IsVirtualManikin;
            is3GRealManikin = isRealManikin && Is3GManikinType;
            isSimPadRealManikin = isRealManikin && !Is3GManikinType;
            NotifyPropertyChanged(() => Is3GRealManikin);
            NotifyPropertyChanged(() => IsSimPadRealManikin);

            NotifyPropertyChanged(() => ScenarioExecuterEnabledText);
            NotifyPropertyChanged(() => ReloadSessionText);

            NotifyPropertyChanged(() => ShowReloadMenu);
            NotifyPropertyChanged(() => ShowRestartMenu);
            NotifyPropertyChanged(() => Is3GManikinType);
            NotifyPropertyChanged(() => HasDrugEvent);
            NotifyPropertyChanged(() => IsPatientCaseMode);
            NotifyPropertyChanged(() => IsScenarioMode);
            NotifyPropertyChanged(() => IsThemeMode);
            NotifyPropertyChanged(() => IsSimJunior);
            NotifyPropertyChanged(() => IsMaster);
            NotifyPropertyChanged(() => IsUsingDebriefSystem);
            NotifyPropertyChanged(() => IsPaused);
            NotifyPropertyChanged(() => ShowPluginDivider);
            NotifyPropertyChanged(() => HasSpO2LeftOrRightSensor);

            NotifyPropertyChanged(() => IsDynamicEventView);

            NotifyPropertyChanged(() => ShowPMDefaultMenuItems);
            NotifyPropertyChanged(() => ShowPMManualDefibMenuItems);
            NotifyPropertyChanged(() => ShowPMAEDMenuItems);
            NotifyPropertyChanged(() => ShowPMEFMMenuItems);

            NotifyPropertyChanged(() => EnableSimulationSetup);
            NotifyPropertyChanged(() => EnableSimDesigner);
            NotifyPropertyChanged(() => HasReplaceableHeadSkin);

            createCustomToolMenuItems();
            NotifyPropertyChanged(() => CustomMenuItems);
        }


        /// <summary>
        /// Reads extra tools from the subkeys of a fixed key in the local machine registry. Each
        /// subkey supplies Command and DisplayName, and a non-empty DisplayName_ value for the
        /// locale, such as DisplayName_de, replaces the name. A separator goes before the first
        /// entry. An unreadable root key leaves the list empty, and a failing subkey is reported
        /// and skipped.
        /// </summary>
        protected void createCustomToolMenuItems()
        {
            _customMenuItems.Clear();

            const string rootKeyName = ("SOFTWARE\\Zalrevel Medical" +
                               ("\\" + "Zalrevel Instructor Application") +
                               ("\\" + "ExtraTools"));
            const string commandName = ("Command");
            const string displayNameName = ("DisplayName");
            string customDisplayNameName = ("DisplayName_" + Translator.Locale);

            IRegistryKey rkRoot;

            try
            {
                rkRoot = RegistryAccessor.LocalMachine.OpenSubKey(rootKeyName);
            }
            catch
            {
                return;
            }

            if (rkRoot == null)
            {
                return;
            }

            var firstTime = true;

            var subKeyNames = rkRoot.GetSubKeyNames();
            foreach (var subKeyName in subKeyNames)
            {
                try
                {
                    var key = rkRoot.OpenSubKey(subKeyName);
                    var command = key.GetValue(commandName, null) as string;
                    var name = key.GetValue(displayNameName, null) as string;
                    var customName = key.GetValue(customDisplayNameName, null) as string;
                    if (customName != null && customName != "")
                    {
                        name = customName;
                    }

                    if (name != "")
                    {
                        if (firstTime)
                        {
                            firstTime = false;
                            _customMenuItems.Add(new Separator());
                        }
                        var mi = new MenuItem();
                        mi.Header = name;
                        mi.Tag = command;
                        mi.Click += CustomToolMenuItem_Click;
                        _customMenuItems.Add(mi);
                    }
                }
                catch (Exception ex)
                {
                    ClientWarningManager.@get().reportException(ex);
                }
            }
        }

        /// <summary>
        /// Expands %NAME% environment placeholders, ignoring case, then starts the result through
        /// the shell. Example: with TEMP set to C:\Tmp, "%temp%\tool.exe" becomes
        /// "C:\Tmp\tool.exe". Each variable's first match sets the exact text that Replace then
        /// swaps everywhere. Failures are reported, not thrown.
        /// </summary>
        private void CustomToolMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var mi = sender as MenuItem;
                var command = mi.Tag as string;
                var envVariables = Environment.GetEnvironmentVariables();
                foreach (var key in envVariables.Keys)
                {
                    var pos = command.IndexOf("%" + key + "%", StringComparison.InvariantCultureIgnoreCase);
                    if (pos >= 0)
                    {
                        var search = command.Substring(pos, ("%" + key + "%").Length);
                        command = command.Replace(search, envVariables[key] as string);
                    }
                }
                System.Diagnostics.Process.Start(command);
            }
            catch (Exception ex)
            {
                ClientWarningManager.@get().reportException(ex);
            }
        }

        /// <summary>
        /// True only for the five manikin types listed.
        /// </summary>
        public bool Is3GManikinType
        {
            get
            {
                return SessionManager.@get().ManikinType == ManikinNameEnum.SimMan3G
                    || SessionManager.@get().ManikinType == ManikinNameEnum.SimMan3GPlus
                    || SessionManager.@get().ManikinType == ManikinNameEnum.PatientSim2G_1
                    || SessionManager.@get().ManikinType == ManikinNameEnum.SimMan3GWifi
                    || SessionManager.@get().ManikinType == ManikinNameEnum.SimManEssential;
            }
        }

        public bool IsSimJunior
        {
            get
            {
                return SessionManager.@get().ManikinType == ManikinNameEnum.SimJunior;
            }
        }

        /// <summary>
        /// A missing doc, or the Disabled running mode, gives the DisableScenarioRunner text; any
        /// other mode gives EnableScenarioRunner.
        /// </summary>
        public string ScenarioExecuterEnabledText
        {
            get
            {
                if (executerRunningMode != null && executerRunningMode.paramValue != (int)ScenarioExecuter.ScenarioExecuter.RunningMode.Disabled)
                {
                    return Translator.gettextTranslate("EnableScenarioRunner");
                }

                return Translator.gettextTranslate("DisableScenarioRunner");
            }
        }

        /// <summary>
        /// Every mode other than scenario mode, patient case included, uses the theme wording.
        /// </summary>
        public string ReloadSessionText
        {
            get
            {
                if (!IsScenarioMode)
                {
                    return Translator.gettextTranslate("ReloadThemeText");
                }
                else
                {
                    return Translator.gettextTranslate("ReloadScenarioText");
                }
            }
        }

        public bool HasDrugEvent
        {
            get { return hasDrugEvent.paramValue; }
        }
        #endregion

        #region SimStore 2020 Support Material
        public bool EnableSupportMaterial => false;

        private void UpdateEnableSupportMaterial(bool isPatientCaseMode)
        {
        }
        /// <summary>
        /// Set by CheckForSupportMaterial from the scenario file.
        /// </summary>
        public bool IsEnableSimStore2020SupportMaterial
        {
            get { return _isEnableSimStore2020SupportMaterial; }
            set
            {
                _isEnableSimStore2020SupportMaterial = value;
                NotifyPropertyChanged("IsEnableSimStore2020SupportMaterial");
            }
        }

        #endregion


        #region IsManikinActiveInPause property
        /// <summary>
        /// The setter writes the server doc and notifies at once; later server changes notify
        /// through manikinHardwareActiveInPause_Changed.
        /// </summary>
        public bool IsManikinActiveInPause
        {
            get { return manikinHardwareActiveInPause.paramValue; }

            set
            {
                manikinHardwareActiveInPause.paramValue = value;
                NotifyPropertyChanged("IsManikinActiveInPause");
            }
        }

        private void manikinHardwareActiveInPause_Changed(object sender, EventArgs args)
        {
            NotifyPropertyChanged("IsManikinActiveInPause");
        }
        #endregion

        #region Languages
        /// <summary>Languages available for the running scenario</summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void AvailableLanguages_Changed(object sender, EventArgs args)
        {
            // Rebuilds the language menu from a semicolon-separated culture list such as
            // "en-US;de-DE". Patient case mode instead fixes the session language to the user's
            // specific locale and hides the menu. An empty list leaves only the user's locale
            // entry, so the menu stays hidden. An invalid culture name makes the CultureInfo
            // constructor throw.
            if (availableLanguages == null)
            {
                return;
            }

            string languages = availableLanguages.paramValue; // as filled by simmanager UpdateOptions

            var cults = new List<CultureInfo>();

            if (isPatientCaseMode)
            {
                var currentCulture = new CultureInfo(Translator.SpecificLocale);
                SapsCommonResources.SessionResources.Get().SetSessionLanguage(currentCulture);
                FolderManager.Get().SetSessionLanguage(currentCulture.TwoLetterISOLanguageName);
                ShowLanguages = false;
                return;
            }

            if (languages != "")
            {
                foreach (string str in languages.Split(';'))
                {
                    cults.Add(new CultureInfo(str));
                }
            }

            CultureInfo currentLanguage = SapsCommonResources.SessionResources.Get().GetSessionLanguage();

            SetAvailableLanguages(cults, currentLanguage);

        }


        bool showLanguages = false;
        public bool ShowLanguages
        {
            get
            {
                return showLanguages;
            }
            set
            {
                showLanguages = value;
                NotifyPropertyChanged("ShowLanguages");
            }
        }

        ObservableCollection<StringMenuItem> languages = new ObservableCollection<StringMenuItem>();
        public ObservableCollection<StringMenuItem> Languages
        {
            get
            {
                return languages;
            }
            set
            {
                languages = value;
                NotifyPropertyChanged("Languages");
            }
        }

        /// <summary>
        /// Items get LanguageChanged only when there is a real choice, meaning more than one
        /// language or a single one that differs from the user's locale; otherwise clicking just
        /// checks the item. If the user's two-letter locale is absent, an entry marked as not
        /// supported goes first. If only the exact specific locale is absent, all items switch to
        /// LanguageChanged, their checks match by full culture name, and such an entry is inserted.
        /// </summary>
        private void SetAvailableLanguages(List<CultureInfo> availableLanguages, CultureInfo selectedLanguage)
        {
            Languages.Clear();

            Action<StringMenuItem> cmd = (a) =>
            {
                a.IsChecked = true;
            };

            // Example: the list "en-US;de-DE" with user locale fr gives two items plus a French
            // not-supported entry at the top, three in all, so the menu is shown.
            if (availableLanguages.Count() > 1 ||
                (availableLanguages.Count() == 1 && availableLanguages[0].TwoLetterISOLanguageName != Translator.Locale))
            {
                cmd = LanguageChanged;
            }

            var loacleSupported = false;
            var specificLocaleSupported = false;
            foreach (var language in availableLanguages)
            {
                var item = new StringMenuItem(language.NativeName,
                    language.TwoLetterISOLanguageName.Equals(selectedLanguage.TwoLetterISOLanguageName),
                    language, cmd);
                if (!Languages.Contains(item))
                {
                    Languages.Add(item);
                }
                if (language.TwoLetterISOLanguageName.Equals(Translator.Locale))
                {
                    loacleSupported = true;
                }
                if (language.Name.Equals(Translator.SpecificLocale))
                {
                    specificLocaleSupported = true;
                }
            }

            // If this localization is not available add it and we stick to the fallback language scenario specify
            if (!loacleSupported)
            {
                Languages.Insert(0, new StringMenuItem(new CultureInfo(Translator.Locale).NativeName + " (" + Translator.gettextTranslate("LocaleNotSupported") + ")",
                    Translator.Locale.Equals(selectedLanguage.TwoLetterISOLanguageName),
                    new CultureInfo(Translator.SpecificLocale), cmd));
            }
            // Else if the specific localization is not available add it and use the sessions'
            else if (!specificLocaleSupported)
            {
                cmd = LanguageChanged;
                foreach (StringMenuItem menuItem in Languages)
                {
                    menuItem.IsChecked = (menuItem.Data as CultureInfo).Name.Equals(selectedLanguage.Name);
                    menuItem.Command = cmd;
                }
                Languages.Insert(0, new StringMenuItem(new CultureInfo(Translator.SpecificLocale).NativeName + " (" + Translator.gettextTranslate("LocaleNotSupported") + ")",
                    Translator.SpecificLocale.Equals(selectedLanguage.Name),
                    new CultureInfo(Translator.SpecificLocale), cmd));
            }
            ShowLanguages = Languages.Count > 1;

            LanguageUpdated();
        }

        /// <summary>
        /// Clears the check on every other item, then sets the chosen culture as both the session
        /// language and the folder language and refreshes the panes.
        /// </summary>
        private void LanguageChanged(StringMenuItem item)
        {
            if (item.IsChecked == false)
            {
                return; // Sending event programmatically...
            }
            foreach (var menuitem in languages)
            {
                if (menuitem != item)
                {
                    menuitem.IsChecked = false;
                }
            }
            SapsCommonResources.SessionResources.Get().SetSessionLanguage(item.Data as CultureInfo);
            FolderManager.Get().SetSessionLanguage((item.Data as CultureInfo).TwoLetterISOLanguageName);
            LanguageUpdated();
        }

        private void LanguageUpdated()
        {
            // update menu item list for checked state
            NotifyPropertyChanged("Languages");

            paneManager.LanguageUpdated();
        }
        #endregion

        #region video bookmark
        /// <summary>
        /// Adds a bookmark only while the session is started and can be paused.
        /// </summary>
        private void AddVideoBookmark()
        {
            if (Global.SessionLib.IsStarted && Global.SessionLib.CanPause)
            {
                NetClientManager.sGet().registerSessionBookmark();
            }
        }
        #endregion


        #region comment dialog
        AddCommentDialog addCommentDialog = null;

        /// <summary>
        /// One comment dialog is created on first use and reused afterwards. A preset message fills
        /// it in, and when a dialog opened with a preset closes, a PreviousMatch search message is
        /// published.
        /// </summary>
        private void AddComment(string presetMessage)
        {
            if (addCommentDialog == null)
            {
                addCommentDialog = new AddCommentDialog(_lleapSimulationEventHubHandlerService);
                addCommentDialog.Owner = parentForm;
            }
            if (presetMessage != null)
            {
                addCommentDialog.SetPresetComment(presetMessage);
            }
            ShowHelper.ShowCenterOwnerFirstTime(addCommentDialog);
            addCommentDialog.BringToFront();
            addCommentDialog.FocusTextBox();
            addCommentDialog.FormClosed += (s, e) =>
            {
                if (presetMessage != null)
                {
                    Messenger.Publish<EventSearchEnum>(EventSearchEnum.PreviousMatch);
                }
            };

        }

        private void AddCommentWithPresetMessage(AddCommentMessage message)
        {
            AddComment(message.Comment);
        }
        #endregion

        #region layout replacement
        LayoutManager layoutManager;
        List<LayoutItem> userLayouts = null;
        List<LayoutItem> scenarioLayouts = null;

        public bool HasUserLayouts { get { return userLayouts != null && userLayouts.Any(); } }
        public IEnumerable<LayoutItem> UserLayouts { get { return userLayouts; } }

        public bool HasScenarioLayouts { get { return scenarioLayouts != null && scenarioLayouts.Any(); } }
        public IEnumerable<LayoutItem> ScenarioLayouts { get { return scenarioLayouts; } }

        private static string _(string message)
        {
            return Translator.gettextTranslate(message);
        }

        /// <summary>
        /// Asks for a name and asks again, with the entered text kept, when the name has invalid
        /// characters. A name that matches an existing user layout needs OK before it is
        /// overwritten. UpdateUserLayouts must have filled userLayouts first.
        /// </summary>
        private void SaveNamedUserLayout(string input = null)
        {
            ITextInputDialog dialog = TextInputDialog.Create();
            dialog.Title = Properties.Resources.DialogTitleSaveNamedUserLayout;
            dialog.Question = _("Save layout as:");

            if (input != null)
            {
                dialog.Input = input;
            }

            if (dialog.ShowDialog() == true)
            {
                var name = dialog.Input;

                if (!LayoutManager.IsValidFileName(name))
                {
                    MessageBox.Show(_("File name contains invalid characters, please type another name."));
                    SaveNamedUserLayout(name);
                    return;
                }

                var overwrite = false;
                foreach (var layout in userLayouts)
                {
                    if (layout.Name == name)
                    {
                        overwrite = true;
                        break;
                    }
                }

                if (overwrite && MessageBox.Show(_("Layout with that name does already exist. Overwrite layout?"), AssemblyInfo.GetAssemblyInfo(AssemblyInfoEnum.Product), MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }

                layoutManager.SaveUserLayout(name);
                MessageBox.Show(_("Layout saved as:") + " " + name);
            }
        }

        /// <summary>
        /// Opens the user or factory layout folder, filtered to names ending in layout.xml. A
        /// missing file or a failed load is reported to the user.
        /// </summary>
        private void BrowseLayouts(bool factory)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Layouts|*layout.xml|All Files|*.*";
            dlg.InitialDirectory = LayoutManager.GetPath(factory);

            if (dlg.ShowDialog() == true)
            {
                if (!File.Exists(dlg.FileName))
                {
                    MessageBox.Show(_("MainView_SpecifiedFileDoesNotExist"));
                    return;
                }

                if (!layoutManager.LoadBrowseLayout(dlg.FileName))
                {
                    MessageBox.Show(_("MainView_UnableToLoadLayout"));
                }
            }
        }

        /// <summary>
        /// Does nothing while the main window is hidden; otherwise a failed restore shows a
        /// message.
        /// </summary>
        private void BackToLastLayout()
        {
            if (Application.Current.MainWindow.IsVisible && !layoutManager.BackToLastLayout())
            {
                MessageBox.Show(_("MainView_NoLayoutAvailableTryAgain"));
            }
        }

        /// <summary>
        /// Update the widgets
        /// </summary>
        public void UpdateUserLayouts()
        {
            userLayouts = layoutManager.ListUserLayouts().ToList();
            NotifyPropertyChanged(() => UserLayouts);
            NotifyPropertyChanged(() => HasUserLayouts);
        }

        /// <summary>
        /// Update the widgets
        /// </summary>
        public void UpdateScenarioLayouts()
        {
            scenarioLayouts = layoutManager.ListScenarioLayouts();
            NotifyPropertyChanged(() => ScenarioLayouts);
            NotifyPropertyChanged(() => HasScenarioLayouts);
        }
        #endregion

        #region Pane handling

        public bool ShowPluginDivider { get; set; }

        /// <summary>
        /// The pane set depends on patient case mode, manikin type, whether the session mode is
        /// rqid, and the hardware feature groups. StandardPanes and PluginPanes filter this same
        /// list.
        /// </summary>
        public IEnumerable<PaneBase> Panes
        {
            get
            {
                return paneManager.GetPanes(IsPatientCaseMode, SessionManager.@get().ManikinType, GetSessionModeName().Equals(SESSIONMODE_NAME_RQID), ManikinCapabilitiesModel.get().GetHwFeatureGroups());
            }
        }

        public IEnumerable<PaneBase> StandardPanes
        {
            get
            {
                return paneManager.GetPanes(IsPatientCaseMode, SessionManager.@get().ManikinType, GetSessionModeName().Equals(SESSIONMODE_NAME_RQID), ManikinCapabilitiesModel.get().GetHwFeatureGroups()).Where((p, _) => !(p is PluginPane));
            }
        }

        /// <summary>
        /// The divider flag is cleared when this getter runs. Because Where is deferred, it is set
        /// again only while the result is enumerated and a plugin pane is met. Only the first pane
        /// for each ContentId is returned, tracked in the closure's name list.
        /// </summary>
        public IEnumerable<PaneBase> PluginPanes
        {
            get
            {
                ShowPluginDivider = false;
                NotifyPropertyChanged(() => ShowPluginDivider);

                var panenames = new List<string>();

                // Ensure only one pane per ContentId
                return paneManager.GetPanes(IsPatientCaseMode, SessionManager.@get().ManikinType, GetSessionModeName().Equals(SESSIONMODE_NAME_RQID), ManikinCapabilitiesModel.get().GetHwFeatureGroups()).
                    Where((p, _) =>
                    {
                        var found = panenames.Contains(p.ContentId);
                        if (!found)
                        {
                            panenames.Add(p.ContentId);
                        }

                        // See if we should show it
                        if (p is PluginPane)
                        {
                            ShowPluginDivider = true;
                            NotifyPropertyChanged(() => ShowPluginDivider);
                        }
                        return p is PluginPane && !found;
                    });
            }
        }

        bool isDynamicEventView = false;
        public bool IsDynamicEventView
        {
            get
            {
                return isDynamicEventView;
            }
            // Passed to PaneManager only when the value actually changes.
            set
            {
                if (isDynamicEventView == value)
                {
                    return;
                }
                isDynamicEventView = value;
                paneManager.SetDynamicEventView(isDynamicEventView);
                NotifyPropertyChanged(() => IsDynamicEventView);
            }
        }

        /// <summary>
        /// Clears every stored "do not show again" choice in the three places that keep them, then
        /// confirms this to the user.
        /// </summary>
        public void ShowDisabledMessages()
        {
            DisableableMessage.ClearAllChoices();
            CustomMessageDialog.ClearAllChoices();
            paneManager.GetWarningManager().ClearAllDoNotShowAgain();
            MessageBox.Show(Properties.Resources.MessageBoxLib_ShowDisabledMessagesAgain);
        }
        #endregion
        /// <summary>
        /// Every event is logged first; values without a branch do nothing.
        /// </summary>
        private void HandleEvent(EventEnum ev)
        {
            Log.Info("Event triggered: {0}", ev);

            if (ev == EventEnum.StartNewSession)
            {
                OnStartSession(ev);
            }
            else if (ev == EventEnum.RestartSession)
            {
                // With a debrief system and a changed session, a dialog asks for confirmation
                // first, and only its second button proceeds.
                var proceed = true;
                if (IsUsingDebriefSystem && StartupLib.IsSessionChanged)
                {

                    string text;
                    if (MasterManager.@get().IsUsingSimCaptureServer)
                    {
                        text = Properties.Resources.RestartSession_Text2;
                    }
                    else
                    {
                        text = Properties.Resources.RestartSession_Text;
                    }

                    ICustomMessageDialog dialog = CustomMessageDialog.Create("restartSession", false);
                    dialog.SetupButtons(Properties.Resources.RestartSession_Title,
                                text,
                                Properties.Resources.RestartSession_Cancel,
                                Properties.Resources.RestartSession_Cancel,
                                Properties.Resources.RestartSession_Button,
                                Properties.Resources.RestartSession_Title,
                                "", "", "", "");
                    if (dialog.ShowDialog() == true)
                    {
                        proceed = dialog.DialogResult == CustomDialogResult.Second;
                    }
                    else
                    {
                        proceed = false;
                    }
                }

                if (proceed)
                {
                    // The restart runs once session files are collected; the callback chooses the
                    // patient or scenario restart.
                    if (ContinueWithoutSavingTheme())
                    {
                        // Do not trigger debriefing...
                        disableDebriefLaunch.paramValue = true;

                        SessionManager.@get().SetStopScenarioReason("StartSession");


                        // Workaround for error 5245
                        if (!SessionManager.@get().IsVirtualManikin && ElteNoWPF.Manikin_PC_Status.Manikin_PC_StatusManager.Instance.IsSimMan3GType)
                        {
                            // Give the manikin time to reboot a bit...
                            Thread.Sleep(1000);
                        }

                        CollectSessionFiles(false, () =>
                        {
                            StartupLib.ShowInProgress(Properties.Resources.MessageBoxLib_Loading);

                            if (isPatientCaseMode)
                            {
                                OnRestartPatient();
                            }
                            else
                            {
                                OnRestartScenario();
                            }
                        });
                    }
                }
            }
            else if (ev == EventEnum.SaveTheme)
            {
                paneManager.SaveTheme();
            }
            else if (ev == EventEnum.ReloadSession)
            {
                // Do not trigger debriefing...
                disableDebriefLaunch.paramValue = true;

                SessionManager.@get().SetStopScenarioReason("StartSession");
                StartupLib.ShowInProgress(Properties.Resources.MessageBoxLib_Loading);

                OnReloadSession();
            }
            else if (ev == EventEnum.ToggleScenarioExecuterMode)
            {
                OnToggleScenarioExecuterMode();
            }
            else if (ev == EventEnum.GotoDebriefViewer)
            {
                OnGoToDebriefViewer();
            }
            else if (ev == EventEnum.TransferMediaFiles)
            {
                OnTransferMedia();
            }
            else if (ev == EventEnum.AutoLabReports)
            {
                OnAutoLabReports();
            }
            else if (ev == EventEnum.Exit)
            {
                RaiseRequestClose(true);
            }
            else if (ev == EventEnum.CommonActions_123)
            {
                paneManager.CommonActionsList.activate123View();
            }
            else if (ev == EventEnum.CommonActions_ABC)
            {
                paneManager.CommonActionsList.activateABCView();
            }
            else if (ev == EventEnum.CommonActions_Custom)
            {
                paneManager.CommonActionsList.activateCustomView();
            }
            else if (ev == EventEnum.AddVideoBookmark)
            {
                AddVideoBookmark();
            }
            else if (ev == EventEnum.PatientMonitor)
            {
                ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " EFMMode:PM");
            }
            else if (ev == EventEnum.EFMPatientMonitor)
            {
                ObsaVex.ApplicationExecuter.@get().startPatientMonitor(StartupLib.GetConnectionArguments() + " EFMMode:EFM");
            }
            else if (ev == EventEnum.ToggleVcaSpeak)
            {
                Global.VcaLib.ToggleSpeak();
            }
            else if (ev == EventEnum.ToggleVcaMute)
            {
                // Goes through the property so that the mute choice is saved and applied.
                IsMuteManikinSounds = !IsMuteManikinSounds;
            }
            else if (ev == EventEnum.VoiceConf)
            {
                WindowHelper.BringToFrontIfExist(Global.VcaLib.ApplicationName);
            }
            else if (ev == EventEnum.SimulationSetup)
            {
                ObsaVex.ApplicationExecuter.@get().startSimulationSetupAssistant();
            }
            else if (ev == EventEnum.ProfileEditor)
            {
                var options = "skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.SimDesigner)
            {
                ObsaVex.ApplicationExecuter.@get().startSimDesigner(SessionManager.@get().GetCurrentSessionFilePath());
            }
            else if (ev == EventEnum.ActionEditor)
            {
                var actionFile = ObsaVex.SessionManager.@get().GetCurrentUserActionPath();
                ObsaVex.ApplicationExecuter.@get().startActionEditor(actionFile);
            }
            else if (ev == EventEnum.LaunchSessionViewer)
            {
                AskLaunchLocalDebriefingSystem();
            }
            else if (ev == EventEnum.SpO2MonitorProbeSetup)
            {
                OnSpO2MonitorProbeSetup();
            }
            else if (ev == EventEnum.ResetBloodCounter)
            {
                OnResetBloodCounter();
            }
            else if (ev == EventEnum.FillPrimeFluidsWizard)
            {
                OnFillPrimeFluidsSetup();
            }
            else if (ev == EventEnum.CalibrateBP)
            {
                OnCalibrateBP();
            }
            else if (ev == EventEnum.CalibrateIVFlowMeter)
            {
                OnCalibrateIVFlow();
            }
            else if (ev == EventEnum.ChangeIVCatheterFilter)
            {
                OnChangeIVFilter();
            }
            else if (ev == EventEnum.ParamLoggerGUI)
            {
                // A new logger window opens only while parameter logging is off.
                if (!ParameterLogger.Get().LoggingEnabled)
                {
                    ElteNo.ParameterLoggerGUI by = new ElteNo.ParameterLoggerGUI(_lleapSimulationEventHubHandlerService);
                    by.Show();
                }
            }
            else if (ev == EventEnum.CheckManikinStatistics)
            {
                CheckStatistics();
            }

            else if (ev == EventEnum.ConfigGeneralUnits)
            {
                // The Config events each open the profile editor directly at one setting through a
                // goto option.
                var options = "goto:capnometerUnit skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigGeneralClientControl)
            {
                var options = "goto:restartLLLEAP_AtServerShutDown skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigSoundVolumes)
            {
                var options = "goto:Alarmvolume skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigSimulatorHardware)
            {
                var options = "goto:manikinHardwarePauseMode skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigSimulatorAgeGender)
            {
                ICustomMessageDialog dialog = CustomMessageDialog.Create("useSFNW", false);
                dialog.SetupButtons(Translator.gettextTranslate("ConfigAgeGenderTitle"),
                                Translator.gettextTranslate("ConfigAgeGenderText"),
                                Properties.Resources.ButtonOk,
                                Properties.Resources.ButtonOk,
                                "", "", "", "", "", "");
                dialog.ShowDialog();
            }
            else if (ev == EventEnum.ConfigLayoutCurveSpeed)
            {
                var options = "goto:curveSpeed skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigDefibrillatorSettings)
            {
                var options = "goto:defibSecondsOfCprBeforeAnalysis skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigGeneralAlarmSettings)
            {
                var options = "goto:pauseAlarmsTimeout skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigVitalSigns)
            {
                var options = "goto:monitorAdultAbpSysUpperLimit skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigEFMMonitor)
            {
                var options = "goto:fetalMonitorScrolling skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigOverrideNames)
            {
                var options = "goto:drug:alias:ATNAA skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigUnitsDose)
            {
                var options = "goto:drug:admin_name:49:1 skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigCPRGuidelines)
            {
                var options = "goto:CPRfeedback skipOpenDialog:true";
                ObsaVex.ProfileManager.@get().OpenProfileEditor(options);
            }
            else if (ev == EventEnum.ConfigAvailablePlugins)
            {   // Show the configuration dialog for available plugins
                // After plugins are reconfigured, ReloadPaneManagerAfterPluginReload rebuilds the
                // panes.
                var pluginConfigDialog = new Dialogs.PluginSecurity.Services.PluginConfigDialogService(_lleapSimulationEventHubHandlerService, PluginServicesProvider.PluginService);
                pluginConfigDialog.ConfigPlugins(false, ReloadPaneManagerAfterPluginReload);
            }
            else if (ev == EventEnum.ManikinActiveInPause)
            {
                IsManikinActiveInPause = !IsManikinActiveInPause;
            }
            else if (ev == EventEnum.MessagesHistory)
            {
                OnTechnicalAlertsBrowser();
            }
            else if (ev == EventEnum.MessagesConfigure)
            {
                OnConfigureMessages();
            }
            else if (ev == EventEnum.SimStore2020Browse)
            {
                // Opens a fixed web address in the default handler and returns.
                System.Diagnostics.Process.Start("https://scenarios.example");
                return;
            }
            else if (ev == EventEnum.SimStore2020SupportMaterial)
            {
                // When the scenario is in the cloud catalogue, the online support page is tried
                // first, with 1 s connect and read timeouts. An empty response returns without
                // opening anything, and a non-empty one opens the page. Any exception falls back
                // to the local support window, which uses the scenario file or, in patient case
                // mode with no file, the patient id.
                var scenarioFilePath = SessionManager.@get().ScenarioFilePath;
                var scenario = ScenarioCloudManager.Get().FindScenarioByPath(scenarioFilePath);
                if (scenario != null)
                {
                    try
                    {
                        var url = PublicConstants.SUPPORTMATERIAL_URL + scenario._id;
                        var request = System.Net.WebRequest.CreateHttp(url);
                        request.Timeout = 1000;
                        request.ReadWriteTimeout = 1000;
                        var response = (System.Net.HttpWebResponse)request.GetResponse();
                        if (response != null && response.ContentLength < 1) // Response is valid, but empty
                        {
                            return;
                        }
                        response.Close();
                        System.Diagnostics.Process.Start(url);
                        return;
                    }
                    catch
                    {
                        Log.Info("No internet when checking support material");
                    }
                }
                if (!string.IsNullOrEmpty(scenarioFilePath))
                {
                    _simstore2020SupportMaterial = new SimStore2020_SupportMaterial(scenarioFilePath);
                    _simstore2020SupportMaterial._viewModel.LoadSimStoreSupportMaterial();
                    _simstore2020SupportMaterial.Show();
                }
                else if (isPatientCaseMode)
                {
                    scenarioFilePath = SessionManager.@get().GetCurrentPatientID();
                    _simstore2020SupportMaterial = new SimStore2020_SupportMaterial(scenarioFilePath);
                    _simstore2020SupportMaterial._viewModel.LoadSimStoreSupportMaterial();
                    _simstore2020SupportMaterial.Show();
                }
            }
            else if (ev == EventEnum.EFMEditor)
            {
                CtgGUI.Ctg.CtgInstructorMonitor_VM.ShowEFMEditor();
            }
            else if (ev == EventEnum.Help)
            {
                HelpLib.ShowHelp();
            }
            else if (ev == EventEnum.About)
            {
                HelpLib.ShowAbout();
            }
            else if (ev == EventEnum.LicenseManager)
            {
                LicenseLib.LicenseManager.OpenLicenseManagerApplication(false, false);
            }
            else if (ev == EventEnum.TogglePaused)
            {
                TogglePaused();
            }
            else if (ev == EventEnum.BackToLastLayout)
            {
                BackToLastLayout();
            }
            else if (ev == EventEnum.ResetLayout)
            {
                layoutManager.LoadFactoryLayout();
            }
            else if (ev == EventEnum.SaveLayout)
            {
                SaveNamedUserLayout();
            }
            else if (ev == EventEnum.BrowseUserLayouts)
            {
                BrowseLayouts(false);
            }
            else if (ev == EventEnum.BrowseFactoryLayouts)
            {
                BrowseLayouts(true);
            }
            else if (ev == EventEnum.AddComment)
            {
                AddComment(null);
            }
            else if (ev == EventEnum.EndSession)
            {
                OnEndSession();
            }
            else if (ev == EventEnum.FastForward)
            {
                if ((pauseEvent != null) && (!pauseEvent.paramValue))
                {
                    Global.SessionLib.FastForward();
                }
            }
            else if (ev == EventEnum.StartOrResume)
            {
                StartOrResume();
            }
            else if (ev == EventEnum.OpenInstallationDialog)
            {
                configStartOrEditWindowControl?.ShowWindow();
            }
            else if (ev == EventEnum.EditingBeforeStarting)
            {
                EditingBeforeStarting = true;
            }
            else if (ev == EventEnum.Pause)
            {
                Pause();
            }
            else if (ev == EventEnum.ShowDisabledMessages)
            {
                ShowDisabledMessages();
            }
            else if (ev == EventEnum.DefaultEventView)
            {
                IsDynamicEventView = false;
            }
            else if (ev == EventEnum.DynamicEventView)
            {
                IsDynamicEventView = true;
            }
            else if (ev == EventEnum.ToggleDynamicEventView)
            {
                IsDynamicEventView = !IsDynamicEventView;
            }
            else if (ev == EventEnum.ScenarioUnpacked)
            {
                // Once the scenario is unpacked, its resources are loaded and the layout manager,
                // languages and panes are updated.
                SessionManager.@get().loadScenarioResources();
                layoutManager.ScenarioIsUnpacked = true;
                LanguageUpdated();
                paneManager.ScenarioUnpacked();
            }
            else if (ev == EventEnum.DebriefingFailed)
            {
                StartupLib.GetDebriefingSystem();
                SessionManager.@get().RevertToLastSessionSavedTime();
                // The first button falls back to local debriefing, after stopping the local viewer
                // when debriefing was already local, and also triggers the debrief doc. The second
                // button only retries the debrief. Any other result opens the start-new-session
                // window once per debrief cycle.
                ICustomMessageDialog dialog = CustomMessageDialog.Create("DebriefingFailed", true);
                dialog.Icon = System.Drawing.SystemIcons.Warning;
                if (StartupLib.IsLocalDebriefing.GetValueOrDefault())
                {
                    dialog.SetupButtons(
                            "",
                            Properties.Resources.DebriefingFailed_Local,
                            Properties.Resources.Debriefing_LocalFallbackRestart_Text,
                            Properties.Resources.DebriefingMissing_LocalFallback_Tooltip,
                            Properties.Resources.Debriefing_Retry_Debrief_Text,
                            Properties.Resources.Debriefing_Retry_Debrief_Tooltip,
                            "", "", "", "");
                }
                else
                {
                    dialog.SetupButtons(
                            "",
                            Properties.Resources.DebriefingFailed,
                            Properties.Resources.Debriefing_LocalFallback_Text,
                            Properties.Resources.DebriefingMissing_LocalFallback_Tooltip,
                            Properties.Resources.Debriefing_Retry_Debrief_Text,
                            Properties.Resources.Debriefing_Retry_Debrief_Tooltip,
                            "", "", "", "");
                }
                if (dialog.ShowDialog() == true)
                {
                    if (dialog.DialogResult == CustomDialogResult.First)
                    {
                        if (StartupLib.IsLocalDebriefing.GetValueOrDefault())
                        {   // Try local debriefing again, it might have been hanging.
                            Tools.TryKillLocalServer("SimViewer");
                        }
                        LaunchLocalDebriefingSystem();
                        debriefEvent.TriggerEvent(null, null);

                    }
                    else if (dialog.DialogResult == CustomDialogResult.Second)
                    {
                        debriefEvent.TriggerEvent(null, null);
                    }
                    else
                    {
                        if (!haveShownStartNewSessionWindowAfterDebrief)
                        {
                            haveShownStartNewSessionWindowAfterDebrief = true;
                            OnStartSession(EventEnum.StartNewSession, true);
                        }
                    }
                }
            }
            else if (ev == EventEnum.DebriefingMissing)
            {
                StartupLib.GetDebriefingSystem();
                // Shown only while the debrief doc is false. The dialog is non-modal; its field is
                // cleared when a button is pressed, and the first button launches local
                // debriefing. DebriefingConnectionRestored closes it if it is still open.
                if ((debriefEvent != null) && (!debriefEvent.paramValue))
                {
                    msgDlgLostDebrief = CustomMessageDialog.Create("DebriefingMissing", true);
                    msgDlgLostDebrief.Icon = System.Drawing.SystemIcons.Warning;
                    if (StartupLib.IsLocalDebriefing.GetValueOrDefault())
                    {
                        msgDlgLostDebrief.SetupButtons(
                            "",
                            Properties.Resources.DebriefingMissing_Local,
                            Properties.Resources.Debriefing_LocalFallbackRestart_Text,
                            Properties.Resources.DebriefingMissing_LocalFallback_Tooltip,
                            Properties.Resources.Debriefing_Retry_Text,
                            Properties.Resources.DebriefingMissing_Retry_Tooltip,
                            "", "", "", ""
                            );
                    }
                    else
                    {
                        msgDlgLostDebrief.SetupButtons(
                            "",
                            Properties.Resources.DebriefingMissing,
                            Properties.Resources.Debriefing_LocalFallback_Text,
                            Properties.Resources.DebriefingMissing_LocalFallback_Tooltip,
                            Properties.Resources.Debriefing_Retry_Text,
                            Properties.Resources.DebriefingMissing_Retry_Tooltip,
                            "", "", "", ""
                            );
                    }

                    msgDlgLostDebrief.Show(new Action<CustomDialogResult>(buttonPressed =>
                    {
                        msgDlgLostDebrief = null;

                        if (buttonPressed == CustomDialogResult.First)
                        {
                            if (StartupLib.IsLocalDebriefing.GetValueOrDefault())
                            {   //Try local debriefing again, it might have been hanging.
                                Tools.TryKillLocalServer("SimViewer");
                            }
                            LaunchLocalDebriefingSystem();
                        }
                    }));
                }
            }
            else if (ev == EventEnum.DebriefingConnectionRestored)
            {
                StartupLib.GetDebriefingSystem();
                if (msgDlgLostDebrief != null)
                {
                    msgDlgLostDebrief.Close();
                }
            }
            else if (ev == EventEnum.TimerWindow)
            {
                // Recreates the timer window if it was never made or has been closed.
                if (timerDialog == null || timerDialog.IsClosed)
                {
                    timerDialog = new Dialogs.TimerDialog(_lleapSimulationEventHubHandlerService);
                }
                
                timerDialog.Show();

                try
                {
                    // show almost on top of the mouse pointer
                    System.Windows.Window main = Application.Current.MainWindow;

                    
                    // Converts the mouse position from device pixels to WPF units using the screen
                    // DPI; at 144 DPI, a pixel position of 300 becomes 200. Subtracting the height
                    // puts the window's bottom at the pointer. Failures are ignored.
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                    {
                        var position = main.PointToScreen(Mouse.GetPosition(main));
                        timerDialog.Left = position.X * 96d / g.DpiX;
                        timerDialog.Top = position.Y * 96d / g.DpiY - (double)(timerDialog.Height);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Messenger pause and resume requests go through the same checks as the menu commands.
        /// </summary>
        private void HandlePauseResume(PauseResumeEnum ev)
        {
            if (ev == PauseResumeEnum.Pause)
            {
                Pause();
            }
            else if (ev == PauseResumeEnum.Resume)
            {
                StartOrResume();
            }
        }
        private void HandleStopQuit(StopQuitState ev)
        {
            if (ev == StopQuitState.Stop)
            {
                OnEndSession();
            }
            else if (ev == StopQuitState.Quit)
            {
                RaiseRequestClose(true);
            }
        }

        /// <summary>
        /// Asks first, then launches without opening the debrief view.
        /// </summary>
        private static void AskLaunchLocalDebriefingSystem()
        {
            if (MessageBox.Show(
                Properties.Resources.LaunchLocalSessionViewerText,
                Properties.Resources.LaunchLocalSessionViewerTitle,
                MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                LaunchLocalDebriefingSystem(false);
            }
        }

        /// <summary>
        /// Registers this host as the debriefing system, trying up to five times with a 1 s sleep
        /// after each failure, so at most about 5 s of waiting. On success the host is selected as
        /// a manual local system and, by default, GotoDebriefViewer is published. On failure the
        /// user sees a message. Returns whether registration succeeded.
        /// </summary>
        private static bool LaunchLocalDebriefingSystem(bool triggerGotoDebrief = true)
        {
            Log.Info("Launch local debriefing system");

            bool isOK = false;
            for (int i = 0; i < 5; i++)
            {
                isOK = NetClientManager.sGet().SetDebriefingSystem(HostNameInfo.GetBonjourAndAliveDataName(), false);
                if (isOK)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            if (isOK)
            {
                StartupLib.SelectDebriefSystem(new Debriefing
                {
                    IsEnabled = true,
                    CanConnect = true,
                    Name = HostNameInfo.GetBonjourAndAliveDataName().ToUpperInvariant(),
                    Hostname = HostNameInfo.GetBonjourAndAliveDataName() ?? "",
                    Address = "",
                    IsManual = true,
                    Type = DebriefingType.Local,
                    Comment = ""
                }, true);

                Log.Info("Launch local debriefing system succeeded: {0}", HostNameInfo.GetBonjourAndAliveDataName());

                if (triggerGotoDebrief)
                {
                    Messenger.Publish(EventEnum.GotoDebriefViewer);
                }
            }
            else
            {
                Log.Info("Launch local debriefing system failed: {0}", HostNameInfo.GetBonjourAndAliveDataName());
                MessageBox.Show(null,
                    Properties.Resources.LocalDebriefingSystemCannotBeLaunched, "",
                    MessageBoxButtons.OK);
            }

            return isOK;
        }

        #region Message dialogs

        /// <summary>
        /// Non-modal missing-debrief dialog; null when none is open.
        /// </summary>
        ElteNo.ICustomMessageDialog msgDlgLostDebrief = null;



        #endregion


        #region methods used during outer resizing of the app
        /// <summary>
        /// The main window is to have this client area - update subviews
        /// </summary>
        public void OnResize(int left, int top, int width, int height)
        {
            // Stores the client rectangle, moves the start-or-edit window into it, and gives
            // parentForm the main window's size and position, with the doubles truncated to int.
            _clientLeft = left;
            _clientTop = top;
            _clientWidth = width;
            _clientHeight = height;

            configStartOrEditWindowControl?.MoveWindow(Util.MainWindow, _clientLeft, _clientTop, _clientWidth, _clientHeight);
            if (parentForm != null)
            {
                parentForm.Size = new System.Drawing.Size((int)Util.MainWindow.Width, (int)Util.MainWindow.Height);
                parentForm.Location = new System.Drawing.Point((int)Util.MainWindow.Left, (int)Util.MainWindow.Top);
            }
        }
        #endregion

        public void UpdateGUILock()
        {
            paneManager.UpdateGUILock(ManikinCapabilitiesModel.get().GetHwFeatureGroups());
        }

        /// <summary>
        /// Collects files through the debrief path only when logAutoSaveEnable is "true" and the
        /// server connection is fine; otherwise the callback runs at once on the calling thread.
        /// allowTriggerShowDebrief false stops the files-ready handler from opening the debriefer.
        /// A worker thread waits for DownloadDebriefFiles to signal, using logAutoSaveTimeout as
        /// WaitOne milliseconds, then runs the callback on the captured dispatcher whether it timed
        /// out or not.
        /// </summary>
        private void CollectSessionFiles(bool allowTriggerShowDebrief, Action callbackWhenDone)
        {
            triggerShowDebrief = allowTriggerShowDebrief;
            _collectedSessionFiles = true;


            if (System.Configuration.ConfigurationManager.AppSettings["logAutoSaveEnable"] == "true")
            {
                if (NetClientManager.sGet().isServerConnectionOk())
                {
                    ClientWarningManager.@get().reportTrace("Collecting session files");
                    var dispatcher = Dispatcher.CurrentDispatcher;
                    dispatcher.Invoke(() => { sessionFilesCollected = new AutoResetEvent(false); });

                    disableDebriefUpload.paramValue = true;
                    TriggerDebrief(false);
                    new Thread(() =>
                    {
                        if (!sessionFilesCollected.WaitOne(int.Parse(System.Configuration.ConfigurationManager.AppSettings["logAutoSaveTimeout"])))
                        {
                            ClientWarningManager.@get().reportTrace("CollectSessionFiles, postCollectionThread waitOne did timeout, debrief will not be triggered.");
                        }
                        else
                        {
                            ClientWarningManager.@get().reportTrace("Session file collection done");
                        }

                        sessionFilesCollected = null;
                        dispatcher.Invoke(() =>
                        {
                            if (callbackWhenDone != null)
                            {
                                ClientWarningManager.@get().reportTrace("CollectSessionFiles callbacks called");
                                callbackWhenDone();
                            }
                        });
                    }).Start();
                    return;
                }
            }

            if (callbackWhenDone != null)
            {
                callbackWhenDone();
            }
        }


        #region Persist User Settings
        /// <summary>
        /// If the debriefing system is missing, DebriefingMissing is published instead. Otherwise,
        /// with a server connection, the voice link is closed and the debrief doc is set and
        /// triggered unless it is already true, with a progress dialog shown when requested.
        /// </summary>
        private void TriggerDebrief(bool showProgressDialog)
        {
            if (debriefingSystem_MissingOrLost.paramValue == 1)
            {
                Messenger.Publish(EventEnum.DebriefingMissing);
                return;
            }

            if (NetClientManager.sGet().isServerConnectionOk())
            {
                Global.VcaLib.IsManikinSpeakOpen = false;

                if (debriefEvent.paramValue == false)
                {
                    if (showProgressDialog)
                    {
                        StartupLib.ShowInProgress(Translator.gettextTranslate("DebriefingInProgress"));
                    }
                    debriefEvent.paramValue = true;
                    debriefEvent.TriggerEvent(null, null);
                }
            }
        }

        /// <summary>
        /// Runs on the thread started by OnDebriefFilesReady. A non-master client continues only
        /// when it is the only instructor client. It collects end-of-session files, then sends the
        /// end and lifetime events on a background task. The finally block signals
        /// sessionFilesCollected even after errors, which releases the waiter in
        /// CollectSessionFiles.
        /// </summary>
        private void DownloadDebriefFiles()
        {
            if (!SessionManager.@get().isMasterClient())
            {
                // Trigger a download on behalf of the master client if only one IA is connected
                if (NetClientManager.sGet().getRegisteredClientInfos().Where(item => item.ClientType == ClientType.Instructor).Count() > 1)
                {
                    Log.Info("Client is not master client, so skip upload of debrief");
                    return;
                }
                Log.Info("Client is not master client, but the only ia client, so continue with upload of debrief");
            }

            try
            {
                String cprEventsData = null;
                String cprConfigData = null;
                try
                {
                    debriefFileCollector.EndOfSessionCollect(collectedDebriefFiles.paramValue, SAPS_ScenarioName?.paramValue ?? "", isPatientCaseMode, out cprEventsData, out cprConfigData);
                }
                catch (Exception ex)
                {   // Catching ex to avoid bad io architecture to crashing the client
                    Log.Info($"Error collecting session files {ex}");
                }
                Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        await simEventsHandler.SendTrainingSessionEndEventAsync(cprEventsData, cprConfigData).ConfigureAwait(false);
                        await simEventsHandler.SendManikinLifetimeEventAsync().ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Error sending event");
                    }
                });
            }
            catch (Exception ex)
            {
                ClientWarningManager.@get().reportException(ex);
            }
            finally
            {
                Dispatcher.CurrentDispatcher.Invoke(() =>
                {
                    if (sessionFilesCollected != null)
                    {
                        sessionFilesCollected.Set();
                    }
                });
            }
        }

        /// <summary>
        /// Searches the discovered servers for the one named in MasterManager's doc, polling up to
        /// 30 times and sleeping 100 ms while none are known, so about 3 s in total. If the server
        /// is found, PingToFindBestIP picks one of its addresses; otherwise the name itself is the
        /// target. The session is released and the debrief app started for it. Returns StartupLib's
        /// current debriefing system.
        /// </summary>
        private Debriefing ShowSimViewServer()
        {
            var debriefServerBonjournName = MasterManager.@get().avs2ServerNameDoc.paramValue;


            var sawvm = new SelectDebriefingViewModel(_lleapSimulationEventHubHandlerService);
            sawvm.Start();

            List<System.Net.IPAddress> debriefAddressHostNames = new List<System.Net.IPAddress>();

            for (int i = 0; i < 30; i++) // Keeps trying on purpose here until a debrief server is found. It should time out after a while with 30.
            {
                if (sawvm.HasSimViewServers == false)
                {
                    Application.Current.Dispatcher.Invoke(delegate { }, DispatcherPriority.Background);
                    Thread.Sleep(100);
                    continue;
                }

                foreach (var Server in sawvm.SimViewServers)
                {
                    if (Server.Hostname.Equals(debriefServerBonjournName, StringComparison.InvariantCultureIgnoreCase) && Server.IpList != null)
                    {
                        debriefAddressHostNames = Server.IpList;
                        break;
                    }
                }
                if (debriefAddressHostNames.Count > 0)
                {
                    break;
                }
            }
            
            sawvm.Stop(StopMethod.GoToPrevious);

            var targetIpObj = debriefServerBonjournName;
            if (debriefAddressHostNames.Count > 0)
            {
                var ip = NetworkTools.PingToFindBestIP(250, debriefAddressHostNames);
                if (ip != null)
                {
                    targetIpObj = ip.ToString();
                }
            }
            var debriefingSystem = StartupLib.GetDebriefingSystem();

            var wcursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var sessionId = MasterManager.@get().avs2SessionID.paramValue;
            NetClientManager.sGet().ReleaseDebriefingSystem(sessionId);
            Cursor.Current = wcursor;

            AVS2.Debrief.startDebriefApp(sessionId, (int)SessionManager.@get().SessionLicense, targetIpObj, true);

            return debriefingSystem;
        }

        /// <summary>
        /// Opens the server debrief app when one is in use, then queues the start-new-session
        /// window once per debrief cycle with that system as the override. The stop reason is set
        /// only when a debriefing system exists.
        /// </summary>
        private void ShowDebriefer()
        {

            Debriefing currentAVS2Server = null;
            if (MasterManager.@get().IsUsingSimViewServer)
            { // If we have server AVS2, we show the selection window
                currentAVS2Server = ShowSimViewServer();
            }

            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(() =>
            {
                SessionManager.@get().UpdateSavedSessionTime();
                if (!haveShownStartNewSessionWindowAfterDebrief)
                {
                    haveShownStartNewSessionWindowAfterDebrief = true;
                    OnStartSession(EventEnum.StartNewSession, true, currentAVS2Server);
                }
            }));

            currentAVS2Server = StartupLib.GetDebriefingSystem();
            if (currentAVS2Server != null)
            {   // Only if we actually have a debriefing system.
                SessionManager.@get().SetStopScenarioReason("StartSession");
            }
        }


        /// <summary>
        /// Handles file readiness on a new thread: download, close the progress dialog, then show
        /// the debriefer only if triggerShowDebrief allows it and the session has run, meaning
        /// centiSeconds is above 0.
        /// </summary>
        private void OnDebriefFilesReady(object sender, PropertyChangedEventArgs args)
        {
            Cursor.Current = Cursors.Default;

            Thread thread = new Thread(o =>
            {
                DownloadDebriefFiles();

                StartupLib.CloseInProgress();

                if (triggerShowDebrief && centiSeconds.paramValue > 0) // Even if centiseconds are received narrow down to avoid debrief at startup
                {
                    ShowDebriefer();
                }
            });
            thread.Start();
        }
        #endregion
        SimStore2020_SupportMaterial _simstore2020SupportMaterial;

        #region Update screen
        Dialogs.TimerDialog timerDialog = null;
        /// <summary>
        /// Returns while the window is hidden and reporter roles are awaited; otherwise shows it.
        /// Before the session starts, while paused or before the pause doc exists, the
        /// start-or-edit window opens unless it is already visible, missing, or this is the first
        /// call. Pending warnings are cleared into the warning list, and helper view models and
        /// LayoutManager are told the window is shown.
        /// </summary>
        public void ShowMainWindow()
        {
            // ShowMainWindow is triggered from functionality like SelectReporterRolesViewModel.OkClicked()
            // Is only meant to display the instructor when it is ready to be used
            // This method finishes the initial configuration phase
            if (!Application.Current.MainWindow.IsVisible && SessionManager.@get().IsWaitingForReporterRoles)
            {
                return;
            }

            if (!Application.Current.MainWindow.IsVisible)
            {
                Application.Current.MainWindow.Show();
            }

            // Don't trigger the Start New Session/Edit Setup window unless this is a master client
            if (centiSeconds == null || centiSeconds.paramValue == 0)
            {
                if (pauseEvent == null || pauseEvent.paramValue)
                {
                    if(configStartOrEditWindowControl?.IsVisible == false && !firstTime)
                    {
                        rfidVM.AckNack.BeforeStartOrEditDialog();
                        EditingBeforeStarting = false;
                        configStartOrEditWindowControl?.ShowWindow();
                    }
                } // else if it was paused manually.... NOTHING!
            }

            if (clientWarningDlg != null && clientWarningDlg.HasUnclearedWarnings())
            {
                clientWarningDlg.ClearAllWarnings();
                clientWarningList.Show();
            }
            firstTime = false;
            inputDialog.MainWindowShown();
            ElteNo.Startup.EcoHubSelectUsersViewModel.Get(_lleapSimulationEventHubHandlerService).MainWindowShown();
            ElteNo.Startup.SimCaptureRegistrationViewModel.Get(_lleapSimulationEventHubHandlerService).MainWindowShown();
            layoutManager.MainWindowShown();
        }

        /// <summary>
        /// Hides the main window together with the media transfer view, layout, start-or-edit
        /// window, a visible warning dialog and an open timer window.
        /// </summary>
        private void HideMainWindow()
        {
            MediaTransferManager.@get(null).OnHideMainWindow();
            layoutManager.HideMainWindow();
            configStartOrEditWindowControl?.HideWindow();
            Application.Current.MainWindow.Hide();


            if (clientWarningDlg != null)
            {
                if (clientWarningDlg.Visible)
                    clientWarningDlg.Hide();
            }

            if(timerDialog != null)
            {
                if (!timerDialog.IsClosed)
                {
                    timerDialog.Close();
                }
            }
        }


        /// <summary>
        /// When debriefing starts, progress is shown unless upload is disabled, the session time is
        /// saved, the window is hidden and the wait cursor set. When it ends, the start-new-session
        /// window may show once more.
        /// </summary>
        private void DebriefStatusChanged(object sender, EventArgs args)
        {
            if (debriefEvent.paramValue)
            {
                if (!disableDebriefUpload.paramValue)
                {
                    StartupLib.ShowInProgress(Translator.gettextTranslate("DebriefingInProgress"));
                }
                SessionManager.@get().UpdateSavedSessionTime();
                HideMainWindow();
                Cursor.Current = Cursors.WaitCursor;
            }
            else
            {
                haveShownStartNewSessionWindowAfterDebrief = false;
            }
        }

        private void OnDebriefFilesUploadFailed(object sender, EventArgs args)
        {
            if (debriefFilesUploadFailed.paramValue == 1)
            {
                Messenger.Publish(EventEnum.DebriefingFailed);
                debriefFilesUploadFailed.paramValue = 0;
            }
        }

        /// <summary>
        /// Any value other than 1 means the debriefing system is back, and the published event
        /// closes the missing-debrief dialog.
        /// </summary>
        private void OnDebriefingSystem_MissingOrLost(object sender, EventArgs args)
        {
            if (debriefingSystem_MissingOrLost.paramValue != 1)
            {
                Messenger.Publish(EventEnum.DebriefingConnectionRestored);
            }
        }

        private void OnTransferMedia()
        {
            MediaTransferManager.@get().ShowDialog(); // In the ContentLib
        }

        private void OnAutoLabReports()
        {
            ReportManager.@get().ShowDialog();
        }
        private void OnUseDebriefingChanged(object sender, EventArgs args)
        {
            NotifyPropertyChanged(() => IsUsingDebriefSystem);
        }

        /// <summary>
        /// A change of master affects which menus are shown.
        /// </summary>
        private void OnMasterChanged(object sender, EventArgs args)
        {
            NotifyPropertyChanged(() => ShowReloadMenu);
            NotifyPropertyChanged(() => ShowRestartMenu);
        }
        #endregion

        /// <summary>
        /// Static pass-through to LayoutManager through the instance set by Create.
        /// </summary>
        public static void GrowComponent(PaneBase pane, Size contentSize)
        {
            instance.layoutManager.GrowComponent(pane, contentSize);
        }
    }
}
