/*
 * Wraps a GenericUserControl in a dockable pane and forwards the connection, parameter setup,
 * pause, close and capability calls straight to it. Visibility changes go to the visibility group
 * that ParameterVisibilityGroupManager keeps for the wrapped control. The pane's GUI lock is
 * copied onto the control's Enabled state, but a CommentControl is never locked.
 */
using System;
using System.Windows.Forms;
using Xceed.Wpf.AvalonDock.Layout;
using ElteNo;
using Enum = System.Enum;


namespace InstructorApplication
{
    /// <summary>
    /// This class represents a pane that holds GenericUserControl
    /// </summary>
    ///
    internal class GenericUserControlPane : PaneBase, IParameterContainer, IWinFormsPane
    {
        private GenericUserControl content;

        public GenericUserControl GUC
        {
            get { return content;}
        }

        public Control Control
        {
            get
            {
                return content;
            }
        }

        public GenericUserControlPane(GenericUserControl content)
            : base()
        {
            this.content = content;
            // The pane's ContentId is the wrapped control's Name, so two controls with the same
            // name give panes with the same id.
            ContentId = content.Name;
        }

        public void ConnectionObtained(NetClientLib.INetClient con)
        {
            content.ConnectionObtained(con);
        }

        protected override void VisibilityChanged(bool isVisible)
        {
            // The group is looked up by the control instance itself, not by the pane.
            ObsaVex.ParameterVisibilityGroupManager.Get(content).parameterContainerVisibilityChanged(isVisible);
        }

        #region IParameterContainer Members
        public void SetupParameters()
        {
            content.SetupParameters();
        }
        public void SetPaused(bool paused)
        {
            content.Paused = paused;
        }

        public void PrepareToClose()
        {
            content.PrepareToClose();
        }

        public void UpdateGUIFromCapabilities()
        {
            content.UpdateGUIFromCapabilities();
        }
        #endregion

        public override void UpdateGUILock()
        {
            // A CommentControl stays editable whatever the base lock rule decides.
            if (content is CommentControl)
                this.IsGUILocked = false;
            else
                base.UpdateGUILock();

            // This must run after IsGUILocked is settled, so that the control's Enabled state
            // matches the final lock value.
            content.Enabled = !IsGUILocked;
        }
    }
}
