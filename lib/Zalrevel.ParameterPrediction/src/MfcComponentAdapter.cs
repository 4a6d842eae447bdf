// The parameter prediction component: a mixed-mode MFC window that draws the predicted course of the monitor
// parameters inside a pane of the instructor application. Its native view and parameter manager are the decompiled
// module of 014_part, which can't be built; this adapter is a plain stand-in for them: it keeps the host window,
// the area it was given and the monitor parameters it was handed, and draws nothing.
using System;
using System.Drawing;
using NetClientLib;

namespace Zalrevel.ParameterPrediction
{
    /// <summary>What the hosting pane asks of the component.</summary>
    public interface IMfcComponentAdapter
    {
        void resizeWindow(int x, int y, int width, int height);

        void SetMonitorParametersChanged(MonitorParameter[] monitorParameters);
    }

    public class MfcComponentAdapter : IMfcComponentAdapter
    {
        private MfcComponentAdapter(IWndManager wndManager, INetClient netClient)
        {
            Frame = wndManager.GetExternFrame();
            NetClient = netClient;
        }

        /// <summary>Creates the prediction view in the window the manager hands out, reading through the client.</summary>
        public static MfcComponentAdapter CreateInstance(IWndManager wndManager, INetClient netClient)
        {
            return new MfcComponentAdapter(wndManager, netClient);
        }

        /// <summary>The host window the view lives in.</summary>
        public IntPtr Frame { get; }

        public INetClient NetClient { get; }

        /// <summary>The view's area in the host window (it may start above it, to hide its own header).</summary>
        public Rectangle Bounds { get; private set; }

        /// <summary>The parameters whose course is predicted.</summary>
        public MonitorParameter[] MonitorParameters { get; private set; } = new MonitorParameter[0];

        public bool IsClosed { get; private set; }

        public void resizeWindow(int x, int y, int width, int height)
        {
            Bounds = new Rectangle(x, y, width, height);
        }

        public void SetMonitorParametersChanged(MonitorParameter[] monitorParameters)
        {
            MonitorParameters = monitorParameters ?? new MonitorParameter[0];
        }

        public void prepareToClose()
        {
            IsClosed = true;
        }
    }
}
