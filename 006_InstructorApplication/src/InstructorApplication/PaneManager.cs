/*
 * Builds and owns the instructor application's panes and passes session lifecycle calls on to
 * them. Setup empties the pane list and registers every pane again in a fixed order. It reuses
 * controls cached in fields from earlier calls, tags each pane with the session modes it supports,
 * and gives many panes manikin and feature rules. Plugin panes are appended last. GetPanes filters
 * that list for a session mode, manikin type and feature set, while InitializeControls, the
 * UpdateGUI methods, SetLinkboxDisconnected and PrepareToClose walk the same list through the
 * interfaces each pane implements. Other methods reach specific panes directly through the cached
 * fields, so Setup must run before them.
 */
using InstructorApplication.Base;
using InstructorApplication.Dialogs.PluginSecurity;
using InstructorApplication.Panes;
using Zalrevel.Events.Models;
using Zalrevel.ManikinCapabilitiesHelper;
using Zalrevel.ManikinCapabilitiesLib;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using Zalrevel.Startup;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases;
using ElteNo;
using ElteNo.Properties;
using ElteNoPublic.Tools;
using ElteNoWPF;
using ElteNoWPF.RQI;
using ObsaVex;
using NetClientLib;
using NetParamLibCS;
using SapsCommonResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CtgGUI;

