/*
 * Presents the session control pane under the content id "SessionControl" and holds its paused
 * state for binding. SetPaused routes into IsPaused, whose setter raises a change notification,
 * and visibility changes go to the visibility group registered for this pane. The connection,
 * setup, capability and close calls do nothing here, and the GUI lock is always cleared.
 */
using System.Runtime.CompilerServices;
using NetClientLib;
using NetDataLib;
using ObsaVex;
using CtgGUI;



namespace InstructorApplication
{
    /// <summary>
    /// the control panel pane
    /// </summary>
    class SessionControlPane : PaneBase, IParameterContainer
    {

        #region Properties

        bool _isPaused = false;
        /// <summary>
        /// The setter raises the notification on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                return _isPaused;
            }
            set
            {
                _isPaused = value;
                NotifyPropertyChanged("IsPaused");
            }
        }

        public string PauseText
        {
            get
            {
                // This is read from the resources on each get, and no change notification is
                // raised for it.
                return Properties.Resources.TitlePauseText;
            }
        }

        #endregion Properties

        #region Constructor and initialization
        public SessionControlPane()  
            : base()
        {
            ContentId = "SessionControl";
        }

        public void ConnectionObtained(INetClient con)
        {
        }

        protected override void VisibilityChanged(bool isVisible)
        {
            ParameterVisibilityGroupManager.Get<SessionControlPane>(this).parameterContainerVisibilityChanged(isVisible);
        }

        #endregion

        #region IParameterContainer Members

        public void SetupParameters()
        {
        }

        public void SetPaused(bool paused)
        {
            IsPaused = paused;
        }

        public void PrepareToClose()
        {
            // nothing to do
        }
        #endregion

        #region Actions

        public void UpdateGUIFromCapabilities()
        {
            
        }

        public override void UpdateGUILock()
        {
            IsGUILocked = false;
        }

        #endregion
    }
}
