/*
 * Hosts a WinForms MonitorButtonsController as a pane and hands it the pane's AlterTitle method,
 * so the controller can change the pane title. Parameter setup and visibility changes are passed
 * on to that controller.
 */
using NetClientLib;
using System.Windows.Forms;
using ElteNo;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using ObsaVex;

namespace InstructorApplication
{
    internal class MonitorButtonsPane : PaneBase, IParameterContainer, IWinFormsPane
    {
        private MonitorButtonsController content;
        public Control Control
        {
            get { return this.content; }
        }
        public MonitorButtonsPane(LleapEventHubHandlerService lleapEventHubHandlerService) : base()
        {
            content = new MonitorButtonsController(AlterTitle);
            ContentId = "MonitorButtons";
        }
        public void AlterTitle(string title)
        {
            Title = title;
        }
        public void ConnectionObtained(INetClient con)
        {
        }
        protected override void VisibilityChanged(bool isVisible)
        {
            // The visibility group is looked up by the controller object made in the constructor,
            // so visibility follows that one instance.
            ParameterVisibilityGroupManager.Get(content).parameterContainerVisibilityChanged(isVisible);
        }
        public void SetupParameters()
        {
            content.SetupParameters();
        }
        public void SetPaused(bool paused)
        {
        }
        public void PrepareToClose()
        {
        }
        public void UpdateGUIFromCapabilities()
        {
        }
        /// <summary>
        /// Clears the lock flag on every call, so the buttons are re-enabled whenever the lock
        /// state is refreshed, whatever the base lock logic would decide.
        /// </summary>
        public override void UpdateGUILock()
        {
            IsGUILocked = false;
            content.Enabled = !IsGUILocked;
        }
    }
}
