/*
 * Moves CTG byte messages over UDP multicast and TCP, acting as either sender or receiver as
 * chosen in the constructor. A sender binds one UDP socket to each non-IPv6 host address plus
 * loopback and sends every message to the multicast endpoint through all of them. In parallel, a
 * background thread accepts TCP clients on the configured base port, and Send writes to those
 * clients too, dropping any that fail. A receiver joins the multicast group, or, when the
 * useTcpForEFM setting is "true" and a host is given, connects by TCP to an address taken from
 * mDNS or from config; Receive reads from whichever is open and reconnects TCP on failure. Network
 * address changes rebuild the UDP sockets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Lleap.Common.Configs;
using MDNSServices;

namespace CtgStreaming
{
    /// <summary>
    /// The UDP implementation
    /// </summary>
    public class CtgStreamingBase : IDisposable
    {
        // wait about 1 second before returning
        private const int UDP_SEND_RECEIVE_TIMEOUT_MS = 1000;

        /// <summary>
        /// The receiver's multicast socket; it stays null for a sender and for a receiver that
        /// reads over TCP.
        /// </summary>
        private UdpClient                    _udp = null;
        private TcpListener                  _tcpListener = null;
        private Thread                       _tcpListenerThread = null;
        private TcpClient                    _tcpReceiver = null;

        /// <summary>
        /// One socket per local address. It is locked because InitUDP can run on the
        /// NetworkAddressChanged event thread while Send iterates the list.
        /// </summary>
        private List < UdpClient >           _udpSenders = new List< UdpClient >();
        /// <summary>
        /// Clients are added by the listener thread and pruned by Send, so both lock this list.
        /// </summary>
        private List < TcpClient >           _tcpSenders = new List< TcpClient >();

        /// <summary>
        /// Destination of every send. For a receiver it is passed by ref to UdpClient.Receive,
        /// which overwrites it with the endpoint of the last sender.
        /// </summary>
        private IPEndPoint                   _multicast;

        private bool                         _receiver;
        private string                       _ip;
        private int                          _port;
        private int                          _tcpPort;
        private string                       _tcpIP = ""; // empty to disable by default
        /// <summary>
        /// Reused for every TCP read; Receive copies out only the bytes that were read.
        /// </summary>
        private byte[]                       _tcpReveiveBuf = new byte[65535];

        public CtgStreamingBase(string ip, int port, bool receiver, string tcpHost)
        {
            // The same configured base port is the listener port for senders and the port that
            // receivers connect to.
            _tcpPort = (new ConfigStore(Log.Info, null)).Build<ICtgServerSettings>().BasePort;
            _tcpIP = tcpHost;
            _receiver = receiver;
            _ip = ip;
            _port = port;

            InitMulticastEndPoint();

            if (receiver && System.Configuration.ConfigurationManager.AppSettings["useTcpForEFM"] == "true" && !string.IsNullOrEmpty(tcpHost))
            {
                IMDNSService service = MDNSServiceFactory.CreateService(new List<string> { "_ctgserver._tcp" });

                // The service list is read once, after this one-second pause, so services that
                // answer later are not seen.
                System.Threading.Thread.Sleep(UDP_SEND_RECEIVE_TIMEOUT_MS);

                // Each service that has addresses overwrites _tcpIP, so the last such service
                // wins, using its first address; if none has any, tcpHost stays.
                foreach (var e in service.ServiceList)
                {
                    List<MDNSServiceItemLocation> addrs = e.Value.Addresses;
                    if (addrs.Count() > 0)
                    {
                        _tcpIP = addrs.First().IPAddress.ToString();
                        Log.Info("EFM tcp settings from mdns first address: " + _tcpIP.ToString());
                    }
                }

                // The efmServerAddress setting takes precedence over anything found by mDNS.
                if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["efmServerAddress"]))
                {
                    _tcpIP = System.Configuration.ConfigurationManager.AppSettings["efmServerAddress"];
                    Log.Info("Overriding EFM tcp settings from config: " + _tcpIP.ToString());
                }
                
                // A failed connect is only logged; Receive then keeps retrying.
                InitTCPClient();
            }
            else if (!receiver)
            {
                InitTCPListener();

                // Rebuilds the sender sockets whenever a local address changes, so newly added
                // interfaces also get a socket.
                System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new System.Net.NetworkInformation.NetworkAddressChangedEventHandler((sender, e) =>
                {
                    InitUDP();
                });
            }
            else
            {
                // No such handler is registered in the TCP receiver branch; InitUDP would return
                // at once for it anyway.
                System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new System.Net.NetworkInformation.NetworkAddressChangedEventHandler((sender, e) =>
                {
                    InitUDP();
                });
            }

            // For a receiver that reads over TCP, this returns without opening a UDP socket.
            InitUDP();
        }
        
        // a receiver reads the EFM server's TCP stream instead of UDP when the settings ask for it
        private bool ReceivesOverTcp => _receiver && System.Configuration.ConfigurationManager.AppSettings["useTcpForEFM"] == "true" && !string.IsNullOrEmpty(_tcpIP);

        /// <summary>
        /// Closes any earlier connection, then connects synchronously. On failure _tcpReceiver
        /// stays null, which sends Receive into its retry branch.
        /// </summary>
        private void InitTCPClient()
        {
            Log.Info("Init TCPClient");

            if (_tcpReceiver != null)
            {
                try
                {
                    _tcpReceiver.Close();
                }
                catch
                {}
                _tcpReceiver = null;
            }

            try
            {
                _tcpReceiver = new TcpClient(_tcpIP, _tcpPort);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Init TCP Exception");
            }
        }

        private void InitTCPListener()
        {
            Log.Info("Init TCPListener at " + _tcpPort);

            try
            {
                // Stops the previous listener and thread before starting new ones, so the port is
                // free to bind again.
                if (_tcpListener != null)
                {
                    _tcpListener.Stop();
                    _tcpListener = null;
                }
                if (_tcpListenerThread != null)
                {
                    _tcpListenerThread.Abort();
                    _tcpListenerThread = null;
                }

                _tcpListener = new TcpListener(System.Net.IPAddress.Any, _tcpPort);
                _tcpListener.Start();
                _tcpListenerThread = new System.Threading.Thread(new System.Threading.ThreadStart(TcpListenerWorker));
                _tcpListenerThread.Start();
            }
            catch (Exception e)
            {
                Log.Error(e, "Error initializing tcp listener");
            }
        }

        private void TcpListenerWorker()
        {
            Log.Info("TcpListenerWorker running");

            try
            {
                while (true)
                {
                    try
                    {
                        // Blocks until a client connects; the listener thread exits only through
                        // Abort or an unexpected exception.
                        TcpClient c = _tcpListener.AcceptTcpClient();

                        lock (_tcpSenders)
                        {
                            Log.Info("TCP Client added");
                            _tcpSenders.Add(c);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error(e, "Exception while accepting calls");
                        // If the listener has been stopped, AcceptTcpClient keeps throwing, so
                        // this pause limits the errors to one every three seconds.
                        System.Threading.Thread.Sleep(3000);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) { } // expected exception when calling abort on this thread - if this isn't an instance of threadabortexception then we will end up logging it as a normal exception instead
            catch (Exception e)
            {
                Log.Error(e, "Exception in TcpListenerWorker");
            }
            Log.Info("TcpListenerWorker stopped");
        }

        private void InitUDP()
        {
            // This early return keeps the TCP receiver free of UDP sockets, so Receive's UDP
            // branch stays inactive for it.
            if (ReceivesOverTcp) {
                return;
            }
            Log.Info("InitUDP");

            // Every existing UDP socket is closed before rebuilding, so the new binds on the same
            // port do not collide with old ones.
            if (_udp != null)
            {
                _udp.Close();
                _udp = null;
            }
            lock (_udpSenders)
            {
                foreach (var e in _udpSenders)
                {
                    e.Close();
                }

                _udpSenders.Clear();
            }

            if (_receiver)
            {
                InitUDPReceiver();
            }
            else
            {
                InitUDPSender();
            }
        }

        private List<IPAddress> GetNetworkInterfaces()
        {
            List<IPAddress> localIPs = new List<IPAddress>();

            // Dns.GetHostEntry("") resolves the local host; IPv6 addresses are filtered out and
            // loopback is added, so one bind is also made on 127.0.0.1.
            localIPs = Dns.GetHostEntry("").AddressList.Where(ip => ip.AddressFamily != AddressFamily.InterNetworkV6).ToList();
            localIPs.Add(IPAddress.Loopback);

            return localIPs;
        }

        private void InitMulticastEndPoint()
        {
            // Without an address, _multicast stays null.
            if (_ip == null)
            {
                _multicast = null;
                return;
            }
            _multicast = new IPEndPoint(IPAddress.Parse(_ip), _port);
        }

        /// <summary>
        /// Dispose function to close sockets
        /// </summary>
        public void Dispose()
        {
            if (_udp != null)
            {
                _udp.Close();
                _udp = null;
            }

            lock (_udpSenders)
            {
                foreach (var e in _udpSenders)
                {
                    e.Close();
                }
            }

            // The listener thread is aborted before the listener is stopped; the worker swallows
            // the ThreadAbortException.
            if (_tcpListenerThread != null)
            {
                _tcpListenerThread.Abort();
                _tcpListenerThread = null;
            }

            if (_tcpListener != null)
            {
                _tcpListener.Stop();
                _tcpListener = null;
            }

            lock (_tcpSenders)
            {
                foreach (var e in _tcpSenders)
                {
                    e.Close();
                }
            }
        }

        private void InitUDPReceiver()
        {
            Log.Info("Init UDP Receiver");

            _udp = new UdpClient();
            
            try
            {
                Log.Info("Set socket options");
                // ReuseAddress with ExclusiveAddressUse false lets more than one socket on this
                // machine bind the same port.
                _udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // The receive timeout makes Receive give up after about a second without traffic;
                // the resulting SocketException is logged and returned as null.
                _udp.Client.ReceiveTimeout = UDP_SEND_RECEIVE_TIMEOUT_MS;

                _udp.ExclusiveAddressUse = false;
                _udp.Client.Bind(new IPEndPoint(System.Net.IPAddress.Any, _port));
                Log.Info("Join multicast group: " + _ip);
                _udp.JoinMulticastGroup(IPAddress.Parse(_ip));
                Log.Info("InitReceiver done");
            }
            catch (ObjectDisposedException e)
            {
                Console.WriteLine(e.ToString());
                Log.Error(e, "Error");
            }
            catch (SocketException e)
            {
                Console.WriteLine(e.ToString());
                Log.Error(e, "Error");
            }
            catch (System.ArgumentNullException e)
            {
                Console.WriteLine(e.ToString());
                Log.Error(e, "Error");
            }
            catch (System.Security.SecurityException e)
            {
                Console.WriteLine(e.ToString());
                Log.Error(e, "Error");
            }
            catch (System.ArgumentException e)
            {
                Console.WriteLine(e.ToString());
                Log.Error(e, "Error");
            }
        }

        /// <summary>
        /// Function to receive
        /// </summary>
        /// <returns>An array of received bytes</returns>
        [System.Diagnostics.DebuggerNonUserCode]
        public byte[] Receive()
        {
            try
            {
                // UDP is tried first; a TCP receiver never has _udp set, so it falls through to
                // the TCP branch.
                if (_receiver && _udp != null)
                {
                    return _udp.Receive(ref _multicast);
                }
                else if (_receiver && _tcpReceiver != null && _tcpReceiver.Client != null && _tcpReceiver.Client.Connected)
                {
                    try
                    {
                        // Returns the bytes from one socket read, at most 65535 of them.
                        int numBytes = _tcpReceiver.Client.Receive(_tcpReveiveBuf, 0, _tcpReveiveBuf.Length, SocketFlags.None);

                        // A count of 0 means the server closed the connection.
                        if (numBytes > 0 && numBytes <= _tcpReveiveBuf.Length)
                        {
                            byte[] ret = new byte[numBytes];
                            Array.Copy(_tcpReveiveBuf, ret, numBytes);
                            return ret;
                        }
                        else
                        {
                            // connection closed by the server, reconnect and return null
                            InitTCPClient();
                            return null;
                        }
                    }
                    catch
                    {
                        InitTCPClient();
                        return null;
                    }
                }
                else
                {
                    // While there is no connection, each call waits one second and then tries
                    // again, so a missing server is retried about once per call.
                    if (ReceivesOverTcp)
                    {
                        Thread.Sleep(UDP_SEND_RECEIVE_TIMEOUT_MS);
                        InitTCPClient();
                    }
                    return null;
                }
            }
            catch (SocketException e)
            {
                Log.Error(e, "Error receiving");
                return null;
            }
        }

        private void InitUDPSender()
        {
            Log.Info("Init UDP Senders");

            lock (_udpSenders)
            {
                // Each socket is bound to one local address and the shared port, so every
                // multicast message leaves through every interface; an address that fails to bind
                // is written to the console and skipped.
                foreach (IPAddress localIP in GetNetworkInterfaces())
                {
                    try
                    {
                        UdpClient k = new UdpClient();

                        k.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        k.ExclusiveAddressUse = false;
                        k.Client.SendTimeout = UDP_SEND_RECEIVE_TIMEOUT_MS;

                        k.Client.Bind(new IPEndPoint(localIP, _port));

                        _udpSenders.Add(k);

                        Log.Info(string.Format("Init UDP Sender @ {0}:{1}", localIP, _port));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }
            }
        }

        /// <summary>
        /// Function to send byte array
        /// </summary>
        /// <param name="msg">The bytes to send</param>
        public void Send(byte[] msg)
        {
            // A receiver's Send does nothing.
            if (!_receiver)
            {
                lock (_udpSenders)
                {
                    foreach (UdpClient uc in _udpSenders)
                    {
                        // SendAsync is started on each socket without waiting for it to finish.
                        uc.SendAsync(msg, msg.Length, _multicast);
                    }
                }
                lock (_tcpSenders)
                {
                    // Failed clients are collected first and removed after the loop, because
                    // removing them inside the foreach would break the enumeration.
                    List<TcpClient> failsend = new List<TcpClient>();
                    foreach (TcpClient tc in _tcpSenders)
                    {
                        try
                        {
                            // A client that is no longer connected is treated as failed and
                            // removed.
                            if (tc.Client != null && tc.Client.Connected)
                            {
                                tc.Client.Send(msg, 0, msg.Length, SocketFlags.None);
                            }
                            else
                            {
                                failsend.Add(tc);
                            }
                        }
                        catch
                        {
                            failsend.Add(tc);
                        }
                    }

                    foreach(var tc in failsend)
                    {
                        try
                        {
                            tc.Close();
                        }
                        catch
                        { }

                        _tcpSenders.Remove(tc);

                    }
                }
            }
        }
    }
}
