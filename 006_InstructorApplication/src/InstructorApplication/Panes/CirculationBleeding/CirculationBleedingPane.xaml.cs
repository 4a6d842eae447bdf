/*
 * Pane for bleeding and circulation controls whose view is created on the first
 * UpdateGUIFromCapabilities call, because the choice depends on the session's manikin type. Three
 * manikin types, or the /debugNewPanels switch, get BleedingView. Any other type gets
 * Circulation_Bleeding, whose pulse and bleeding events are copied into the
 * Circulation_FluidsManager singleton. Until that first call, Content is null and pause and
 * feature calls do nothing. Setup and visibility go through the same manager singleton that
 * CirculationFluidsPane uses.
 */
using ElteNoWPF.CirculationAndFluidsStandardMode.Bleeding;
using NetClientLib;
using System;

namespace InstructorApplication
{
    class CirculationBleedingPane : PaneBase, IParameterContainer, IPaneContent, IOptionalFeatures
    {
        public const string PANE_ID = "CirculationBleeding";
        
        ElteNoWPF.Controls.SizeConstraintsAlerter content;

        private ElteNoWPF.CirculationAndFluidsStandardMode.Bleeding.IBleedingViewBase bleedingContent;

        /// <summary>
        /// Evaluated on each read. The command-line test is a substring match on the whole command
        /// line, so "/debugNewPanels" anywhere in it switches to the new view.
        /// </summary>
        private bool UseNewBleedingView
        {
            get => ObsaVex.SessionManager.get().ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Uniqpro
                || ObsaVex.SessionManager.get().ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Leo
                || ObsaVex.SessionManager.get().ManikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.Hal
                || System.Environment.CommandLine.Contains("/debugNewPanels");
        }

        public object Content
        {
            get
            {
                return content;
            }
        }

        /// <summary>
        /// Only the id is set here; the view is built later, in UpdateGUIFromCapabilities.
        /// </summary>
        public CirculationBleedingPane()
        {
            ContentId = PANE_ID;
        }
        
        protected override void VisibilityChanged(bool isVisible)
        {
            ObsaVex.ParameterVisibilityGroupManager.Get(ElteNoWPF.Circulation_FluidsManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
        }

        public void SetupParameters()
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.SetupParameters();
        }

        /// <summary>
        /// Copies every pulse site from the event onto the manager, as CirculationFluidsPane does.
        /// </summary>
        private void cfControl_PulsesChanged(object sender, ElteNoWPF.PulseEventArgs args)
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


        private void cfControl_BleedingChanged(object sender, ElteNoWPF.BleedingEventArgs args)
        {
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortBleedingEnable = args.LowerPortEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortBleedingEnable = args.UpperPortEnabled;
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortBleedingValue = args.LowerPortValue;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortBleedingValue = args.UpperPortValue;
            ElteNoWPF.Circulation_FluidsManager.Instance.LowerPortIsVenous = args.LowerPortIsVenous;
            ElteNoWPF.Circulation_FluidsManager.Instance.UpperPortIsVenous = args.UpperPortIsVenous;
        }

        public void SetPaused(bool paused) 
        {
            // Ignored while no view has been created yet.
            bleedingContent?.SetPaused(paused);
        }

        public void UpdateGUIFromCapabilities()
        {
            // The view is built only once. A later call after the manikin type changes keeps the
            // first choice and only refreshes it.
            if (content == null)
            {
                if (UseNewBleedingView)
                {
                    bleedingContent = new BleedingView(() =>
                    {
                        // Setting false before true makes each callback a transition to true, even
                        // when the flag was already set.
                        NeedAttention = false;
                        NeedAttention = true;
                    });
                }
                else
                {
                    var circulationFluidsContent = new ElteNoWPF.CirculationAndFluidsStandardMode.Bleeding.Circulation_Bleeding();
                    // Only the older view is wired to the manager through events; BleedingView is
                    // given just the attention callback.
                    circulationFluidsContent.PulsesChanged += new ElteNoWPF.Circulation_Fluids.PulseChangeHandler(cfControl_PulsesChanged);
                    circulationFluidsContent.BleedingChanged += new ElteNoWPF.Circulation_Fluids.BleedingChangeHandler(cfControl_BleedingChanged);
                    bleedingContent = circulationFluidsContent;
                }
                // Content exposes this SetAutoResize wrapper, not the bleeding view itself.
                content = SetAutoResize(bleedingContent);
            }

            bleedingContent?.UpdateGUIFromCapabilities();

            var manikinType = ObsaVex.SessionManager.get().ManikinType;
            var capabilities = Zalrevel.ManikinCapabilitiesHelper.ManikinCapabilitiesModel.get();
            // The title changes only when both ECGBrain and SpO2Brain are unsupported. Because &&
            // binds tighter than ||, the inner test passes either when all five listed responses
            // are unsupported or when the new view is in use. For example, a Leo session without
            // the two brain features gets Circulation even if it supports Bleeding.
            if (!capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.ECGBrain, manikinType)
                && !capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.SpO2Brain, manikinType))
            {
                this.Title = InstructorApplication.Properties.Resources.PaneName_CirculationMotion;
                if (!capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.Bleeding, manikinType) &&
                    !capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPDiaStolic, manikinType) &&
                    !capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPMean, manikinType) &&
                    !capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.BPSystolic, manikinType) &&
                    !capabilities.HasFeature(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.PulseCentral, manikinType) ||
                    UseNewBleedingView)
                {
                    this.Title = InstructorApplication.Properties.Resources.PaneName_Circulation;
                }
            }
        }

        /// <summary>
        /// These explicit implementations are reachable only through an IParameterContainer
        /// reference.
        /// </summary>
        void IParameterContainer.ConnectionObtained(INetClient con)
        {
            
        }

        void IParameterContainer.PrepareToClose()
        {
            
        }

        public void UpdateGUIDueToFeatureChange()
        {
            // Forwarded only once the view has been created.
            if (bleedingContent != null)
            {
                bleedingContent.UpdateGUIDueToFeatureChange();
            }
        }
    }
}
