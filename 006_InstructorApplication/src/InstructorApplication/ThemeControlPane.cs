/*
 * Hosts a ThemeView_VM, created in the constructor, as the pane's content and forwards the
 * IParameterContainer and action calls to it. Setup, session start, pause changes, capability
 * updates and theme saving all pass straight through. Visibility changes go to the group
 * registered for the view model rather than for the pane, and the connection and close calls do
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Layout;
using NetClientLib;
using NetDataLib;
using ObsaVex;
using ElteNoWPF;
using ElteNoWPF.ThemeView;

namespace InstructorApplication
{
    class ThemeControlPane : PaneBase, IParameterContainer, IPaneContent
    {
        #region Fields and properties
        public static readonly string PANE_ID = "ThemeControl";
        private ThemeView_VM content;
        public object Content
        {
            get
            {
                return content;
            }
        }
        #endregion

        #region Constructor and init
        public ThemeControlPane() : base()
        {
            // The static PANE_ID is used as the ContentId, so the two always match.
            ContentId = PANE_ID;
            content = new ThemeView_VM();
        }

        public void ConnectionObtained(INetClient con)
        {
        }

        protected override void VisibilityChanged(bool isVisible)
        {
            ParameterVisibilityGroupManager.Get<ThemeView_VM>(content).parameterContainerVisibilityChanged(isVisible);
        }
        #endregion

        #region IParameterContainer Members

        /// <summary>
        /// Setup is called through a Base_VM cast of the view model.
        /// </summary>
        public void SetupParameters()
        {
            ((Base_VM)content).SetupParameters();
        }
        public void SessionReadyToStart()
        {
            content.SessionReadyToStart();
        }
        public void SetPaused(bool paused)
        {
            content.PauseChanged(paused);
        }
        public void PrepareToClose()
        {
            // nothing to do
        }
        #endregion

        #region Actions

        public void UpdateGUIFromCapabilities()
        {
            content.UpdateGUIFromCapabilities();
        }

        public void SaveTheme()
        {
            content.SaveTheme();
        }
        #endregion
    }
}