namespace InstructorApplication
{
    /// <summary>
    /// In this file the only change notification raised through PropertyChangedBase is for
    /// IsEventViewVisible, relayed from the events view pane.
    /// </summary>
    internal class PaneManager
        : PropertyChangedBase
    {
        /// <summary>
        /// Event hub service given at construction and passed on to the warning manager, prediction
        /// pane, monitor buttons pane and the detected plugins dialog.
        /// </summary>
        private readonly LleapEventHubHandlerService _lleapEventHubHandlerService;
        /// <summary>
        /// Registered panes in registration order. Setup empties and refills this list, so GetPanes
        /// returns panes in the order Setup adds them, and every loop here sees only the panes from
        /// the latest Setup call.
        /// </summary>
        private List<PaneBase> panes = new List<PaneBase>();

        PatientMonitorPane patientMonitor = null;
        /// <summary>
        /// Overlay window driven by the warning manager's callback; it is non-null only while the
        /// last callback asked for it to be shown.
        /// </summary>
        TransparentOverlay overlay = null;
        SessionControlPane sessionControlPane = null;
        SessionLogPane sessionLogPane = null;
        PredictionPane predictionPane = null;
        /// <summary>
        /// Created by the first Setup call and kept across later calls; InitializeWarningManager
        /// and GetWarningManager read it.
        /// </summary>
        WarningManager warning = null;

        CommonActionsList commonActionsList;
        private SoundControl soundControl;

        /// <summary>
        /// Cached pane instances. Setup creates each one on its first call and reuses it
        /// afterwards, so rules set inside a creation block are applied once, while rules set on a
        /// Wrap result are applied to a new wrapper on every call.
        /// </summary>
        private QCPRHistoryPane qcprHistoryPane;
        private QCPRLivePane qcprLivePane;
        private CtgMonitorControl ctgMonitorControl;
        private EventsViewPane eventsViewPane;
        private ObstetricsViewPane obstetricsViewPane;
        private CtgOptionsPane ctgOptionsPane;
        private AutoModeEyeControl autoModeEyeControl;
        private ManikinEventRegistration manikinEventRegistration;
        private LocalPCStatusPane localPCStatus;
        private ManikinStatusPane manikinStatus;
        private ConnectionsStatusPane connectionsStatus;
        private ManualModeEyeControl manualModeEyeControl;
        private CirculationAndFluidsStatus circulationAndFluidsStatus;
        private CommentControl commentControl;
        private TrendsControl trendsControl;
        private ModelControlContainer modelControlContainer;
        private AirwayBreathingPane airwayBreathing;
        private CirculationFluidsPane circulation_Fluids;
        private CirculationBleedingPane circulation_Bleeding;
        private ConvulsionsPane convulsionsPane;
        private FluidsPane fluidsPane;
        private AirwayStatus airwayStatus;
        private ThemeControlPane themeControlPane;

        /// <summary>
        /// Command-line switch, matched as a substring of the whole command line in Setup. When it
        /// is present, four scenario panes skip their per-manikin rules and only get an
        /// AllowNotRestrictedManikins setting.
        /// </summary>
        public const string DEBUG_NEW_PANELS = "/debugNewPanels";

        /// <summary>
        /// Culture seen at the last language refresh; it starts as a culture the session is not
        /// expected to use, so the first LanguageUpdated call refreshes the panes.
        /// </summary>
        System.Globalization.CultureInfo _lastLanguage = new System.Globalization.CultureInfo("zu"); // whatever not in session

        /// <summary>
        /// Only stores the service; no panes exist until Setup is called.
        /// </summary>
        public PaneManager(LleapEventHubHandlerService lleapEventHubHandlerService)
        {
            _lleapEventHubHandlerService = lleapEventHubHandlerService;
        }

        /// <summary>
        /// Filters the registered panes for one session without changing the registered list. Order
        /// is kept, and each pane is checked first against the QCPR switch, then against the mode,
        /// then against its own manikin and feature check.
        /// </summary>
        public List<PaneBase> GetPanes(bool isPatientCaseMode, ManikinNameEnum manikinType, bool isRQIDMode, List<SimulatorFeaturesEnum> features)
        {
            var actualPanes = new List<PaneBase>();
            foreach (var pane in panes)
            {
                // A pane tagged QCPR is dropped whenever QCPR is disabled, before the mode is
                // looked at. For example, qcprLivePane carries Scenario, PatientCase and QCPR, so
                // it is left out in every mode then.
                if (pane.Supported.HasFlag(SessionModeEnum.QCPR) && PerformanceManager.Instance.QCPRDisabled)
                {
                    // no-op
                }
                else if (isPatientCaseMode)
                {
                    // Patient case mode is checked before RQID mode, so if both flags are true
                    // only PatientCase panes are returned.
                    if (pane.Supported.HasFlag(SessionModeEnum.PatientCase) && pane.IsManikinSupported(manikinType, features))
                        actualPanes.Add(pane);
                }
                else if (isRQIDMode)
                {
                    // RQID mode also takes every Scenario pane, so the RQI instructor display
                    // appears together with the scenario panes that pass the manikin check.
                    if ((pane.Supported.HasFlag(SessionModeEnum.RQID) || pane.Supported.HasFlag(SessionModeEnum.Scenario)) && pane.IsManikinSupported(manikinType, features))
                        actualPanes.Add(pane);
                }
                else
                {
                    // With neither mode flag set, the session is filtered as a scenario.
                    if (pane.Supported.HasFlag(SessionModeEnum.Scenario) && pane.IsManikinSupported(manikinType, features))
                        actualPanes.Add(pane);
                }
            }
            return actualPanes;
        }

        /// <summary>
        /// Turns off bevel and gradient painting on the control and hosts it in a new
        /// GenericUserControlPane. Each call yields a separate wrapper, so a restriction set on one
        /// wrapper in Setup does not carry over to the wrapper made on the next call.
        /// </summary>
        private PaneBase Wrap(GenericUserControl control)
        {
            control.PaintBevel = false;
            control.PaintGradient = false;
            control.DisplayStyle = GenericUserControl.DisplayStyleEnum.NoGradient;

            return new GenericUserControlPane(control);
        }

        /// <summary>
        /// Duplicates are found by ContentId. The first pane registered with a given id wins, and a
        /// later one, such as a plugin pane sharing a built-in pane's id, is neither added nor
        /// given mode flags.
        /// </summary>
        private void AddBaseControl(PaneBase pane, SessionModeEnum supported)
        {
            // if there is a pane with the same ContentId do nothing
            foreach (PaneBase p in panes)
            {
                if (p.ContentId == pane.ContentId)
                {
                    return;
                }
            }

            // Supported is written only for panes that get added; a rejected pane keeps whatever
            // modes it already had.
            pane.Supported = supported;
            panes.Add(pane);
        }

        //creation
        public void Setup(Form parent, System.Windows.Window mainWindow, bool isInitialSetup = true)
        {
            // Starting from an empty list lets Setup run again. Cached controls are re-added,
            // while the panes built with new on each call (prediction, status bar, cardiac
            // controls, monitor buttons, state and RQI display) are fresh instances every time.
            panes.Clear();

            if (warning == null)
            {
                // The callback takes a flag. True opens the transparent overlay over mainWindow if
                // none is open, and false closes it and clears the field. It returns the current
                // overlay, or null if showing or closing threw. Because the manager is built only
                // once, the callback keeps the mainWindow from the first Setup call.
                warning = new WarningManager(_lleapEventHubHandlerService, b =>
                    {
                        try {
                            if (overlay == null && b)
                            {
                                overlay = new TransparentOverlay(mainWindow);
                                overlay.Show();
                            }
                            if (overlay != null && !b)
                            {
                                overlay.Close();
                                overlay = null;
                            }
                            // After a close this is null, so the caller can tell that no overlay
                            // is showing.
                            return overlay;
                        }
                        catch (Exception) {}
                        return null;
                    });
            }

            // Unlike most panes, this one is created anew on every Setup call, so ScenarioUnpacked
            // always feeds the latest instance.
            predictionPane = new PredictionPane(parent, _lleapEventHubHandlerService);
            AddBaseControl(predictionPane, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            // Created once; later Setup calls register the same monitor pane again.
            if (patientMonitor == null)
            {
                patientMonitor = new PatientMonitorPane(parent);
            }
            AddBaseControl(patientMonitor, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);


            // for QCPR
            if (qcprHistoryPane == null)
            {
                qcprHistoryPane = new QCPRHistoryPane();
                // Set only at creation; since the same pane object is reused on later Setup calls,
                // the rule persists.
                qcprHistoryPane.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            }
            if (qcprLivePane == null)
            {
                qcprLivePane = new QCPRLivePane();
                qcprLivePane.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            }
            AddBaseControl(qcprHistoryPane, SessionModeEnum.Scenario | SessionModeEnum.PatientCase | SessionModeEnum.QCPR);
            AddBaseControl(qcprLivePane, SessionModeEnum.Scenario | SessionModeEnum.PatientCase | SessionModeEnum.QCPR);
            
            if (manikinEventRegistration == null)
            {
                manikinEventRegistration = new ManikinEventRegistration(parent) { Name = "ManikinEventRegistration" };
                // A space pressed in an empty search box toggles the session pause through the
                // messenger.
                manikinEventRegistration.AddSpacePressedInEmptySearchBoxEventHandler((o, e) =>
                {
                    Messenger.Publish(EventEnum.TogglePaused);
                });
                // Reset only when the control is first created, not on later Setup calls.
                manikinEventRegistration.ResetControl();
            }
            AddBaseControl(Wrap(manikinEventRegistration), SessionModeEnum.PatientCase); // not for (scenario after 29-7-2019) and patient case

            if (trendsControl == null)
            {
                trendsControl = new TrendsControl(parent) { Name = "Trends" };
            }
            AddBaseControl(Wrap(trendsControl), SessionModeEnum.Scenario); // only for scenario

            if (sessionLogPane == null)
                sessionLogPane = new SessionLogPane();
            AddBaseControl(sessionLogPane, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            if (commentControl == null)
            {
                commentControl = new CommentControl(parent) { Name = "Comments" };
            }
            AddBaseControl(Wrap(commentControl), SessionModeEnum.PatientCase | SessionModeEnum.Scenario);

            if (modelControlContainer == null)
            {
                modelControlContainer = new ModelControlContainer(parent) { Name = "ModelControl" };
            }
            AddBaseControl(Wrap(modelControlContainer), SessionModeEnum.PatientCase);  // not for (scenario after 29-7-2019) and patient case

            if (localPCStatus == null)
                localPCStatus = new LocalPCStatusPane();
            AddBaseControl(localPCStatus, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            if (manikinStatus == null)
                manikinStatus = new ManikinStatusPane();
            AddBaseControl(manikinStatus, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            if (connectionsStatus == null)
                connectionsStatus = new ConnectionsStatusPane();
            AddBaseControl(connectionsStatus, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            if (commonActionsList == null)
            {
                // These gradient and layout values are set on the control itself; Wrap then turns
                // gradient painting off before the pane is registered.
                commonActionsList = new CommonActionsList(parent) { 
                    Name = "CommonActions",
                    GradientColorEnd = System.Drawing.Color.FromArgb(208, 208, 208),
                    GradientColorStart = System.Drawing.Color.FromArgb(241, 241, 241),
                    PaintGradient = true,
                    AutoSizeMode = AutoSizeMode.GrowAndShrink,
                    Dock = DockStyle.Fill,
                    Location = new System.Drawing.Point(0, 0),
                    OriginalControl = null,
                    TabIndex = 0,
                    IsTabbed = false,
                };
            }
            AddBaseControl(Wrap(commonActionsList), SessionModeEnum.PatientCase); // not for (scenario after 29-7-2019) and patient case

            if (eventsViewPane == null)
            {
                eventsViewPane = new EventsViewPane();
                // Subscribed only in the creation block, so repeated Setup calls do not stack
                // handlers on the reused pane.
                eventsViewPane.PropertyChanged += eventsViewPane_PropertyChanged;
            }
            AddBaseControl(eventsViewPane, SessionModeEnum.Scenario); // onlt for scenario

            if (airwayStatus == null)
            {
                airwayStatus = new AirwayStatus(parent) { Name = "AirwayStatus" };
            }
            // Rules set on a wrapper are reapplied on every call, because Wrap returns a new pane
            // each time.
            PaneBase tmp = Wrap(airwayStatus);
            tmp.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            tmp.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(tmp, SessionModeEnum.PatientCase); // not for (scenario after 29-7-2019) and patient case

            if (soundControl == null)
            {
                soundControl = new SoundControl(parent) { Name = "SoundControl", };
            }
            PaneBase tmpsound = Wrap(soundControl);
            tmpsound.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            tmpsound.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(tmpsound, SessionModeEnum.PatientCase | SessionModeEnum.Scenario); // for scenario and patient case

            if (manualModeEyeControl == null)
            {
                manualModeEyeControl = new ManualModeEyeControl(parent) { Name = "Eyes" };
            }
            PaneBase eyesTmp = Wrap(manualModeEyeControl);
            eyesTmp.AllowNotRestrictedManikins(true);
            eyesTmp.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            eyesTmp.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(eyesTmp, SessionModeEnum.Scenario); // only for scenario

            if (circulation_Fluids == null)
            {
                circulation_Fluids = new CirculationFluidsPane();
                // The switch is read only in this creation block, so later Setup calls keep
                // whatever rules were chosen on the first one.
                if (Environment.CommandLine.Contains(DEBUG_NEW_PANELS))
                {
                    // Under the switch this pane gets false, whereas the bleeding, convulsions and
                    // fluids panes get true.
                    circulation_Fluids.AllowNotRestrictedManikins(false);
                }
                else
                {
                    circulation_Fluids.AllowNotRestrictedManikins(true);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
                    // The same five manikin types are marked AllowIfFeature here and in the
                    // bleeding, convulsions and fluids panes.
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimJunior_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimJunior_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimJunior_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimMan_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimMan_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.Deny);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.Deny);
                    circulation_Fluids.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.Deny);
                    // This pane passes false for HasPulseVFibEtc, while the other three panes in
                    // this group pass true.
                    circulation_Fluids.RestrictFeature(SimulatorFeaturesEnum.HasPulseVFibEtc, false);
                }
            }
            AddBaseControl(circulation_Fluids, SessionModeEnum.Scenario); // only for scenario

            if (circulation_Bleeding == null)
            {
                circulation_Bleeding = new CirculationBleedingPane();
                if (Environment.CommandLine.Contains(DEBUG_NEW_PANELS))
                {
                    circulation_Bleeding.AllowNotRestrictedManikins(true);
                }
                else
                {
                    // Outside the debug switch, bleeding and convulsions share this shape:
                    // AllowNotRestrictedManikins false, five AllowIfFeature manikins, three
                    // manikins allowed outright and HasPulseVFibEtc set to true. The fluids pane
                    // below has the same rules minus the three outright allowances.
                    circulation_Bleeding.AllowNotRestrictedManikins(false);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimJunior_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimJunior_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimJunior_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimMan_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimMan_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.Allow);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.Allow);
                    circulation_Bleeding.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.Allow);
                    circulation_Bleeding.RestrictFeature(SimulatorFeaturesEnum.HasPulseVFibEtc, true);
                }
            }
            AddBaseControl(circulation_Bleeding, SessionModeEnum.Scenario); // only for scenario

            if (convulsionsPane == null)
            {
                convulsionsPane = new ConvulsionsPane();
                if (Environment.CommandLine.Contains(DEBUG_NEW_PANELS))
                {
                    convulsionsPane.AllowNotRestrictedManikins(true);
                }
                else
                {
                    convulsionsPane.AllowNotRestrictedManikins(false);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimJunior_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimJunior_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimJunior_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimMan_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimMan_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.Allow);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.Allow);
                    convulsionsPane.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.Allow);
                    convulsionsPane.RestrictFeature(SimulatorFeaturesEnum.HasPulseVFibEtc, true);
                }
            }
            AddBaseControl(convulsionsPane, SessionModeEnum.Scenario); // only for scenario

            if (fluidsPane == null)
            {
                fluidsPane = new FluidsPane();
                if (Environment.CommandLine.Contains(DEBUG_NEW_PANELS))
                {
                    fluidsPane.AllowNotRestrictedManikins(true);
                }
                else
                {
                    fluidsPane.AllowNotRestrictedManikins(false);
                    fluidsPane.RestrictManikin(ManikinNameEnum.SimJunior_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    fluidsPane.RestrictManikin(ManikinNameEnum.SimJunior_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    fluidsPane.RestrictManikin(ManikinNameEnum.SimJunior_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    fluidsPane.RestrictManikin(ManikinNameEnum.SimMan_RC_BLE, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    fluidsPane.RestrictManikin(ManikinNameEnum.SimMan_RC, PaneBase.ManikinRestrictionType.AllowIfFeature);
                    fluidsPane.RestrictFeature(SimulatorFeaturesEnum.HasPulseVFibEtc, true);
                }
            }
            AddBaseControl(fluidsPane, SessionModeEnum.Scenario); // only for scenario

            if (airwayBreathing == null)
            {
                airwayBreathing = new AirwayBreathingPane();
                // Sounds requested by this pane are played through soundControl; the handler skips
                // playback while soundControl is null.
                airwayBreathing.SoundEvent += airwayBreathing_SoundEvent;
                airwayBreathing.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
                airwayBreathing.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            }
            AddBaseControl(airwayBreathing, SessionModeEnum.Scenario); // only for scenario


            if (ctgMonitorControl == null)
            {
                ctgMonitorControl = new CtgMonitorControl(parent) { Name = "CtgMonitor" };
            }
            // No default manikin access: only three manikin types are listed, each as
            // AllowIfFeature, with HasCTG set to true. The CTG options and obstetrics view panes
            // below get the same rules.
            PaneBase ctgMonitorPane = Wrap(ctgMonitorControl);
            ctgMonitorPane.AllowNotRestrictedManikins(false);
            ctgMonitorPane.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.AllowIfFeature);
            ctgMonitorPane.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.AllowIfFeature);
            ctgMonitorPane.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.AllowIfFeature);
            ctgMonitorPane.RestrictFeature(SimulatorFeaturesEnum.HasCTG, true);
            AddBaseControl(ctgMonitorPane, SessionModeEnum.Scenario); // only for scenario

            if (autoModeEyeControl == null)
                autoModeEyeControl = new AutoModeEyeControl(parent) { Name = "AutoModeEyes" };
            PaneBase autoEyesPane = Wrap(autoModeEyeControl);
            autoEyesPane.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            autoEyesPane.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(autoEyesPane, SessionModeEnum.PatientCase); // not for (scenario after 29-7-2019) and patient case

            if (circulationAndFluidsStatus == null)
            {
                circulationAndFluidsStatus = new CirculationAndFluidsStatus(parent) { Name = "AutoCirculationFluids" };
            }
            PaneBase autoCirculationFluids = Wrap(circulationAndFluidsStatus);
            autoCirculationFluids.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            autoCirculationFluids.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(autoCirculationFluids, SessionModeEnum.PatientCase); // not for (scenario after 29-7-2019) and patient case

            if (sessionControlPane == null)
                sessionControlPane = new SessionControlPane();
            AddBaseControl(sessionControlPane, SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            // These three panes are new objects on each call and are not kept in fields, so no
            // method here reaches them directly; the state pane below is handled the same way.
            AddBaseControl(new StatusBarPane(), SessionModeEnum.Scenario | SessionModeEnum.PatientCase);
            AddBaseControl(new CardiacControlsPane(), SessionModeEnum.Scenario);
            AddBaseControl(new MonitorButtonsPane(_lleapEventHubHandlerService), SessionModeEnum.Scenario | SessionModeEnum.PatientCase);

            if (themeControlPane == null)
                themeControlPane = new ThemeControlPane();
            AddBaseControl(themeControlPane, SessionModeEnum.Scenario);
            var statePane = new StatePane();
            statePane.RestrictManikin(ManikinNameEnum.SimJunior, PaneBase.ManikinRestrictionType.Deny);
            statePane.RestrictManikin(ManikinNameEnum.SimStatUS_Base_BLE, PaneBase.ManikinRestrictionType.Deny);
            AddBaseControl(statePane, SessionModeEnum.Scenario);

            // A new library view model is built on every call but is handed over only when the CTG
            // options and obstetrics panes are first created, so both share the instance from the
            // first Setup.
            var libraryViewModel = new CtgLibraryViewModel();

            if (ctgOptionsPane == null)
            {
                // Needs soundControl, which is created earlier in Setup; placing this block before
                // the sound control block would pass null on the first call.
                ctgOptionsPane = new CtgOptionsPane(libraryViewModel, soundControl);
                ctgOptionsPane.PropertyChanged += ctgOptionsPane_PropertyChanged;
                ctgOptionsPane.AllowNotRestrictedManikins(false);
                ctgOptionsPane.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.AllowIfFeature);
                ctgOptionsPane.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.AllowIfFeature);
                ctgOptionsPane.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.AllowIfFeature);
                ctgOptionsPane.RestrictFeature(SimulatorFeaturesEnum.HasCTG, true);
            }
            AddBaseControl(ctgOptionsPane, SessionModeEnum.Scenario); // only for scenario

            if (obstetricsViewPane == null)
            {
                obstetricsViewPane = new ObstetricsViewPane(libraryViewModel, soundControl);
                obstetricsViewPane.PropertyChanged += obstetricsViewPane_PropertyChanged;
                obstetricsViewPane.AllowNotRestrictedManikins(false);
                obstetricsViewPane.RestrictManikin(ManikinNameEnum.SimNewB, PaneBase.ManikinRestrictionType.AllowIfFeature);
                obstetricsViewPane.RestrictManikin(ManikinNameEnum.SimMom, PaneBase.ManikinRestrictionType.AllowIfFeature);
                obstetricsViewPane.RestrictManikin(ManikinNameEnum.SimBaby, PaneBase.ManikinRestrictionType.AllowIfFeature);
                obstetricsViewPane.RestrictFeature(SimulatorFeaturesEnum.HasCTG, true);
            }
            AddBaseControl(obstetricsViewPane, SessionModeEnum.Scenario); // only for scenario

            // RQI
            AddBaseControl(new GenericWPFUserControlPane(new InstructorDisplayView(), "RQIInstructorDisplay"), SessionModeEnum.RQID);
            
            // Plugin discovery, the detected plugins dialog and plugin loading run only on the
            // initial setup; later calls re-register whatever plugins are already loaded.
            if (isInitialSetup)
            {
                PluginServicesProvider.PluginService.UpdatePluginsInfo();
                if (PluginServicesProvider.PluginService.ShouldShowDetectedPluginsDialog)
                {
                    // ShowDialog returns a nullable bool; only a false result is logged, while
                    // true and null pass without a message.
                    bool? probablyUserUpdatedPluginsList = new DetectedPluginsDialog(_lleapEventHubHandlerService).ShowDialog();
                    if (probablyUserUpdatedPluginsList == false)
                        Log.Info("Dialog window with detected plugins was closed without saving actions.");
                }
                // Runs whether or not the dialog was shown or saved.
                PluginServicesProvider.PluginService.LoadRequiredPlugins();
            }
        
            // PLUGINS
            foreach (PluginPane p in PluginServicesProvider.PluginManager.Plugins)
            {
                // Plugins are added after all built-in panes, so a plugin with a built-in pane's
                // ContentId is skipped by AddBaseControl. Each plugin is offered in both patient
                // case and scenario modes.
                AddBaseControl(p, SessionModeEnum.PatientCase | SessionModeEnum.Scenario);
            }
        }

