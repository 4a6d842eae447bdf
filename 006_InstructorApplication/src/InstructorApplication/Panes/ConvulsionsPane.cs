/*
 * Hosts a convulsions control as a pane, with PANE_ID as its ContentId. A static check reports
 * whether the session's current manikin supports any listed convulsion response. Pausing disables
 * and dims the control. Visibility changes are passed to the group manager obtained for
 * Circulation_FluidsManager.
 */
using System.Collections.Generic;
using Zalrevel.ManikinCapabilitiesHelper;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using static Zalrevel.ScenarioFileLib.Enumerations;
using ElteNoWPF;
using ObsaVex;
using NetClientLib;

namespace InstructorApplication.Panes
{
    internal class ConvulsionsPane : PaneBase, IParameterContainer, IPaneContent
    {
        public const string PANE_ID = "Convulsions";

        private ElteNoWPF.ConvulsionsControl viewModel;
        private object content;

        public object Content
        {
            get { return content; }
        }

        public ConvulsionsPane()
        {
            viewModel = new ElteNoWPF.ConvulsionsControl();
            // Content returns the result of SetAutoResize, not the control itself, so later calls
            // go through viewModel.
            content = SetAutoResize(viewModel);

            ContentId = PANE_ID;
        }

        public static bool HasSimulatorConvulsions()
        {
            ManikinNameEnum currentManikin = SessionManager.get().ManikinType;

            List<AllResponsesEnum> testConvulsions = new List<AllResponsesEnum>();
            testConvulsions.Add(AllResponsesEnum.NoneOption7);
            testConvulsions.Add(AllResponsesEnum.UpperRightArmBodyResponse1);
            testConvulsions.Add(AllResponsesEnum.UpperLeftArmBodyResponse2);
            testConvulsions.Add(AllResponsesEnum.LowerRightLegBodyResponse3);
            testConvulsions.Add(AllResponsesEnum.LowerLeftLegBodyResponse4);
            testConvulsions.Add(AllResponsesEnum.FullBodyResponse5);

            // The loop returns true at the first listed response the current manikin has, and
            // false only if none match. NoneOption7 is in the list, so a manikin with that feature
            // also counts.
            foreach (AllResponsesEnum convulsion in testConvulsions)
            {
                if (ManikinCapabilitiesModel.get().HasFeature(convulsion, currentManikin))
                    return true;
            }

            return false;
        }

        public void ConnectionObtained(INetClient con)
        {
        }
        protected override void VisibilityChanged(bool isVisible)
        {
            // This pane and its new visibility go to the manager for Circulation_FluidsManager.
            ParameterVisibilityGroupManager.Get<Circulation_FluidsManager>(Circulation_FluidsManager.Instance)
                .parmeterContainerSharedVisibilityChanged<ConvulsionsPane>(this, isVisible);
        }

        public void SetupParameters()
        {
        }

        public void SetPaused(bool paused)
        {
            viewModel.IsEnabled = !paused;
            // While paused, the control is disabled and drawn at 0.3 opacity. Unpausing restores
            // both.
            viewModel.Opacity = paused ? 0.3 : 1;
        }

        public void PrepareToClose()
        {
        }

        public void UpdateGUIFromCapabilities()
        {
            // The manikin type is read from the session at each call, so the GUI follows the
            // current manikin.
            viewModel.UpdateGUIFromCapabilities(SessionManager.get().ManikinType);
        }
    }
}
