/*
 * Wraps an obstetrics view model in an auto-resizing WPF content object for a pane. The view
 * model's request to open the installation dialog is turned into a Messenger event. Parameter
 * setup and session start go to the view model. Pausing disables the size-constraint wrapper when
 * there is one. The pane is offered only for manikins that pass the base check and are either
 * MAN_NEO_HR or report the fNeonatal feature.
 */
using CtgGUI;
using ElteNo;
using ElteNoWPF;
using ElteNoWPF.Controls;
using ObsaVex;
using Messenger = ObsaVex.Messenger;
using NetClientLib;
using System.Windows;
using EventEnum = InstructorApplication.EventEnum;

namespace InstructorApplication
{
    class ObstetricsViewPane : PaneBase, IParameterContainer, IPaneContent
    {
        private object content;
        private Obstetrics_VM viewModel;
        public Obstetrics_VM ViewModel
        {
            get { return viewModel; }
        }
        public object Content
        {
            get { return this.content; }
        }
        public ObstetricsViewPane(CtgLibraryViewModel ctgLibrary, ISoundControl soundControl)
        {
            // Opening the installation dialog is left to whatever subscribes to
            // OpenInstallationDialog on the Messenger; the view model only publishes the request.
            this.viewModel = new Obstetrics_VM(ctgLibrary, soundControl, () => Messenger.Publish(EventEnum.OpenInstallationDialog));
            this.content = SetAutoResize(viewModel);
            ContentId = "ObstetricsView";
        }
        public void SetPaused(bool paused)
        {
            // SetAutoResize may return an object that is not a SizeConstraintsAlerter, so the type
            // test guards the cast; pausing disables the alerter and unpausing enables it again.
            if (content is SizeConstraintsAlerter)
                (content as SizeConstraintsAlerter).IsEnabled = !paused;
        }
        public void ConnectionObtained(INetClient con)
        {
        }
        protected override void VisibilityChanged(bool isVisible)
        {
            ParameterVisibilityGroupManager.Get(content).parameterContainerVisibilityChanged(isVisible);
        }
        public void SetupParameters()
        {
            viewModel.SetupParameters();
        }
        public void PrepareToClose()
        {
        }
        public void UpdateGUIFromCapabilities()
        {
        }
        public override bool IsManikinSupported(Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum manikinType, System.Collections.Generic.List<Zalrevel.ManikinCapabilitiesHelper.SimulatorFeaturesEnum> features)
        {
            // Example: if the base check passes for a manikin that is neither MAN_NEO_HR nor lists
            // fNeonatal, the result is false; if the base check fails, the result is false
            // whatever the type.
            return base.IsManikinSupported(manikinType, features) && (manikinType == Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnum.MAN_NEO_HR || features.Contains(Zalrevel.ManikinCapabilitiesHelper.SimulatorFeaturesEnum.fNeonatal));
        }

        public void SessionStarting()
        {
            // Guards against a null view model, although the constructor always assigns one.
            if (viewModel != null)
                viewModel.SessionStarting();
        }
    }
}