#region Sound Handling
        /// <summary>
        /// Handler for the airway breathing pane's SoundEvent; it forwards the sound name to
        /// PlayPauseMedia with true.
        /// </summary>
        private void airwayBreathing_SoundEvent(string obj)
        {
            if (soundControl != null)
            {
                soundControl.PlayPauseMedia(obj, true);
            }
        }
#endregion

        // Call after PrepareToClose, called from main manager as we need of all controls to be done in prepare to close phase...
        public void InitializeWarningManager()
        {
            try
            {
                // warning is set only by Setup, so calling this earlier throws; the exception is
                // logged and then rethrown.
                warning.SetupParameters();
            }
            catch (Exception e)
            {
                Log.Error(e, "Error in PaneManager: Failed to initialize WarningManager");
                throw; // try to throw again to show the actual error to the user
            }
        }

        /// <summary>
        /// Returns null until Setup has run.
        /// </summary>
        public WarningManager GetWarningManager()
        {
            return warning;
        }

        /// <summary>
        /// Connects every registered pane that supports the current session manikin. For each one
        /// it registers connection and parameter callbacks with StartupLib for later startup steps,
        /// then calls ConnectionObtained right away with the given client.
        /// </summary>
        public void InitializeControls(INetClient netClient, List<SimulatorFeaturesEnum> features)
        {
            NetClientManager manager = NetClientManager.sGet();

            foreach (var pane in panes)
            {
                // Pumps the Windows message queue between panes so the UI keeps responding during
                // the loop; other event handlers may run partway through it.
                Application.DoEvents();

                // Both casts use as, so a pane that is neither type leaves both null and is
                // skipped.
                GenericUserControlPane guc = pane as GenericUserControlPane;
                IParameterContainer ipc = pane as IParameterContainer;

                // The manikin type comes from the session manager rather than a parameter, so the
                // session must already hold it.
                if (pane.IsManikinSupported(SessionManager.get().ManikinType, features))
                {
                    // The wrapper is checked first, so a pane that is both a
                    // GenericUserControlPane and an IParameterContainer takes only this branch.
                    if (guc != null)
                    {
                        GenericUserControl guc2 = guc.GUC;

                        // This is annoying, because we do not have access to session control (or we can get the MainNetClient, but it's
                        // not in this class anymore), so we have to create a call this way.
                        manager.AddComponent(guc2.Name, guc2);
                        StartupLib.AddConnectionEstablished(guc2.ConnectionObtained);
                        StartupLib.AddParameterInitialiser(guc2.SetupParameters);
                        guc2.ConnectionObtained(netClient);
                    }
                    else if (ipc != null)
                    {
                        StartupLib.AddConnectionEstablished(ipc.ConnectionObtained);
                        StartupLib.AddParameterInitialiser(ipc.SetupParameters);
                        ipc.ConnectionObtained(netClient);
                    }
                }
            }
        }

        /// <summary>
        /// Null until Setup has run.
        /// </summary>
        public CommonActionsList CommonActionsList
        {
            get
            {
                return commonActionsList;
            }
        }

        /// <summary>
        /// Exposes the sound control through ISoundControl; null until Setup has run.
        /// </summary>
        public ISoundControl SoundControl
        {
            get
            {
                return soundControl;
            }
        }

        /// <summary>
        /// Each pane is updated inside its own try, so a failure is logged and the remaining panes
        /// are still updated.
        /// </summary>
        public void UpdateGUIFromCapabilities(List<SimulatorFeaturesEnum> features)
        {
            foreach (var pane in panes)
            {
                try
                {
                    if (pane is IParameterContainer && pane.IsManikinSupported(SessionManager.get().ManikinType, features))
                    {
                        ((IParameterContainer)pane).UpdateGUIFromCapabilities();
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e, "Error updating pane from capabilities");
                }
            }
        }

        /// <summary>
        /// There is no try here, so one pane throwing stops the loop for the panes after it.
        /// </summary>
        public void UpdateGUIDueToFeatureChange(List<SimulatorFeaturesEnum> features)
        {
            foreach (var pane in panes)
            {
                if (pane is IOptionalFeatures && pane.IsManikinSupported(SessionManager.get().ManikinType, features))
                {
                    ((IOptionalFeatures)pane).UpdateGUIDueToFeatureChange();
                }
            }
        }

        /// <summary>
        /// Only panes that implement IParameterContainer and support the current manikin have their
        /// lock state refreshed; all others are left untouched.
        /// </summary>
        public void UpdateGUILock(List<SimulatorFeaturesEnum> features)
        {
            foreach (var pane in panes)
            {
                if (pane is IParameterContainer && pane.IsManikinSupported(SessionManager.get().ManikinType, features))
                {
                    pane.UpdateGUILock();
                }
            }
        }

        /// <summary>
        /// Works on seven specific panes through their fields, not the pane list, so it reaches
        /// them even when GetPanes did not return them. Setup creates all seven and must run first.
        /// </summary>
        public void SetPaused(bool paused)
        {
            sessionControlPane.SetPaused(paused);
            eventsViewPane.SetPaused(paused);
            airwayBreathing.SetPaused(paused);
            airwayStatus.Paused = paused;
            manualModeEyeControl.Paused = paused;
            autoModeEyeControl.Paused = paused;
            themeControlPane.SetPaused(paused);
        }

        /// <summary>
        /// Passes the disconnected flag as the paused state to every parameter container, with no
        /// manikin check: true pauses each one, and false clears the pause.
        /// </summary>
        public void SetLinkboxDisconnected(bool linkboxDisconnected)
        {
            foreach (var pane in panes)
            {
                if (pane is IParameterContainer)
                {
                    ((IParameterContainer)pane).SetPaused(linkboxDisconnected);
                }
            }
        }

        /// <summary>
        /// Errors from any pane are swallowed so every pane gets its turn; the parameter lists are
        /// saved once, after all panes have run.
        /// </summary>
        public void PrepareToClose()
        {
            foreach (var pane in panes)
            {
                try
                {
                    if (pane is IParameterContainer)
                    {
                        ((IParameterContainer)pane).PrepareToClose();
                    }
                }
                catch
                {
                }
            }

            // Runs after the loop, so it comes after anything the panes did in their own
            // PrepareToClose.
            ParameterManager.sGet().SaveParameterLists();
        }

        public void LanguageUpdated()
        {
            // The events and session log panes are refreshed only when the session language
            // differs from the last one seen; both fields are used without null checks, so Setup
            // must have run.
            if (SessionResources.Get().GetSessionLanguage() != _lastLanguage)
            {
                _lastLanguage = SessionResources.Get().GetSessionLanguage();
                eventsViewPane.LanguageUpdated();
                sessionLogPane.LanguageUpdated();
            }
            // The vocal sounds list is refreshed on every call, whether or not the language
            // changed.
            if (soundControl != null)
            {
                soundControl.UpdateVocalSoundsList();
            }
        }

        /// <summary>
        /// Tells the events view first, then every ObstetricsViewPane found in the registered list,
        /// so only registered instances are told.
        /// </summary>
        public void SessionStarting()
        {
            if (eventsViewPane != null)
            {
                eventsViewPane.SessionStarting();
            }

            foreach (var pane in panes)
            {
                if (pane is ObstetricsViewPane)
                {
                    ((ObstetricsViewPane)pane).SessionStarting();
                }
            }
        }

        /// <summary>
        /// Reloads grades and tells the theme pane that the session is ready; each step is skipped
        /// if its control has not been created yet.
        /// </summary>
        public void SessionChanged(string sessionModeName)
        {
            if (commentControl != null)
            {
                commentControl.ReloadGrades();
            }
            if (themeControlPane != null)
            {
                themeControlPane.SessionReadyToStart();
            }
        }

        public void SaveTheme()
        {
            if (themeControlPane != null)
            {
                themeControlPane.SaveTheme();
            }
        }

        /// <summary>
        /// No null check; Setup must have run.
        /// </summary>
        public void ReloadLog()
        {
            sessionLogPane.ReloadLog();
        }

        public void ReloadEvents()
        {
            // No null check; Setup must have run.
            eventsViewPane.ReloadEvents();
        }

        public void SetIsPatientCaseMode(bool isPatientCaseMode)
        {
        }

        public void SetDynamicEventView(bool isDynamicEventView)
        {
            // No null check; Setup must have run.
            eventsViewPane.SetDynamicEventView(isDynamicEventView);
        }

        /// <summary>
        /// Turns the events pane's IsVisible change into a notification for IsEventViewVisible, so
        /// anything bound to the manager sees the new value.
        /// </summary>
        private void eventsViewPane_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsVisible")
            {
                NotifyPropertyChanged(() => IsEventViewVisible);
            }
        }

        private void obstetricsViewPane_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }


        private void ctgOptionsPane_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reads the monitor parameters once and hands the same array to the prediction and patient
        /// monitor panes, skipping either one that does not exist yet.
        /// </summary>
        public void ScenarioUnpacked()
        {
            MonitorParameter[] monitorParams = MonitorParametersReader.getMonitorParameters();

            if (predictionPane != null)
                predictionPane.SetMonitorParametersChanged(monitorParams);
            if (patientMonitor != null)
                patientMonitor.SetMonitorParametersChanged(monitorParams);
        }

        /// <summary>
        /// Reads straight from eventsViewPane, so it throws before Setup; its changes are announced
        /// through eventsViewPane_PropertyChanged.
        /// </summary>
        public bool IsEventViewVisible
        {
            get { return eventsViewPane.IsVisible; }
        }
    }
}
