/*
 * Shows a ManikinStatus view model as a pane, wrapped so the main view can grow the pane to fit
 * its content. Parameter setup, visibility and polling shutdown go to the shared
 * Manikin_PC_StatusManager instance, not to the view model. Pausing disables the view model, and
 * attention signals from the view model feed PaneBase's NeedAttention handling.
 */
using ElteNoWPF.Manikin_PC_Status;
using ElteNoWPF;
using System.Windows;
using ObsaVex;

namespace InstructorApplication
{
    class ManikinStatusPane : PaneBase, IParameterContainer, IPaneContent
    {
        private ManikinStatus viewModel;

        public ManikinStatusPane()
        {
            viewModel = new ManikinStatus();

            // Content exposes this size-alerter wrapper, not the bare view model.
            content = SetAutoResize(viewModel);

            ContentId = "ManikinStatus";

            // Catch the attention signal.
            INeedAttentionInterface na = viewModel;
            // Attention requests from the status view model set or clear this pane's NeedAttention
            // flag through the PaneBase handler.
            if (na != null)
                na.NeedAttention += NeedAttentionEventHandler;
        }

        object content;

        public object Content
        {
            get { return content; }
        }

        #region ConnectionObtained

        public void ConnectionObtained(NetClientLib.INetClient con)
        {
        }

        #endregion
        #region VisibilityChanged

        protected override void VisibilityChanged(bool isVisible)
        {
            // Reports visibility as shared, keyed on this pane type, to the manager's group rather
            // than to the view model.
            ParameterVisibilityGroupManager.Get<Manikin_PC_StatusManager>(Manikin_PC_StatusManager.Instance).parmeterContainerSharedVisibilityChanged<ManikinStatusPane>(this, isVisible);
        }

        #endregion

        #region SetupParameters
        public void SetupParameters()
        {
            Manikin_PC_StatusManager.Instance.SetupParameters();
        }

        #endregion //SetupParameters

        #region Paused

        public void SetPaused(bool paused)
        {
            viewModel.IsEnabled = !paused;
        }
        #endregion

        public void PrepareToClose()
        {
            // Closing stops the manager's client info polling.
            Manikin_PC_StatusManager.Instance.StopClientInfoPoll();
        }

        #region EventsToolbar

        public void UpdateGUIFromCapabilities()
        {
        }

        #endregion //EventsToolbar

        public override void UpdateGUILock()
        {
            IsGUILocked = false; //Always allow use of manikin status
        }
    }
}
