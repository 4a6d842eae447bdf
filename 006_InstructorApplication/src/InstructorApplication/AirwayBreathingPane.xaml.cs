/*
 * Hosts an interactive airway and breathing manikin view in a pane and keeps it in two-way sync
 * with the AirwayStatusManager singleton. The constructor finds the manikin and slider controls
 * inside the AirwayBreathing view. It subscribes to manikin edits, which are written into the
 * singleton's parameters. It also subscribes to the singleton's notifications, which are copied
 * onto manikin display properties and slider controls. The last preset the singleton reported is
 * remembered and applied again after a capability refresh, and manikin sounds are relayed through
 * the pane's own SoundEvent.
 */
using ElteNoWPF;
using NetClientLib;
using System;

namespace InstructorApplication
{
    class AirwayBreathingPane : PaneBase, IParameterContainer, IOptionalFeatures, IPaneContent
    {

        /// <summary>
        /// Both fields come from FindName on the view, so the view must define elements named
        /// "manikin" and "sliderControls" of these types; a missing name leaves null and the next
        /// member access throws.
        /// </summary>
        AirwayManikin manikin;
        SlidersAndControls sliderControls;
        object content;

        private bool _paused;
        /// <summary>
        /// Holds the enum's default value until the first preset notification arrives;
        /// UpdateGUIFromCapabilities replays it.
        /// </summary>
        protected AirwayStatusManager.AirwayPresetEnum lastAirwayPreset;
        /// <summary>
        /// Raised with whatever string the manikin's own SoundEvent carries.
        /// </summary>
        public event Action<string> SoundEvent;

        public bool Paused
        {
            get { return _paused; }
            set { _paused = value; }
        }


        public object Content
        {
            get
            {
                return content;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the view already exists when the
        /// constructor calls FindName on it.
        /// </summary>
        private AirwayBreathing airwayBreathing = new AirwayBreathing();

        public AirwayBreathingPane()
        {
            manikin = (AirwayManikin)airwayBreathing.FindName("manikin");
            manikin.IsInteractive = true;
            manikin.SoundEvent += Manikin_SoundEvent;
            sliderControls = (SlidersAndControls) airwayBreathing.FindName("sliderControls");
            // Content exposes this wrapper returned by SetAutoResize, not the AirwayBreathing view
            // itself.
            this.content = SetAutoResize(airwayBreathing);
            // Direction manikin to singleton: edits made on the interactive manikin are pushed
            // into AirwayStatusManager parameters.
            manikin.AirwayIssueChange += new AirwayManikin.AirwayIssueChangeHandler(manikin_AirwayIssueChange);
            // Direction singleton to manikin: the remaining subscriptions copy shared airway state
            // onto the manikin's display properties and the slider panel.
            AirwayStatusManager.Instance.AirwayIssueChange += new AirwayStatusManager.AirwayIssueChangeHandler(Instance_AirwayIssueChange);
            AirwayStatusManager.Instance.BreathAnimationStepChange += new AirwayStatusManager.BreathAnimationStepChangeHandler(BreathAnimationStepChange);
            AirwayStatusManager.Instance.ResistanceComplianceChange += new AirwayStatusManager.ResistanceComplianceChangeHandler(Instance_ResistanceComplianceChange);
            AirwayStatusManager.Instance.presetChangedEvent += new AirwayStatusManager.presetChangedEventHandler(PresetChanged);
            AirwayStatusManager.Instance.tongueFallbackChangedEvent += new AirwayStatusManager.tongueFallbackChangedEventHandler(tongueFallbackChanged);
            AirwayStatusManager.Instance.StomachInflationDetectedChange += new AirwayStatusManager.StomachInflationDetectedChangeHandler(Instance_StomachInflationDetectedChange);
            AirwayStatusManager.Instance.RightStemIntubationDetectedChange += new AirwayStatusManager.RightStremIntubationDetectedChangeHandler(Instance_RightStemIntubationDetectedChange);
            AirwayStatusManager.Instance.BagMaskVentilationRunningChange += new AirwayStatusManager.BagMaskVentilationRunningChangeHandler(Instance_BagMaskVentilationChange);
            AirwayStatusManager.Instance.AirFlowBlockedChanged += Instance_AirFlowBlockChange;
            AirwayStatusManager.Instance.StomaChanged += Instance_StomaChange;
            this.ContentId = "AirwayBreathing";
        }

        /// <summary>
        /// With no subscriber attached, the sound name is dropped.
        /// </summary>
        private void Manikin_SoundEvent(string obj)
        {
            if (SoundEvent != null)
                SoundEvent(obj);
        }

        public void ConnectionObtained(INetClient con)
        {
        }

        protected override void VisibilityChanged(bool isVisible)
        {
            // The visibility group is looked up by the AirwayStatusManager singleton rather than
            // by this pane's view, and the pane passes itself as the container reporting the
            // change.
            ObsaVex.ParameterVisibilityGroupManager.Get(ElteNoWPF.AirwayStatusManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
        }

        public void SetupParameters()
        {
            AirwayStatusManager.Instance.SetupParameters();
        }

        public void SetPaused(bool paused)
        {
            Paused = paused;
        }

        public void PrepareToClose()
        {

        }

        /// <summary>
        /// Also called directly with a null sender from UpdateGUIFromCapabilities; the sender is
        /// not used.
        /// </summary>
        private void PresetChanged(object sender, ElteNoWPF.AirwayStatusManager.AirwayPresetEnum val)
        {
            lastAirwayPreset = val;
            sliderControls.selectAirwayPreset(val);
        }

        private void tongueFallbackChanged(object sender, bool val)
        {
            // The checkbox getter may return null, in which case the fallback state is not shown.
            if(sliderControls.getTongueFallbackCheckbox() != null)
            {
                sliderControls.getTongueFallbackCheckbox().IsChecked = val;
            }
        }

        void Instance_RightStemIntubationDetectedChange(object sender, bool intub)
        {
            manikin.HasRightStemIntubation = intub;
        }

        void Instance_BagMaskVentilationChange(object sender, bool venting) {
            manikin.AssistedVentilations = venting;
        }

        void Instance_StomachInflationDetectedChange(object sender, bool infl) {
            manikin.HasStomachDistention = infl;
        }

        void Instance_ResistanceComplianceChange(object sender, ResistanceComplianceEventArgs args)
        {
            manikin.ResistanceLeftPercent = args.resistanceLeft;
            manikin.ResistanceRightPercent = args.resistanceRight;
        }

        /// <summary>
        /// The pneumothorax values arrive as strings and are compared with the string forms of the
        /// enum. TENSION shows the pneumothorax overlay, and anything other than OFF shows the lung
        /// as compressed. For example, a non-OFF value other than TENSION compresses the lung
        /// without the overlay.
        /// </summary>
        void Instance_AirwayIssueChange(object handler, AirwayIssueEventArgs args) {
            manikin.PneumoLeftVisible = args.pneumoLeft == Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.TENSION);
            manikin.PneumoRightVisible = args.pneumoRight == Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.TENSION);
            manikin.LeftLungCompressed = args.pneumoLeft != Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.OFF);
            manikin.RightLungCompressed = args.pneumoRight != Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnumToString(Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum.OFF);

