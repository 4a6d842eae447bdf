/*
 * Embeds a native patient monitor inside a WinForms control and exposes it as a pane.
 * PatientMonitorPane passes the pane lifecycle calls to PatientMonitorControl and turns Messenger
 * events into monitor dialogs. The control creates its MfcComponentAdapter only in
 * ConnectionObtained, so PM is null until a connection exists. SetupParameters registers two
 * server-mirrored event parameters: when the layout list changes, local monitor layouts are copied
 * to the server and the server is then signalled.
 */
using System;
using System.Drawing;
using NetClientLib;
using System.Windows.Forms;
using ObsaVex;
using Zalrevel.MfcPatientMonitor;
using static ElteNo.heartRhythmController;

namespace InstructorApplication
{
    internal class PatientMonitorPane : PaneBase, IParameterContainer, IWinFormsPane
    {
        PatientMonitorControl content;
        public static readonly string PANE_ID = "PatientMonitor";
        public Control Control
        {
            get { return this.content; }
        }
        public MfcComponentAdapter PM
        {
            get { return content.PM; }
        }
        public PatientMonitorPane(Form parent) : base()
        {
            content = new PatientMonitorControl(parent);
            ContentId = PANE_ID;
            // Two separate event types are subscribed: this namespace's EventEnum for monitor
            // setup, and the heart rhythm controller's EventEnum for ECG selection.
            Messenger.Subscribe<EventEnum>(HandleEvent);
            Messenger.Subscribe<ElteNo.heartRhythmController.EventEnum>(HandleCardiacControlEvent);
        }

        private void HandleEvent(EventEnum ev)
        {
            if (ev == EventEnum.PatientMonitorSetup)
            {
                // Opens the monitor setup editor on the local layout directory. PM is not
                // null-checked here, so this expects a connection to have been obtained first.
                content.PM.editMonitorSetup(FolderManager.Get().GetLocalMonitorFileDirectory());
            }
        }

        private void HandleCardiacControlEvent(ElteNo.heartRhythmController.EventEnum ev)
        {
            // Passes true for SelectECG12 and false for SelectIECG; any other value is ignored.
            if (ev == ElteNo.heartRhythmController.EventEnum.SelectECG12)
            {
                content.PM.openSelectECGDialog(true);
            }
            else if (ev == ElteNo.heartRhythmController.EventEnum.SelectIECG)
            {
                content.PM.openSelectECGDialog(false);
            }
        }
        public void ConnectionObtained(INetClient con)
        {
            content.ConnectionObtained(con);
        }
        protected override void VisibilityChanged(bool isVisible)
        {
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
            content.PrepareToClose();
        }
        public void UpdateGUIFromCapabilities()
        {
            content.UpdateGUIFromCapabilities();
        }
        public override void UpdateGUILock()
        {
            base.UpdateGUILock();
            content.UpdateGUILock();
        }

        /// <summary>
        /// Does nothing before ConnectionObtained has created the adapter.
        /// </summary>
        public void SetMonitorParametersChanged(MonitorParameter[] monPars)
        {
            if (PM != null)
            {
                PM.SetMonitorParametersChanged(monPars);
            }
        }
    }

    /// <summary>
    /// Host window for the native monitor. Its handle becomes the adapter's external frame, it
    /// fills its parent, and each resize keeps the native window matched to its client area.
    /// </summary>
    public class PatientMonitorControl : UserControl
    {
        IMfcComponentAdapter adapter;
        /// <summary>
        /// Static initializer, so the list name is resolved once, when the type is first used, with
        /// "CL" as the key.
        /// </summary>
        static string parameterListName = SessionManager.GetApplicationParameterListName("CL");
        NetParamLibCS.ParameterDocEvent mPMLayoutListChanged;
        NetParamLibCS.ParameterDocEvent mPMLayoutListChangedOnServer;

        /// <summary>
        /// Gives the native component the host control's window handle. Reading Handle creates the
        /// handle if it does not exist yet.
        /// </summary>
        protected internal class ZalrevelWndManager : IWndManager
        {
            private Control m_Control;

            public ZalrevelWndManager(Control ctr)
            {
                m_Control = ctr;
            }

            public IntPtr GetExternFrame()
            {
                return m_Control.Handle;
            }
        }

