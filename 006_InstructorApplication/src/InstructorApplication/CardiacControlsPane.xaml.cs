/*
 * Wraps the WinForms heartRhythmController in a pane and forwards setup, pause and capability
 * calls to it. The control instance is also the key for its parameter visibility group, so the
 * group belongs to this control rather than to a shared manager.
 */
using ElteNo;
using NetClientLib;

namespace InstructorApplication
{
    class CardiacControlsPane : PaneBase, IParameterContainer, IWinFormsPane
    {

        heartRhythmController content;
        
        public System.Windows.Forms.Control Control
        {
            get { return content; }
        }

        public CardiacControlsPane()
        {
            content = new heartRhythmController();
            this.ContentId = "CardiacControls";
        }

        public void ConnectionObtained(INetClient con)
        {
        }


        protected override void VisibilityChanged(bool isVisible)
        {
            // Uses the per-control visibility call, with no container argument.
            ObsaVex.ParameterVisibilityGroupManager.Get(content).parameterContainerVisibilityChanged(isVisible);
        }

        public void SetupParameters()
        {
            content.SetupParameters();
        }

        public void SetPaused(bool paused)
        {
            content.SetPaused(paused);
        }

        public void PrepareToClose()
        {
        }

        public void UpdateGUIFromCapabilities()
        {
            content.UpdateGUIFromCapabilities();
        }
    }
}