            // Percent bands: above 75 gives the full image, 26 to 75 gives the half image, and 25
            // or less gives neither. For example, laryngospasm 50 sets only LarynxHalfVisible.
            manikin.LarynxVisible = args.laryngospasm > 75;
            manikin.LarynxHalfVisible = args.laryngospasm > 25 && args.laryngospasm <= 75;
            manikin.PharynxVisible = args.pharyngeal;
            manikin.TongueVisible = args.tongueEdema > 75;
            manikin.TongueHalfVisible = args.tongueEdema > 25 && args.tongueEdema <= 75;
            // The stoma bands run the other way, and the upper bound is exclusive. A value of 25
            // or less shows the full stoma, 26 to 74 shows the half image, and 75 or more shows
            // neither. For example, stoma 75 hides both images.
            manikin.StomaVisible = args.stoma <= 25;
            manikin.StomaHalfVisible = args.stoma > 25 && args.stoma < 75;
            manikin.CervicalVisible = args.cervical;
            manikin.TrismusVisible = args.trismus;
            manikin.FBAOVisible = args.fbao;
            manikin.AirFlowBlocked = args.airflowBlocked;

            // After any issue change from the singleton, the slider panel no longer shows a
            // selected preset.
            sliderControls.clearPresetSelection();
        }

        void Instance_AirFlowBlockChange(object handler, bool args) {

            manikin.AirFlowBlocked = args;
        }

        /// <summary>
        /// Uses the same stoma bands as Instance_AirwayIssueChange, for the notification that
        /// carries only the stoma value.
        /// </summary>
        void Instance_StomaChange(int val) {

            manikin.StomaVisible = val <= 25;
            manikin.StomaHalfVisible = val > 25 && val < 75;
        }


        /// <summary>
        /// Copies every field of the manikin's event into the singleton's parameter properties,
        /// including ones the user did not change, then clears the preset selection as the inbound
        /// handler does.
        /// </summary>
        void manikin_AirwayIssueChange(object handler, AirwayIssueEventArgs args)
        {
            AirwayStatusManager.Instance.PneumothoraxLeftParam = args.pneumoLeft;
            AirwayStatusManager.Instance.StomaParam = args.stoma;
            AirwayStatusManager.Instance.PneumothoraxRightParam = args.pneumoRight;
            AirwayStatusManager.Instance.LaryngospasmParam = args.laryngospasm;
            AirwayStatusManager.Instance.PharyngObstructParam = args.pharyngeal;
            AirwayStatusManager.Instance.TongueEdemaParam = args.tongueEdema;
            AirwayStatusManager.Instance.CervicalMotionParam = args.cervical;
            AirwayStatusManager.Instance.TrismusParam = args.trismus;
            AirwayStatusManager.Instance.FBAOParam = args.fbao;
            AirwayStatusManager.Instance.AirFlowBlockedParam = args.airflowBlocked;

            sliderControls.clearPresetSelection();
        }

        void BreathAnimationStepChange(object handler, int currentStep)
        {
            manikin.CurrentStep = currentStep;
        }

        public void UpdateGUIFromCapabilities()
        {
            // The manikin type is read from the current session, and the same type is passed to
            // both the sliders and the manikin.
            Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum manikinType = ObsaVex.SessionManager.get().ManikinType;

            sliderControls.UpdateGUIFromCapabilities(manikinType);
            manikin.UpdateGUIFromCapabilities(manikinType);

            // Selects the remembered preset again after the controls have been updated for the
            // manikin type.
            PresetChanged(null, lastAirwayPreset);
        }

        /// <summary>
        /// Unlike UpdateGUIFromCapabilities, this does not replay the last preset.
        /// </summary>
        public void UpdateGUIDueToFeatureChange()
        {
            var manikinType = ObsaVex.SessionManager.get().ManikinType;
            sliderControls.UpdateGUIDueToFeatureChange(manikinType);
            manikin.UpdateGUIDueToFeatureChange(manikinType);
        }
    }
}
