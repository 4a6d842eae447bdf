/*
 * Hosts the Circulation_Fluids view in a pane and relays its edits to the
 * Circulation_FluidsManager singleton. The view raises pulse, bleeding and secretion change
 * events. Each handler copies every field of its event arguments onto the matching manager
 * property. UpdateGUIFromCapabilities checks the manikin capability model against the session's
 * manikin type. It uses those checks to show or hide control groups and to choose the pane title.
 */
using ElteNoWPF;
using NetClientLib;
using Xceed.Wpf.AvalonDock;

namespace InstructorApplication
{
    class CirculationFluidsPane : PaneBase, IParameterContainer, IPaneContent
    {
        /// <summary>
        /// Public so the pane can be identified by this id; it is also the ContentId.
        /// </summary>
        public const string PANE_ID = "CirculationFluids";

        Circulation_Fluids viewModel;
        object content;

        public object Content
        {
            get
            {
                return content;
            }
        }
        
        public CirculationFluidsPane()
        {
            viewModel = new Circulation_Fluids();
            // The view pushes changes out through these three events; nothing in this class pushes
            // manager values back into the view.
            viewModel.PulsesChanged +=new Circulation_Fluids.PulseChangeHandler(cfControl_PulsesChanged);
            viewModel.BleedingChanged += new Circulation_Fluids.BleedingChangeHandler(cfControl_BleedingChanged);
            viewModel.SecretionsChanged += new Circulation_Fluids.SecretionsChangeHandler(cfControl_SecretionsChanged);
            // Content exposes this SetAutoResize wrapper, not the view model itself.
            content = SetAutoResize(viewModel);
            ContentId = PANE_ID;
        }

        public void ConnectionObtained(INetClient con)
        {
        }
        
        protected override void VisibilityChanged(bool isVisible)
        {
            // The visibility group is keyed on the Circulation_FluidsManager singleton, the same
            // key CirculationBleedingPane uses, so both panes report into one group.
            ObsaVex.ParameterVisibilityGroupManager.Get(ElteNoWPF.Circulation_FluidsManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
        }

        public void SetupParameters()
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.SetupParameters();
        }

        /// <summary>
        /// All twelve pulse sites are assigned on every event, whether or not each one changed.
        /// </summary>
        private void cfControl_PulsesChanged(object sender, PulseEventArgs args)
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseCentral = args.PulseCentral;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseFemoral = args.PulseFemoral;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseNeck = args.PulseNeck;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseRightArm = args.PulseRightArm;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseLeftArm = args.PulseLeftArm;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseRightHand = args.PulseRightHand;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseLeftHand = args.PulseLeftHand;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseRightLeg = args.PulseRightLeg;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseLeftLeg = args.PulseLeftLeg;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseRightFoot = args.PulseRightFoot;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseLeftFoot = args.PulseLeftFoot;
            ElteNoWPF.Circulation_FluidsManager.Instance.PulseUmbilical = args.PulseUmbilical;
        }


        /// <summary>
        /// Each port carries three values: enabled, amount and whether it bleeds as venous.
        /// </summary>
        private void cfControl_BleedingChanged(object sender, BleedingEventArgs args)
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortBleedingEnable = args.LowerPortEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortBleedingEnable = args.UpperPortEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortBleedingValue = args.LowerPortValue;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortBleedingValue = args.UpperPortValue;
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortIsVenous = args.LowerPortIsVenous;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortIsVenous = args.UpperPortIsVenous;
        }

        /// <summary>
        /// The secretion flags, sweat amount and urine flow type are all copied together from one
        /// event.
        /// </summary>
        private void cfControl_SecretionsChanged(object sender, SecretionsEventArgs args)
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionEyes = args.SecretionEyesEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionSweatAmount = args.SweatAmount;

            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionEars = args.SecretionEarsEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionNose = args.SecretionNoseEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionMouth = args.SecretionMouthEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.SecretionFroth = args.SecretionFrothEnabled;

            ElteNoWPF.Circulation_FluidsManager.Instance.UrineFlowType = args.UrineFlowType;
        }

        /// <summary>
        /// Pausing disables input and dims the view to 30% opacity; unpausing restores full opacity
        /// and input.
        /// </summary>
        public void SetPaused(bool paused)
        {
            viewModel.IsEnabled = !paused;
            viewModel.Opacity = paused ? 0.3 : 1;
        }

        public void PrepareToClose()
        {
            
        }

        /// <summary>
        /// The session's manikin type is read again on each call, so results follow the current
        /// session.
        /// </summary>
        private bool IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum responseId)
        {
            return Zalrevel.ManikinCapabilitiesHelper.ManikinCapabilitiesModel.get().HasFeature(responseId, ObsaVex.SessionManager.get().ManikinType);
        }

        public void UpdateGUIFromCapabilities()
        {
            // Bleeding controls show if either venous bleeding response is supported.
            viewModel.BleedingControlsVisibleState = IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BleedingVenous)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BleedingVenous1)
                ? ControlVisibleState.Visible : ControlVisibleState.Hidden;
            // Secretion controls show if any one of the seven secretion responses is supported.
            viewModel.SecretionControlsVisibleState = IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.Secretion)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionEars)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionMouth)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionSweat)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionEyes)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionNose)
                || IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SecretionFeces)
                ? ControlVisibleState.Visible : ControlVisibleState.Hidden;
            viewModel.FontanellesControlsVisibleState = IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.FontaneI) ? ControlVisibleState.Visible : ControlVisibleState.Hidden;
            viewModel.UpdateGUIFromCapabilities(ObsaVex.SessionManager.get().ManikinType);
            // When ECGBrain is supported, the title is left as it is. Otherwise the title becomes
            // CirculationMotion, and it becomes Circulation only if all five of the listed
            // responses are unsupported. For example, a manikin without ECGBrain that supports
            // BPSystolic gets CirculationMotion.
            if (!IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.ECGBrain))
            {
                this.Title = InstructorApplication.Properties.Resources.PaneName_CirculationMotion;
                if (!IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.Bleeding) &&
                    !IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPDiaStolic) &&
                    !IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPMean) &&
                    !IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPSystolic) &&
                    !IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.PulseCentral))
                {
                    this.Title = InstructorApplication.Properties.Resources.PaneName_Circulation;
                }

            }
        }
    }
}
