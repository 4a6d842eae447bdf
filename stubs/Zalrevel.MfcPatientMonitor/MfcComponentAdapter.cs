// Stand-in for Zalrevel.MfcPatientMonitor: the native MFC patient-monitor component that draws the monitor
// (curves, numerics, alarms, its setup and ECG dialogs) in a window of the instructor application and reads
// the simulator's values itself. Nothing is drawn or read here: the adapter keeps what it is handed and records
// each call (Calls), so what the application asked of the monitor can be seen.
using System;
using System.Collections.Generic;
using NetClientLib;

namespace Zalrevel.MfcPatientMonitor
{
    /// <summary>What the hosting pane asks of a native component.</summary>
    public interface IMfcComponentAdapter
    {
        void resizeWindow(int x, int y, int width, int height);

        void SetMonitorParametersChanged(MonitorParameter[] monitorParameters);
    }

    /// <summary>A command the component sends its host (a window message id, e.g. "scenario unpacked").</summary>
    public delegate void CommandCallback(int commandId);

    public class MfcComponentAdapter : IMfcComponentAdapter
    {
        private readonly List<string> calls = new List<string>();

        private MfcComponentAdapter(IWndManager wndManager, INetClient netClient)
        {
            Frame = wndManager.GetExternFrame();
            NetClient = netClient;
        }

        /// <summary>Creates the monitor in the window the manager hands out, connected through the client.</summary>
        /// <param name="owner">Further creation data; the application passes none.</param>
        public static MfcComponentAdapter CreateInstance(IWndManager wndManager, INetClient netClient, object owner)
        {
            return new MfcComponentAdapter(wndManager, netClient);
        }

        /// <summary>The host window the monitor was created in.</summary>
        public IntPtr Frame { get; }

        public INetClient NetClient { get; }

        public CommandCallback CommandCallback { get; private set; }

        public MonitorParameter[] MonitorParameters { get; private set; }

        /// <summary>The calls made, oldest first (e.g. "resizeWindow 0 0 640 480").</summary>
        public IReadOnlyList<string> Calls
        {
            get { lock (calls) return calls.ToArray(); }
        }

        public void setCommandCallback(CommandCallback callback)
        {
            CommandCallback = callback;
            Record("setCommandCallback");
        }

        public void setupParameters()
        {
            Record("setupParameters");
        }

        public void resizeWindow(int x, int y, int width, int height)
        {
            Record("resizeWindow " + x + " " + y + " " + width + " " + height);
        }

        public void SetMonitorParametersChanged(MonitorParameter[] monitorParameters)
        {
            MonitorParameters = monitorParameters;
            Record("SetMonitorParametersChanged " + (monitorParameters?.Length ?? 0));
        }

        /// <summary>Opens the monitor's setup, on the layout files of that folder.</summary>
        public void editMonitorSetup(string monitorFileDirectory)
        {
            Record("editMonitorSetup " + monitorFileDirectory);
        }

        /// <summary>Opens the ECG selection: 12-lead when true, else the monitor's own ECG.</summary>
        public void openSelectECGDialog(bool twelveLead)
        {
            Record("openSelectECGDialog " + twelveLead);
        }

        /// <summary>0 shows the cyanosis control, 2 hides it.</summary>
        public void CyanosisControlVisibleState(int state)
        {
            Record("CyanosisControlVisibleState " + state);
        }

        public void prepareToClose()
        {
            Record("prepareToClose");
        }

        private void Record(string call)
        {
            lock (calls) calls.Add(call);
        }
    }
}
