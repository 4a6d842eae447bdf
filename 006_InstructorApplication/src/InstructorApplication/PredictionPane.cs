/*
 * Hosts a native prediction display in a plain WinForms Control and ties it to a prediction trend
 * analyzer. ConnectionObtained creates the adapter with that control as its frame, sets up the
 * analyzer and subscribes the pane's attention handler to it. SetupParameters starts the analyzer,
 * and PrepareToClose stops it and then closes the adapter. On each resize, the native window is
 * shifted up and made taller so that its top strip is hidden.
 */
using System;
using NetClientLib;
using NetDataLib;
using System.Windows.Forms;
using Zalrevel.ParameterPrediction;
using ObsaVex;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using ElteNoWPF;

namespace InstructorApplication
{
    internal class PredictionPane : PaneBase, IParameterContainer, IWinFormsPane
    {
        class WndManager : IWndManager
        {
            private Control m_Control;

            public WndManager(Control ctr)
            {
                m_Control = ctr;
                // Creating the control here means its handle already exists when GetExternFrame is
                // called; the assert there reports it if the handle is missing.
                m_Control.CreateControl();
            }

            public IntPtr GetExternFrame()
            {
                ClientWarningManager.get().reportAssert(m_Control.IsHandleCreated, "PredictionWnd.GetExternFrame");
                return m_Control.Handle;
            }
        }

        private readonly LleapEventHubHandlerService _lleapEventHubHandlerService;
        private IMfcComponentAdapter adapter;

        public Control Control
        {
            get { return this.control; }
        }
        private Control control = new Control();

        public PredictionPane(Form parent, LleapEventHubHandlerService lleapEventHubHandlerService)
        {
            _lleapEventHubHandlerService = lleapEventHubHandlerService;
            ContentId = "Prediction";
            this.control.Resize += OnResize;
        }

        void OnResize(Object sender, EventArgs e)
        {
            // Example: a 450-pixel-high control gives 450 / 9 = 50, plus 2 = 52, so the native
            // window is placed at y = -52 with height 502, and its top 52 pixels are out of view.
            int cutPixels = (int)(control.Height / 9.0) + 2;
            if (adapter != null)
                adapter.resizeWindow(0, -cutPixels, control.Width, control.Height + cutPixels);
        }
        public void ConnectionObtained(INetClient con)
        {
            try
            {
                // The adapter is assigned before the analyzer is touched, so if analyzer setup
                // throws, the exception is reported and the adapter is kept.
                adapter = MfcComponentAdapter.CreateInstance(new WndManager(control), con);
                ElteNo.PredictionTrendChangeAnalyzer.get(_lleapEventHubHandlerService).Setup();
                var needAttention = ElteNo.PredictionTrendChangeAnalyzer.get(_lleapEventHubHandlerService);
                if (needAttention != null)
                {
                    needAttention.NeedAttention += NeedAttentionEventHandler;
                }
            }
            catch (System.Exception ex)
            {
                ClientWarningManager.get().reportException(ex, "PredictionWnd.ConnectionObtained: " + ex.Message);
            }
        }
        protected override void VisibilityChanged(bool isVisible)
        {
            ParameterVisibilityGroupManager.Get(control).parameterContainerVisibilityChanged(isVisible);
        }
        public void SetupParameters()
        {
            ElteNo.PredictionTrendChangeAnalyzer.get(_lleapEventHubHandlerService).StartAnalyzing();
        }
        public void SetPaused(bool paused)
        {
        }
        public void PrepareToClose()
        {
            // Analysis stops before the adapter closes; if the adapter is null or not an
            // MfcComponentAdapter, the close is skipped.
            ElteNo.PredictionTrendChangeAnalyzer.get(_lleapEventHubHandlerService).StopAnalyzing();
            (adapter as MfcComponentAdapter)?.prepareToClose();
        }
        public void UpdateGUIFromCapabilities()
        {
        }
        public override void UpdateGUILock()
        {
            // Keeps the pane unlocked on every call and does not call the base version.
            IsGUILocked = false;
        }

        public void SetMonitorParametersChanged(MonitorParameter[] monPars)
        {
            // Ignored until ConnectionObtained has created the adapter.
            if (adapter != null)
            {
                adapter.SetMonitorParametersChanged(monPars);
            }            
        }
    }
}
