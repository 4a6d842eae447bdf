/*
 * Gathers the status that the three status panes show, and raises attention when it matters. A
 * singleton manager mirrors the simulator's "MM" parameters into the manikin and connection view
 * models through per-parameter callbacks. Once parameters are set up, it polls this PC on a timer.
 * It raises NeedAttention on low battery and on lost or restored connections, on whatever thread
 * runs the callback or the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lleap.Ui.Base.Bases;

namespace ElteNoWPF.Manikin_PC_Status
{
    /// <summary>The manikin's identity and link as the simulator reports them.</summary>
    public class ManikinStatus_ViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Values come from an integer cast; an integer outside 0 to 3 gives an unnamed value that
        /// displays as its number.
        /// </summary>
        public enum ConnectionModes
        {
            Unknown,
            LAN_only,
            WLAN_only,
            LAN_and_WLAN,
        }

        /// <summary>The name shown before the simulator told it.</summary>
        public const string UnknownName = "-";

        private string simulatorName = UnknownName, simulatorIp = "", simulatorSerial = "", mainBoardSerial = "";
        private ConnectionModes connectionMode;
        private int batteryLevel = -1;

        public string SimulatorName { get => simulatorName; set { simulatorName = value; NotifyPropertyChanged(nameof(SimulatorName)); } }
        public string SimulatorIp { get => simulatorIp; set { simulatorIp = value; NotifyPropertyChanged(nameof(SimulatorIp)); } }
        public string SimulatorSerial { get => simulatorSerial; set { simulatorSerial = value; NotifyPropertyChanged(nameof(SimulatorSerial)); } }
        public string MainBoardSerial { get => mainBoardSerial; set { mainBoardSerial = value; NotifyPropertyChanged(nameof(MainBoardSerial)); } }
        public ConnectionModes ConnectionMode { get => connectionMode; set { connectionMode = value; NotifyPropertyChanged(nameof(ConnectionMode)); } }

        /// <summary>Battery charge in percent; -1 when the manikin runs on mains or doesn't tell.</summary>
        public int BatteryLevel { get => batteryLevel; set { batteryLevel = value; NotifyPropertyChanged(nameof(BatteryLevel)); } }
    }

    /// <summary>This PC's state, polled while the status panes are up.</summary>
    public class LocalPCStatus_ViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Read once at construction; Poll does not refresh it.
        /// </summary>
        public string MachineName { get; internal set; } = Environment.MachineName;
        public string Addresses { get; internal set; } = "";
        public int FreeDiskPercent { get; internal set; } = -1;

        internal void Poll()
        {
            try
            {
                // Keeps only IPv4 addresses, joined by ", "; a lookup that throws SocketException
                // leaves the list empty.
                Addresses = string.Join(", ", Dns.GetHostAddresses(Dns.GetHostName())
                    .Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString()));
            }
            catch (SocketException)
            {
                Addresses = "";
            }
            // Measures the drive that holds the application's base directory.
            var drive = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
            // Multiplies before dividing, in long arithmetic, and truncates: 50 GB free of 200 GB
            // gives 25. A drive that is not ready or has zero size gives -1.
            FreeDiskPercent = drive.IsReady && drive.TotalSize > 0 ? (int)(100 * drive.AvailableFreeSpace / drive.TotalSize) : -1;
            // The internal setters don't notify, so both notifications are sent here once both
            // values are set.
            NotifyPropertyChanged(nameof(Addresses));
            NotifyPropertyChanged(nameof(FreeDiskPercent));
        }
    }

    /// <summary>The state of the connections: simulator engine, link box and manikin.</summary>
    public class ConnectionsStatus_ViewModel : PropertyChangedBase
    {
        /// <summary>
        /// The engine starts as connected, the link box and manikin as not.
        /// </summary>
        private bool simEngine = true, linkbox, manikin;

        public bool SimEngineConnected { get => simEngine; set { simEngine = value; NotifyPropertyChanged(nameof(SimEngineConnected)); } }
        public bool LinkboxConnected { get => linkbox; set { linkbox = value; NotifyPropertyChanged(nameof(LinkboxConnected)); } }
        public bool ManikinConnected { get => manikin; set { manikin = value; NotifyPropertyChanged(nameof(ManikinConnected)); } }
    }

    /// <summary>
    /// The manikin, PC and connection status the three status panes share: the simulator's "MM" parameters of the
    /// manikin and link box, this PC polled on a timer, and the connection losses the application reports.
    /// </summary>
    public class Manikin_PC_StatusManager : Base_VM
    {
        /// <summary>
        /// The single shared instance; with the constructor private, all panes see the same three
        /// view models.
        /// </summary>
        public static Manikin_PC_StatusManager Instance { get; } = new Manikin_PC_StatusManager();

        public ManikinStatus_ViewModel manikinStatus_ViewModel { get; } = new ManikinStatus_ViewModel();
        public LocalPCStatus_ViewModel localPCStatus_ViewModel { get; } = new LocalPCStatus_ViewModel();
        public ConnectionsStatus_ViewModel connectionsStatus_ViewModel { get; } = new ConnectionsStatus_ViewModel();

        /// <summary>A connection was lost, or the manikin's battery runs low.</summary>
        public event EventHandler<NeedAttentionArgs> NeedAttention;

        public const int LowBatteryPercent = 20;
        public const int PollIntervalMs = 5000;

        /// <summary>
        /// mac, isVirtual and manikinType have no callback and are read only through the members
        /// below.
        /// </summary>
        private readonly ServerParameter name, serial, mainBoard, ip, mac, connectionMode, battery, isVirtual, manikinType, linkbox, manikin;
        private Timer poll;

        private Manikin_PC_StatusManager()
        {
            var m = manikinStatus_ViewModel;
            // A null or empty name falls back to "-".
            name = Parameter("MM manikinName", () => m.SimulatorName = string.IsNullOrEmpty(name.Text) ? ManikinStatus_ViewModel.UnknownName : name.Text);
            serial = Parameter("MM manikinSerial", () => m.SimulatorSerial = serial.Text);
            mainBoard = Parameter("MM mainBoardSerial", () => m.MainBoardSerial = mainBoard.Text);
            ip = Parameter("MM manikinIp", () => m.SimulatorIp = ip.Text);
            mac = Parameter("MM manikinMAC");
            connectionMode = Parameter("MM connectionMode", () => m.ConnectionMode = (ManikinStatus_ViewModel.ConnectionModes)connectionMode.Int);
            battery = Parameter("MM batteryLevel", OnBattery);
            isVirtual = Parameter("MM virtualManikin");
            manikinType = Parameter("MM manikinType");
            linkbox = Parameter("MM linkboxConnected", OnConnections);
            manikin = Parameter("MM manikinConnected", OnConnections);
        }

        public bool IsVirtualManikin => isVirtual.Bool;

        /// <summary>A SimMan 3G family manikin (the session's type, else the one the link box reports).</summary>
        public bool IsSimMan3GType => (Capabilities.ManikinType + " " + manikinType.Text).Contains("SimMan3G");

        public string GetSimulatorMAC() => mac.Text;

        /// <summary>Mirrors the parameters and starts polling this PC's state.</summary>
        public override void SetupParameters()
        {
            base.SetupParameters();
            // The timer is created once; with a due time of 0 it polls at once, then every 5000 ms
            // on a thread-pool thread. A call after StopClientInfoPoll starts a new timer.
            if (poll == null)
                poll = new Timer(_ => localPCStatus_ViewModel.Poll(), null, 0, PollIntervalMs);
        }

        public void StopClientInfoPoll()
        {
            poll?.Dispose();
            // Clearing the field lets a later SetupParameters start polling again.
            poll = null;
        }

        private void OnBattery()
        {
            manikinStatus_ViewModel.BatteryLevel = battery.Int;
            // Warns for 0 to 19 percent, on every update in that range: 19 then 18 raise two
            // events, while -1 raises none.
            if (battery.Int >= 0 && battery.Int < LowBatteryPercent)
                NeedAttention?.Invoke(this, new NeedAttentionArgs());
        }

        private void OnConnections()
        {
            var c = connectionsStatus_ViewModel;
            // Only the change from both connected to either not connected counts. Example: both
            // true and the link box drops, giving one loss; the manikin then dropping too raises
            // nothing, since they were no longer both connected.
            bool wasConnected = c.LinkboxConnected && c.ManikinConnected;
            c.LinkboxConnected = linkbox.Bool;
            c.ManikinConnected = manikin.Bool;
            if (wasConnected && !(c.LinkboxConnected && c.ManikinConnected))
                LostConnectionWithLinkboxOrManikin();
        }

        public void LostConnectionWithLinkboxOrManikin()
        {
            // Asks for the mark even on a pane that is selected.
            NeedAttention?.Invoke(this, new NeedAttentionArgs { SetPropertyEvenIfSelected = true });
        }

        public void SimEngineLostConnection()
        {
            connectionsStatus_ViewModel.SimEngineConnected = false;
            // Only this call and SimEngineReconnected change this flag, not a parameter.
            NeedAttention?.Invoke(this, new NeedAttentionArgs { SetPropertyEvenIfSelected = true });
        }

        public void SimEngineReconnected()
        {
            connectionsStatus_ViewModel.SimEngineConnected = true;
            // Reconnection clears the attention mark rather than setting one.
            NeedAttention?.Invoke(this, new NeedAttentionArgs { ClearAttention = true });
        }
    }
}
