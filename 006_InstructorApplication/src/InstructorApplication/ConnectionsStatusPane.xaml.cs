/*
 * Shows the connection-status view in a pane and routes parameter setup and shutdown to the
 * Manikin_PC_StatusManager singleton. The view's NeedAttention event is forwarded to the pane's
 * handler.
 */
using ElteNoWPF;
using ElteNoWPF.Manikin_PC_Status;
using NetClientLib;

namespace InstructorApplication
{
    class ConnectionsStatusPane : PaneBase, IParameterContainer, IPaneContent
    {
        ConnectionsStatus content;

        public object Content
        {
            get
            {
                return content;
            }
        }


        public ConnectionsStatusPane()
        {
            content = new ConnectionsStatus();
            this.ContentId = "ConnectionsStatus";

            // The as-cast gives null when the view does not implement the interface, and then no
            // handler is attached.
            var needAI = content as ElteNoWPF.INeedAttentionInterface;
            if (needAI != null)
                needAI.NeedAttention += NeedAttentionEventHandler;
        }

        public void ConnectionObtained(INetClient con)
        {
        }


        protected override void VisibilityChanged(bool isVisible)
        {
            ObsaVex.ParameterVisibilityGroupManager.Get(Manikin_PC_StatusManager.Instance).parmeterContainerSharedVisibilityChanged(this, isVisible);
        }

        public void SetupParameters()
        {
            Manikin_PC_StatusManager.Instance.SetupParameters();
        }

        public void SetPaused(bool paused)
        {
            content.IsEnabled = !paused;
        }

        public void PrepareToClose()
        {
            // Stops the manager's client info polling when the pane is closed.
            Manikin_PC_StatusManager.Instance.StopClientInfoPoll();
        }

        public void UpdateGUIFromCapabilities()
        {
        }

        /// <summary>
        /// Overrides the base lock logic so this pane always reports itself as unlocked.
        /// </summary>
        public override void UpdateGUILock()
        {
            IsGUILocked = false;
        }
    }
}