        public PatientMonitorControl(Form parent) : base()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PMControl";
            this.ResumeLayout(false);
            this.PerformLayout();

            this.BackColor = Color.Transparent;
            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;
            this.Resize += OnResize;
        }
        public void OnResize(object sender, EventArgs args)
        {
            // Skipped until the adapter exists; ConnectionObtained calls this once after creating
            // the adapter, so the native window picks up the current size.
            if (adapter != null)
            {
                var rect = this.ClientRectangle;
                adapter.resizeWindow(rect.X, rect.Y, rect.Width, rect.Height);
            }
        }
        public void PrepareToClose()
        {                        
            if (PM != null)
            {
                PM.prepareToClose();
            }
        }

        /// <summary>
        /// Command ids from the native component arrive through the command callback as offsets
        /// from WM_USER; only WM_SCENARIOUNPACKED is handled.
        /// </summary>
        const int WM_USER = 0x0400;
        const int WM_SCENARIOUNPACKED = (WM_USER + 544);
        const int WM_DEBRIEFINGFAILED = (WM_USER + 545);

        private void OnPMCommand(int id)
        {
            if (id == WM_SCENARIOUNPACKED)
            {
                Messenger.Publish(EventEnum.ScenarioUnpacked);
            }
        }
        public void ConnectionObtained(INetClient newConnection)
        {
            try
            {
                // Each call builds a new adapter that replaces the previous reference, and the
                // command callback is registered on it first.
                adapter = MfcComponentAdapter.CreateInstance(new ZalrevelWndManager(this), newConnection, null);
                PM.setCommandCallback(OnPMCommand);

                // Publishes ScenarioUnpacked straight away, so listeners react once the monitor
                // connects instead of waiting for the native side to send the command.
                OnPMCommand(WM_SCENARIOUNPACKED);
                this.OnResize(null, null);
            }
            catch (System.Exception ex)
            {
                // Any failure here is reported and not rethrown, which leaves the adapter as far
                // as it got.
                NetDataLib.ClientWarningManager.get().reportException(ex, "MFCPatientMonitorControl.ConnectionObtained: " + ex.Message);
            }
        }
        public MfcComponentAdapter PM
        {
            get { return adapter as MfcComponentAdapter; }
        }
        public bool IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum responseId)
        {
            var capabilities = Zalrevel.ManikinCapabilitiesHelper.ManikinCapabilitiesModel.get();
            return capabilities.HasFeature(responseId, SessionManager.get().ManikinType);
        }
        public void UpdateGUIFromCapabilities()
        {
            if (PM != null)
            {
                // Passes 0 when the current manikin supports realistic heart colour and 2 when it
                // does not.
                PM.CyanosisControlVisibleState(IsParameterSupported(Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum.Heart_realistic_color) ? 0 : 2);
            }
        }
        public void UpdateGUILock()
        {
			this.Enabled = !Global.MainWindowLib.IsGUILocked;
        }
        public void SetupParameters()
        {
            ParameterMaker maker = NetClientLib.ParameterMaker.sGet();
            // Both event parameters are created whether or not a connection exists; only PM's own
            // setup waits for the adapter.
            this.mPMLayoutListChanged = (NetParamLibCS.ParameterDocEvent)maker.createServerMirrorParameter(parameterListName, "SAPS_layoutListChanged", NetParamLibCS.ParameterType.Event);
            this.mPMLayoutListChanged.AddEventListener(this.PMLayoutListChangedEvent);
            this.mPMLayoutListChangedOnServer = (NetParamLibCS.ParameterDocEvent)maker.createServerMirrorParameter(parameterListName, "SAPS_layoutListChangedOnServer", NetParamLibCS.ParameterType.Event);

            if (PM != null)
            {
                PM.setupParameters();
            }
        }
        private void PMLayoutListChangedEvent(Object sender, EventArgs args)
        {
            string layoutDirectory = FolderManager.Get().GetLocalMonitorFileDirectory();
            // Copies layouts only if the local directory exists, but the server is signalled in
            // either case.
            if (System.IO.Directory.Exists(layoutDirectory))
            {
                SessionManager.get().copyLayoutsToServer(layoutDirectory);
            }
            // Indicate to server that new layouts are put in place
            this.mPMLayoutListChangedOnServer.TriggerEvent(this, null);
        }

        
    }
}
