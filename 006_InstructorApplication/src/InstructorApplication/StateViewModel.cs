/*
 * Loads a list of StateEvent tiles from an XML file next to the assembly. It keeps their active
 * state, detail text and visibility in step with scenario log events, RFIDs in range, drug
 * infusion progress, CPR rate averages and lung recruitment values. Each handler finds the events
 * it affects by Id, SetEvent/UnsetEvent or SpecificId and changes them in place. Changes to
 * activity then go through Resize, which picks a bulleted or icon layout and an item size from the
 * last known pane size. Resize can also arm a request that a 250 ms timer raises as Attention
 * after a 500 ms delay.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using InstructorApplication.Properties;
using ElteNoPublic.Tools;
using ElteNoWPF;
using LogView = ElteNoWPF.LogView;
using Lleap.Ui.Base.Bases;
using NetClientLib;
using static System.String;
using SessionManager = ObsaVex.SessionManager;


namespace InstructorApplication
{
    /// <summary>
    /// Acts as the IStateEventParent handed to every StateEvent in Deserialize. Bound views read
    /// ShownEvents and the layout properties, and listen to Attention and StopAttention.
    /// </summary>
    public class StateViewModel: PropertyChangedBase, IStateEventParent
    {
        #region Fields
        /// <summary>
        /// Runs OnAttentionTick on a thread-pool thread, first after 1 s and then every 250 ms, so
        /// Attention and StopAttention are raised on that thread.
        /// </summary>
        private Timer _attentionTickTimer;
        /// <summary>
        /// Set by Resize and cleared by the timer. Each Resize(true) moves the deadline to now +
        /// 500 ms, so a burst of updates gives one Attention: calls at t=0 and t=300 ms fire on the
        /// first tick after t=800 ms.
        /// </summary>
        private bool _wantToSetAttention;
        private DateTime _earliestTimeToSetAttention;


        /// <summary>
        /// Recruitment value from the first airway source. Any value above 0 is shown as a number
        /// and takes priority over lungRecruitment2.
        /// </summary>
        private int lungRecruitment1;
        /// <summary>
        /// Starts at 6, so while lungRecruitment1 is 0 a recalculation shows the partly-open text
        /// until the second source reports 1 or less.
        /// </summary>
        private int lungRecruitment2 = 6;

        private double itemWidth = 10;
        private double itemHeight = 10;
        private bool isIconic = true;
        private bool showInactive = true;
        /// <summary>
        /// A value of -1 means no pane size is known yet. Resize calls without a size then return
        /// before any layout is chosen.
        /// </summary>
        private double lastWidth = -1;
        private double lastHeight = -1;
        private bool isPaused;
        /// <summary>
        /// Holds the configuration text after the first read, so later Deserialize calls rebuild
        /// the events without touching the disk.
        /// </summary>
        private string deserializeXml;

        private ObservableCollection<StateEvent> stateEvents = new ObservableCollection<StateEvent>();
        
        /// <summary>
        /// Routes on which one drug event may be split into a separate clone per drug (see
        /// LogEventNotify).
        /// </summary>
        private const string MedicineInfusionRoute = "MEDICINE_INFUSION";
        private const string FluidInfusionRoute = "FLUID";
        /// <summary>
        /// Removed from a drug id before comparing it with the SpecificId an event is bound to.
        /// </summary>
        private const string StopDot = "Stop.";
        private const string DataFileName = "StateViewConfig.xml";

        /// <summary>
        /// Icon side length grows in steps of 1 from IconicMin up to IconicMax. Each icon cell adds
        /// ExtraIconicWidth and ExtraIconicHeight around that side.
        /// </summary>
        private const double IconicStep = 1;
        private const double IconicMin = 45.0;
        private const double IconicMax = 65.0;
        private const double BulletedMinWidth = 70.0;
        private const double BulletedHeight = 14.0;
        private const double MaxVerticalScrollBarWidth = 20.0;
        private const double ExtraIconicHeight = 22.0;
        private const double ExtraIconicWidth = 22.0;
        #endregion

        #region Constructors

        public StateViewModel()
        {
            // Runs before any subscription, so stateEvents is filled before a handler can fire. It
            // throws ApplicationException when the config file is missing.
            Deserialize();

            ObsaVex.Messenger.Subscribe<LogView.LogEventNotification>(LogEventNotify);
            Global.EventLib.OngoingDrugChanged += EventLib_OngoingDrugChanged;
            Global.EventLib.RFIDsInRangeChanged += EventLib_RFIDsInRangeChanged;

            PerformanceManager.Instance.VentAvgChange += PerformanceManager_VentAvgChange;
            PerformanceManager.Instance.CompPerformed += PerformanceManager_CompPerformed;
            PerformanceManager.Instance.CompAvgChange += PerformanceManager_CompAvgChange;
            PerformanceManager.Instance.SessionStarted += Instance_SessionStarted;
            PerformanceManager.Instance.CPRStateChanged += Instance_CPRStateChanged;
            AirwayStatusManager.Instance.LungRecruitmentChange += Instance_LungRecruitmentChange;
            AirwayStatusManager.Instance.LungRecruitment2Change += Instance_LungRecruitment2Change;

            _attentionTickTimer = new Timer(OnAttentionTick, null, 1000, 250);
        }

        /// <summary>
        /// Turns the pending request into Attention once its deadline has passed. It also raises
        /// StopAttention on every tick while no event is active. Exceptions are logged so none
        /// leave the timer callback.
        /// </summary>
        private void OnAttentionTick(Object state)
        {
            try
            {
                if (_wantToSetAttention)
                {
                    if (DateTime.Now > _earliestTimeToSetAttention)
                    {
                        _wantToSetAttention = false;
                        if (Attention != null)
                            Attention();
                    }
                }

                // Test if any events are active
                bool anyActive = false;
                // Stops at the first active event, since one is enough to keep the attention
                // state.
                foreach (StateEvent evt in stateEvents)
                {
                    anyActive |= evt.IsActive;
                    if (anyActive)
                        break;
                }

                // Signal if all events inactivated
                if (!anyActive)
                {
                    // Clears any pending request as well, so an Attention armed just before
                    // everything went inactive is never raised.
                    _wantToSetAttention = false;
                    if (StopAttention != null)
                        StopAttention();
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Error in OnAttentionTick");
            }
        }

        private void Instance_LungRecruitmentChange(int obj)
        {
            lungRecruitment1 = obj;

            LungRecruitmentChanged();
        }

        private void Instance_LungRecruitment2Change(int obj)
        {
            lungRecruitment2 = obj;

            LungRecruitmentChanged();
        }

        /// <summary>
        /// Sets Details on the first event with Id "Lung Recruitment". For example, with
        /// recruitment1 = 3 it shows "3". With recruitment1 = 0 and recruitment2 = 2 it shows the
        /// partly-open resource text. Otherwise it clears Details. Nothing happens if no such event
        /// exists.
        /// </summary>
        private void LungRecruitmentChanged()
        {
            if (stateEvents == null)
                return;

            StateEvent evt = null;
            foreach (StateEvent e in stateEvents)
            {
                if (e.Id == "Lung Recruitment")
                {
                    evt = e;
                    break;
                }
            }

            if (evt != null)
            {
                if (lungRecruitment1 > 0)
                {
                    evt.Details = lungRecruitment1.ToString();
                }
                else if (lungRecruitment2 > 1)
                {
                    evt.Details = Resources.LungRecruitment_PartlyOpen;
                }
                else
                {
                    evt.Details = null;
                }
            }
        }

        /// <summary>
        /// Clears the rate text of whichever of ventilation or compression is no longer started, so
        /// a stale rate is not left showing after CPR stops.
        /// </summary>
        private void Instance_CPRStateChanged(object sender, EventArgs e)
        {
            if (!ElteNoWPF.PerformanceManager.Instance.VentilationsStarted)
                ResetVentilationRate();

            if (!ElteNoWPF.PerformanceManager.Instance.CompressionsStarted)
                ResetCompressionRate();
        }

        /// <summary>
        /// A new session clears both rate texts before any new average arrives.
        /// </summary>
        private void Instance_SessionStarted()
        {
            ResetCompressionRate();
            ResetVentilationRate();
        }

        private void ResetCompressionRate()
        {
            if (stateEvents == null)
                return;
            //force proper compressionrate
            if (!SessionManager.get().allowSimplifiedCompressionReporting()) return;


            StateEvent evt = null;
            foreach (StateEvent e in stateEvents)
            {
                if (e.Id == "Compressions")
                {
                    evt = e;
                    break;
                }
            }

            if (evt != null)
            {
                evt.Details = null;
            }
        }

        private void ResetVentilationRate()
        {
            if (stateEvents == null)
                return;
            //force hide value
            if (! SessionManager.get().allowSimplifiedVentilationReporting()) return;

            StateEvent evt = null;
            foreach (StateEvent e in stateEvents)
            {
                if (e.Id == "Ventilations")
                {
                    evt = e;
                    break;
                }
            }

            if (evt != null)
            {
                evt.Details = null;
            }
        }

        /// <summary>
        /// Must be called after connection is obtained
        /// </summary>
        public void UpdateGUIFromCapabilities()
        {
            // Lets each event adapt its display to the capabilities known after connecting. Events
            // added later as clones are not covered by this call.
            foreach (StateEvent evt in stateEvents)
                evt.UpdateGUIFromCompatibility();
        }

        #endregion

        #region Properties

        public bool IsNotPaused { get { return !isPaused; } }

        /// <summary>
        /// Raises change notifications for both IsPaused and IsNotPaused, since IsNotPaused is
        /// derived from the same field.
        /// </summary>
        public bool IsPaused
        {
            get { return isPaused; }
            set
            {
                if (isPaused == value)
                    return;

                isPaused = value;
                NotifyPropertyChanged(() => IsPaused);
                NotifyPropertyChanged(() => IsNotPaused);
            }
        }

        public void SetupParameters()
        {

        }

        public void PrepareToClose()
        {

        }

        #endregion

        #region Private

        #region Changed to PerformanceManager
        /// <summary>
        /// Writes the compression average into the "Compressions" event. For example, a rate of 110
        /// becomes "110 /min", and 0 or less clears the text. It returns early unless simplified
        /// reporting is allowed and compressions have started. It does not call Resize.
        /// </summary>
        void PerformanceManager_CompAvgChange(object handler, ElteNoWPF.CompressionsAverageEventArgs args)
        {
            if (stateEvents == null)
                return;

            //ignore if disabled internally
            if (! SessionManager.get().allowSimplifiedCompressionReporting()) 
                return;

            //dont throw on report value if compression not actively started
            if (!ElteNoWPF.PerformanceManager.Instance.CompressionsStarted) return;


            StateEvent evt = null;
            foreach (StateEvent e in stateEvents)
            {
                if (e.Id=="Compressions")
                {
                    evt = e;
                    break;
                }
            }

            if (evt != null)
            {
                if (args.rate > 0) {
                    evt.Details = args.rate +" /min";
                }
                else
                {
                    evt.Details = null;
                }
            }
        }

        void PerformanceManager_CompPerformed(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Writes the ventilation average into the "Ventilations" event. A negative rate is ignored
        /// entirely, 0 clears the text, and a positive rate sets the text, re-activates the event
        /// and restarts its fade-out.
        /// </summary>
        void PerformanceManager_VentAvgChange(object handler, ElteNoWPF.VentilationsAverageEventArgs args)
        {
            if (stateEvents == null)
                return;
            if (!SessionManager.get().allowSimplifiedVentilationReporting())
                return;

            //dont throw on report value if ventilations not actively started
            if (args.rate < 0 || !ElteNoWPF.PerformanceManager.Instance.VentilationsStarted ) return;

            StateEvent evt = null;
            foreach (StateEvent e in stateEvents)
            {
                if (e.Id == "Ventilations")
                {
                    evt = e;
                    break;
                }
            }

            if (evt != null)
            {
                if (args.rate > 0) {
                    evt.Details = args.rate +" /min";

                    // Sets the fade-out to begin 0.5 before the fade is restarted below.
                    evt.FadeOutStartTime = 0.5;
                    // Activate the event
                    evt.IsActive = false;
                    // Setting false and then true makes the event pass through an
                    // inactive-to-active change even when it was already active.
                    evt.IsActive = true;
                    evt.StopFadeout();

                    // StopFadeout is called first so any running fade is cancelled before a new
                    // one starts from full visibility.
                    evt.StartFadeout();                    
                }
                else
                {
                    evt.Details = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Updates every event bound to the changed drug on the same route (SpecificId equal to
        /// DrugId and Value equal to RouteId). More than one event can match.
        /// </summary>
        void EventLib_OngoingDrugChanged(IDrugChanged drugChanged)
        {
            if (stateEvents == null)
                return;

            foreach (StateEvent e in stateEvents)
            {
                if (e.SpecificId == drugChanged.DrugId && e.Value == drugChanged.RouteId)
                {
                    String details = drugChanged.DoseAndUnitSoFar;
                    // A SecondsRemaining of -1 means no remaining time is shown.
                    if (drugChanged.SecondsRemaining != -1)
                    {
                        // Minutes are not wrapped into hours. 125 s gives "2:05" and 3725 s gives
                        // "62:05", because "ss" is the two-digit seconds part of the TimeSpan.
                        String timeLeft = ((int)TimeSpan.FromSeconds(drugChanged.SecondsRemaining).TotalMinutes + ":" + TimeSpan.FromSeconds(drugChanged.SecondsRemaining).ToString("ss"));
                        details += ", " + timeLeft + " " + Resources.StateViewModel_TimeRemaining;
                    }
                    e.Details = details;
                }
            }
        }

        /// <summary>
        /// Compares the whole RFID string with each event's SetEvent and then UnsetEvent. A
        /// SetEvent match wins, because of the else-if. It returns true only if at least one
        /// IsActive flag actually flipped, and false when stateEvents is null.
        /// </summary>
        bool CheckRfidsInRange(string rfids)
        {
            if (stateEvents == null)
                return false;

            bool stateChanged = false;

            foreach (StateEvent e in stateEvents)
            {
                if (rfids == e.SetEvent)
                {
                    if (!e.IsActive)
                    {
                        e.IsActive = true;
                        stateChanged = true;
                    }
                }
                else if (rfids == e.UnsetEvent)
                {
                    if (e.IsActive)
                    {
                        e.IsActive = false;
                        stateChanged = true;
                    }
                }
            }

            return stateChanged;
        }

        void EventLib_RFIDsInRangeChanged(string rfids)
        {
            // Only a real change of activity triggers a layout pass with attention.
            if (CheckRfidsInRange(rfids))
            {
                Update(true);
            }
        }

        /// <summary>
        /// A library id ending in "." matches any changed id with the same part up to its last dot.
        /// For example, changed "Drug.X" against library "Drug." gives delim 4, then "Drug.", then
        /// true. "Drug" (no dot) and ".X" (dot at index 0) both give false. A null libraryId never
        /// matches.
        /// </summary>
        static bool Match(string changedId, string libraryId)
        {
            if (libraryId == null)
                return false;

            if (changedId == libraryId)
                return true;

            if (libraryId.EndsWith("."))
            {
                int delim = changedId.LastIndexOf(".");
                if (delim <= 0)
                    return false;

                string dropSpecificPart = changedId.Substring(0, delim + 1);
                return libraryId == dropSpecificPart;
            }

            return false;
        }

        public void Update(bool attention)
        {
            // Uses the stored pane size, so it has no layout effect until Resize has once been
            // called with a size.
            Resize(attention);
        }

        /// <summary>
        /// Applies one batch of log events to the state events in four steps: reset handling,
        /// flattening composites, matching set and unset events, and exclusions. It then resizes.
        /// The notification object is locked for the whole pass.
        /// </summary>
        private void LogEventNotify(LogView.LogEventNotification list)
        {
            if (list == null)
                return;

            // Iterate through incoming events in log view format
            lock (list)
            {
                // Set for every event, drug or composite in the batch, even if none of them
                // matches a state event.
                bool stateChanged = false;
                
                // Clear all data on reset
                if (list.Reset)
                {
                    // clear out per scenario items
                    List<StateEvent> clones = new List<StateEvent>();
                    // Clones are collected first and removed in a second loop, because removing
                    // from an ObservableCollection while enumerating it throws.
                    foreach (StateEvent evt in stateEvents)
                    {
                        // Lets each event clear its per-scenario changes. The clones are then
                        // dropped, leaving only the events from the config.
                        evt.ResetChanges();
                        if (evt.IsClone)
                            clones.Add(evt);
                    }
                    foreach (StateEvent clonedEvt in clones)
                    {
                        stateEvents.Remove(clonedEvt);
                    }

                    // Check what RFIDs are in range
                    CheckRfidsInRange(Global.EventLib.CurrentRfidsInRange);
                }

                // Compute the events that are to be looked at in this cycle
                List<LogView.LogElementBase_VM> eventsInFlight = new List<LogView.LogElementBase_VM>();

                // Extrapolate all composite events into plain events
                foreach (LogView.LogElementBase_VM item in list.Events)
                {
                    // Null entries and types other than event, drug or composite are skipped.
                    if (item == null)
                        continue;

                    LogView.LogElementEvent_VM iEvent = item as LogView.LogElementEvent_VM;
                    LogView.LogElementDrug_VM iDrug = item as LogView.LogElementDrug_VM;
                    LogView.LogElementComposite_VM iComposite = item as LogView.LogElementComposite_VM;
                    if (iComposite != null)
                    {
                        // A composite's sub-items are queued before the composite itself, so each
                        // sub-item is matched on its own.
                        foreach (LogView.LogElementBase_VM tiny in iComposite.SubItems)
                        {
                            eventsInFlight.Add(tiny);
                        }
                        eventsInFlight.Add(item);
                        stateChanged = true;
                    }
                    else if (iEvent != null || iDrug != null)
                    {
                        eventsInFlight.Add(item);
                        stateChanged = true;
                    }
                }

                // Resolve all set and unset events
                foreach (LogView.LogElementBase_VM orBaseItem in eventsInFlight)
                {
                    LogView.LogElementEvent_VM orEvent = orBaseItem as LogView.LogElementEvent_VM;
                    LogView.LogElementDrug_VM orDrug = orBaseItem as LogView.LogElementDrug_VM;
                    LogView.LogElementComposite_VM orComposite = orBaseItem as LogView.LogElementComposite_VM;
                    if (orEvent == null && orDrug == null && orComposite == null)
                        continue;

                    bool isDrug = orDrug != null;

                    // Drugs are matched by DrugId and other items by EventId.
                    string orEventAsText = isDrug
                        ? orDrug.DrugId
                        : (orEvent != null ? orEvent.EventId : orComposite.EventId);

                    bool orNotInScenario = isDrug
                        ? orDrug.IsNotInScenario
                        : (orEvent != null ? orEvent.IsNotInScenario : orComposite.IsNotInScenario);
                    // The timestamp is added to DateTime's minimum value. The result is only
                    // compared with the TimeStampSet/TimeStampUnset values written below.
                    DateTime orTime = new DateTime();

                    long orTimestampMs = isDrug
                        ? orDrug.TimestampMs
                        : (orEvent != null ? orEvent.TimestampMs : orComposite.TimestampMs);
                    orTime = orTime.AddMilliseconds(orTimestampMs);

                    // Built fresh for each item from the SpecificIds of infusion-route events, so
                    // a drug that already has its own event is not cloned again for this item.
                    List<String> drugIdsInActiveNonGenericView = new List<string>();
                    // Add set events if any
                    List<StateEvent> extraClones = new List<StateEvent>();

                    if (isDrug)
                    {
                        foreach (StateEvent evtThatWantsName in stateEvents)
                        {
                            if (String.IsNullOrEmpty(evtThatWantsName.SpecificId))
                                continue;

                            if (evtThatWantsName.Value != MedicineInfusionRoute && evtThatWantsName.Value != FluidInfusionRoute)
                                continue;

                            drugIdsInActiveNonGenericView.Add(evtThatWantsName.SpecificId);
                            stateChanged = true;
                        }
                    }

                    foreach (StateEvent cndItem in stateEvents)
                    {
                        // An event without a SetEvent is skipped here, so its UnsetEvent is never
                        // matched either.
                        if (cndItem.SetEvent == null)
                            continue;

                        if (isDrug)
                        {
                            // A drug item only affects events whose Value equals the drug's route.
                            if (orDrug.RouteId != cndItem.Value)
                                continue;
                        }

                        if (Match(orEventAsText, cndItem.SetEvent))
                        {
                            // Items older than the last applied set are ignored.
                            if (orTime < cndItem.TimeStampSet)
                                continue;
                            // Stores the item time plus 1 ms, so the same item replayed is
                            // skipped. For example, an item at 5000 ms stores 5001: a replay at
                            // 5000 is skipped, but an item at 5001 is applied.
                            cndItem.TimeStampSet = orTime.AddMilliseconds(1.0);

                            // A matching composite only advances the timestamp; its sub-items do
                            // the actual work.
                            if (orComposite == null)
                            {
                                // Items not in the scenario are ignored for events that are only
                                // shown when they are in the scenario.
                                if (orNotInScenario && cndItem.OnlyShowIfInScenario)
                                    continue;

                                bool show = true;
                                if (isDrug)
                                {
                                    // Split event even if not present 
                                    bool isRelevantRouteForMakingGenericMedicationGroup =
                                        cndItem.Value == MedicineInfusionRoute ||
                                        cndItem.Value == FluidInfusionRoute;

                                    string orItemDrugId = orDrug.DrugId;

                                    // The event is bound to another drug on the same infusion
                                    // route, and this drug has no event yet. A clone is taken
                                    // before SpecificId and Details are cleared, and the original
                                    // event then takes the new drug below.
                                    if (cndItem.SpecificId != null && cndItem.SpecificId != orEventAsText
                                        && isRelevantRouteForMakingGenericMedicationGroup
                                        && cndItem.Value == orDrug.RouteId
                                        && !drugIdsInActiveNonGenericView.Contains(orItemDrugId))
                                    {
                                        // Create a specifically identified clone of the event
                                        StateEvent extraClone = cndItem.Clone();
                                        extraClones.Add(extraClone);

                                        drugIdsInActiveNonGenericView.Add(orItemDrugId);

                                        // Remove the event from the listing of the current one
                                        cndItem.SpecificId = null;
                                        cndItem.Details = null;
                                        stateChanged = true;
                                    }

                                    // Do not update this one if it is identified specifically and another drug is involved
                                    if (cndItem.SpecificId != null && orEventAsText != cndItem.SpecificId)
                                        continue;

                                    string asString = orDrug.Text;
                                    if (!IsNullOrEmpty(asString))
                                    {
                                        // The text is split into at most 3 parts on ", ". For
                                        // example, "A, 1 mg, rest, more" gives DisplayName "A\n1
                                        // mg" and Details "rest, more".
                                        string[] splittedDrug = asString.Split(new string[] { ", " }, 3,
                                            StringSplitOptions.None);
                                        string drugName = splittedDrug[0].Trim();
                                        if (splittedDrug.Length > 1)
                                        {
                                            drugName = drugName + "\n" + splittedDrug[1].Trim();
                                        }

                                        cndItem.DisplayName = drugName;
                                        if (splittedDrug.Length > 2)
                                        {
                                            cndItem.Details = splittedDrug[2].Trim();
                                        }
                                    }
                                    // Binds the event to this drug even when the drug has no text.
                                    cndItem.SpecificId = orItemDrugId;
                                }
                                else
                                {
                                    // A plain event is shown when the state event has no Value
                                    // filter or when the log item's Value equals it.
                                    show = cndItem.Value == null || orEvent.Value == cndItem.Value;
                                }

                                cndItem.IsActive = show;

                                // An event with no UnsetEvent is momentary. During a reset replay
                                // it is switched off at once, and otherwise it is shown and faded
                                // out.
                                if (IsNullOrEmpty(cndItem.UnsetEvent) && cndItem.IsActive)
                                {
                                    if (list.Reset)
                                        cndItem.IsActive = false;
                                    else
                                        cndItem.StartFadeout();
                                }
                            }
                        }
                        else if (Match(orEventAsText, cndItem.UnsetEvent))
                        {
                            // Uses the same timestamp rule as the set branch, with its own
                            // TimeStampUnset.
                            if (orTime < cndItem.TimeStampUnset)
                                continue;
                            cndItem.TimeStampUnset = orTime.AddMilliseconds(1.0);

                            // For example, "Stop.X" becomes "X". The event is switched off only if
                            // it is unbound or bound to that same drug.
                            if (isDrug)
                            {
                                // Remove "Stop." from names
                                var stopDotRemovedOrItemDrugId = orEventAsText.Replace(StopDot, "");
                                if (IsNullOrEmpty(cndItem.SpecificId) || stopDotRemovedOrItemDrugId == cndItem.SpecificId)
                                {
                                    cndItem.IsActive = false;
                                }
                            }
                            else
                            {
                                cndItem.IsActive = false;
                            }
                        }
                    }
                    // Clones are added after the scan, so they are not matched against the item
                    // that created them.
                    foreach (StateEvent cloned in extraClones)
                    {
                        stateEvents.Add(cloned);
                        stateChanged = true;
                    }
                }

                // Do exclusions if any
                Dictionary<string, List<string>> exclusionSet = new Dictionary<string, List<string>>()
                                                                    {
                                                                        {"Pulse oximeter", new List<string>(){"Pulse oximeter left", "Pulse oximeter right"}},
                                                                    };

                // Collect all current states by id
                Dictionary<string, bool> currentIsActive = new Dictionary<string, bool>();
                // If several events share an Id, the one later in the list decides the stored
                // value.
                foreach (StateEvent evt in stateEvents)
                {
                    currentIsActive[evt.Id] = evt.IsActive;
                }

                // Exclude (that is, disable) compatible events
                foreach (KeyValuePair<string, List<string>> entry in exclusionSet)
                {
                    // An alternative id with no event makes the dictionary lookup throw. The empty
                    // catch then skips that entry and leaves IsExcluded unchanged. For example,
                    // "Pulse oximeter" is excluded while either of its left/right alternatives is
                    // active.
                    try
                    {
                        bool exclude = false;

                        // Test if there exists an alternative being active
                        foreach (string alternativeId in entry.Value)
                        {
                            exclude |= currentIsActive[alternativeId];
                        }

                        // Set exclusion state if key resides in state event list
                        foreach (StateEvent evt in stateEvents)
                        {
                            if (evt.Id == entry.Key)
                            {
                                evt.IsExcluded = exclude;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                }

                // Pick up sizes

                bool attention = !list.Reset && stateChanged;
                // A reset replay never requests attention, even if it changed states.
                Resize(attention);
            }
        }

        /// <summary>
        /// ItemWidth and ItemHeight are written only by Resize, and notify only on an actual
        /// change.
        /// </summary>
        public double ItemWidth
        {
            get { return itemWidth; }
            set
            {
                if (itemWidth == value)
                    return;
                itemWidth = value;
                NotifyPropertyChanged(() => ItemWidth);
            }
        }

        public double ItemHeight
        {
            get { return itemHeight; }
            set
            {
                if (itemHeight == value)
                    return;
                itemHeight = value;
                NotifyPropertyChanged(() => ItemHeight);
            }
        }

        /// <exception cref="ApplicationException">Thrown when unable to load state view configuration file</exception>
        public void Deserialize()
        {
            // Reads the file from the assembly's folder on the first call only. Each call then
            // clears stateEvents, which drops clones and runtime state, and rebuilds the events
            // from the cached text.
            if (deserializeXml == null)
            {
                string assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                char separator = Path.DirectorySeparatorChar;
                string xmlFile = assemblyPath + separator + DataFileName;
                if (!File.Exists(xmlFile))
                    throw new ApplicationException("Unable to load state view configuration file");

                using (StreamReader sr = new StreamReader(xmlFile))
                {
                    deserializeXml = sr.ReadToEnd();
                }
            }

            stateEvents.Clear();
            foreach (StateEvent evt in FromXml(deserializeXml))
            {
                stateEvents.Add(evt);
                // Each event is initialized after it is added, with this view model as its parent.
                evt.Initialize(this);
            }
        }

        /// <summary>
        /// Deserializes a root list of StateEvent. XmlSerializer throws InvalidOperationException
        /// on malformed XML.
        /// </summary>
        private static List<StateEvent> FromXml(string xml)
        {
            object myData = null;
            XmlSerializer serializer = new XmlSerializer(typeof(List<StateEvent>));
            using (XmlReader xmlReader = XmlReader.Create(new StringReader(xml)))
            {
                myData = serializer.Deserialize(xmlReader);
            }
            return myData as List<StateEvent>;
        }

        /// <summary>
        /// Set by Resize to the inverse of its local showIconic. IsIconic true means the icon grid
        /// and false means the bulleted list.
        /// </summary>
        public bool IsIconic
        {
            get { return isIconic; }
            private set
            {
                if (isIconic == value)
                    return;
                isIconic = value;
                NotifyPropertyChanged(() => IsIconic);
            }
        }

        /// <summary>
        /// Set by Resize to the inverse of its local showInactiveItems. True means inactive events
        /// (other than those with HideInactive) are visible.
        /// </summary>
        public bool ShowInactive
        {
            get { return showInactive; }
            set
            {
                if (showInactive == value)
                    return;

                showInactive = value;
                NotifyPropertyChanged(() => ShowInactive);
            }
        }

        /// <summary>
        /// Columns times rows of icon cells. For example, 300×200 with side 45 gives cells of 67,
        /// so 4 columns × 2 rows = 8.
        /// </summary>
        private static int IconicCount(double width, double height, double iconicWidthHeight)
        {
            return (int)Math.Floor((width) / (iconicWidthHeight + ExtraIconicWidth)) *
            (int)Math.Floor((height) / (iconicWidthHeight + ExtraIconicHeight));
        }

        /// <summary>
        /// Every event is hidden first. If no size is given and none has been stored, it returns
        /// with all events still hidden. A given size is stored for later calls.
        /// </summary>
        public void Resize(bool attention, double width = -1, double height = -1)
        {
            if (stateEvents == null)
                return;

            // Preset state
            foreach (StateEvent evt in stateEvents)
            {
                evt.IsVisible = false;
            }

            // Attention is armed even on the early return below.
            if (attention)
            {
                _earliestTimeToSetAttention = DateTime.Now.AddMilliseconds(500.0);
                _wantToSetAttention = true;
            }

            if (width < 0 || height < 0)
            {
                if (lastWidth < 0 || lastHeight < 0)
                    return;
                width = lastWidth;
                height = lastHeight;
            }
            else
            {
                lastWidth = width;
                lastHeight = height;
            }


            double step = IconicStep;
            double min = IconicMin;
            double max = IconicMax;

            // Counts
            double iconicWidthHeight = min;
            int iconicCount = IconicCount(width, height, iconicWidthHeight);
            // Number of bullet rows that fit. For example, a height of 200 gives 14.
            int bulletedCount = (int)Math.Floor((height) / (BulletedHeight));
            int activeCount = stateEvents.Count(evt => evt.IsActive);
            int inactiveCount = stateEvents.Count(evt => !evt.IsActive && !evt.HideInactive);
            // Inactive events with HideInactive never count toward the space needed.
            int count = activeCount + inactiveCount;


            bool showIconic = true;
            bool showInactiveItems = activeCount > 0;
            bool withScrollBar = true;
            
            // Active events alone fit as bullets, so the list uses bullets, hides inactive events
            // and drops the scroll bar allowance.
            if (activeCount > 0 && activeCount <= bulletedCount)
            {
                showIconic = true;
                showInactiveItems = true;
                withScrollBar = false;
            }

            // Switch case
            if (count <= bulletedCount)
            {
                // 1 enough place in bulleted mode              
                showIconic = true;
                showInactiveItems = false;
            }
            // The two checks run in order, and the icon check can override the bulleted one. For
            // example, 300×200 with 3 active and 4 inactive events: 7 ≤ 14 shows the inactive
            // events as bullets, then 7 ≤ 8 switches to icons.
            if (count <= iconicCount)
            {
                // 2 enough place in icon mode
                showIconic = false;
                showInactiveItems = false;
            }

            // Make modifications to settings
            if (showIconic)
            {
                // Bulleted, maxitem etc
                double localWidth = width;

                // Leaves room for a vertical scroll bar unless the active events fit without one.
                // The width never goes below 70.
                if (withScrollBar)
                    localWidth -= MaxVerticalScrollBarWidth;

                if (localWidth < BulletedMinWidth)
                {
                    localWidth = BulletedMinWidth;
                }

                ItemWidth = localWidth;
                ItemHeight = BulletedHeight;
            }
            else
            {
                if (!showInactiveItems)
                {
                    // Grows the icon side by 1 while all counted events still fit, up to 65. In
                    // the 300×200 example with 7 events, side 54 gives 3 × 2 = 6 < 7, so it stays
                    // at 53 and the items are 75×75.
                    while (true)
                    {
                        double w = iconicWidthHeight + step;
                        int tmpCount = IconicCount(width, height, w);
                        if (tmpCount < count)
                            break;
                        iconicWidthHeight = w;
                        iconicCount = tmpCount;
                        if (iconicWidthHeight >= max)
                            break;
                    }

                }
                ItemWidth = (iconicWidthHeight + ExtraIconicWidth);
                ItemHeight = (iconicWidthHeight + ExtraIconicHeight);
            }
            // Set outcomes
            ShowInactive = !showInactiveItems;
            IsIconic = !showIconic;

            // Show what is eligible
            foreach (StateEvent evt in stateEvents)
            {
                if (evt.IsActive)
                {
                    evt.IsVisible = true;
                }
                else
                {
                    if (showInactiveItems)
                    {
                        evt.IsVisible = false;
                    }
                    else
                    {
                        evt.IsVisible = !evt.HideInactive;
                    }
                }
            }
        }

        #endregion

        #region Implementation of IStateEventParent

        /// <summary>
        /// Raised from the timer thread, so handlers must marshal to the UI thread themselves.
        /// </summary>
        public event Action Attention;
        public event Action StopAttention;

        #endregion

        #region Implementation of IStateEventParent

        /// <summary>
        /// The live collection, including clones and events that are currently invisible.
        /// </summary>
        public ObservableCollection<StateEvent> ShownEvents
        {
            get { return stateEvents; }
        }

        #endregion
    }
}
