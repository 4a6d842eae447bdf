/*
 * A dock pane that hosts the status bar under content id "StatusBar". It forwards visibility
 * changes to its parameter visibility group. Its connection, pause and setup members do nothing,
 * its GUI is never locked, and it reports whether the session uses a real manikin.
 */
using System.Windows;
using System.Windows.Controls;
using ElteNoWPF;
using Lleap.Ui.Base.Bases;
using Lleap.Ui.Base.Bases.UserControls;
using ObsaVex;
using NetClientLib;
using Xceed.Wpf.AvalonDock.Layout;


namespace InstructorApplication
{
    class StatusBarPane : PaneBase, IParameterContainer
    {
        #region Constructors

        public StatusBarPane()
        {
            // Identifies this pane in the docking layout.
            ContentId = "StatusBar";
        }

        #endregion
        #region Implementation of IParameterRecievesConnection

        public void ConnectionObtained(NetClientLib.INetClient con)
        {
        }

        #endregion

        #region Overrides of PaneBase

        protected override void VisibilityChanged(bool isVisible)
        {

            // Tells the visibility group for this pane type whether the pane is now visible.
            ParameterVisibilityGroupManager.Get<StatusBarPane>(this).parameterContainerVisibilityChanged(isVisible);
        }

        #endregion

        #region Implementation of IParameterContainer

        public void SetupParameters()
        {
            // Not in use
        }

        public void SetPaused(bool paused)
        {
            // Not in use
        }

        public void PrepareToClose()
        {
            // Not in use
        }

        #endregion
        #region Implementation of ILleapComponent

        public void UpdateGUIFromCapabilities()
        {
        }

        public override void UpdateGUILock()
        {
            // Always unlocked, whatever the session state.
            IsGUILocked = false;
        }

        public bool IsRealManikin
        {
            // True unless the session manager reports a virtual manikin.
            get { return !ObsaVex.SessionManager.get().IsVirtualManikin; }
        }

        #endregion
    }
}
