/*
 * Exposes a StateViewModel as pane content and turns its Attention and StopAttention events into
 * calls to the base attention handler, with ClearAttention false or true. The pause state and the
 * setup, close and capability calls go to the view model. The lock override always leaves the pane
 * unlocked.
 */
using ElteNoWPF;
using ObsaVex;
using NetClientLib;

namespace InstructorApplication
{
    class StatePane : PaneBase, IParameterContainer, IPaneContent
    {
        private StateViewModel content;
        public object Content
        {
            get { return this.content; }
        }
        public StatePane()
        {
            content = new StateViewModel();
            // Both handlers pass this pane as the sender, and only ClearAttention tells a raise
            // from a clear.
            content.Attention += () => { NeedAttentionEventHandler(this, new NeedAttentionArgs { ClearAttention = false }); };
            content.StopAttention += () => { NeedAttentionEventHandler(this, new NeedAttentionArgs { ClearAttention = true }); };

            ContentId = "State";
            // Starts with no attention flag until the view model raises Attention.
            NeedAttention = false;
        }
        public void SetPaused(bool paused)
        {
            content.IsPaused = paused;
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
            content.SetupParameters();
        }
        public void PrepareToClose()
        {
            content.PrepareToClose();
        }
        public void UpdateGUIFromCapabilities()
        {
            content.UpdateGUIFromCapabilities();
        }
        public override void UpdateGUILock()
        {
            IsGUILocked = false;
        }
    }
}
