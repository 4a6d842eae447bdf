using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ElteNoPublic.Tools;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using NetClientLib;
using NetDataLib;
using SimulatorApi;
using SimulatorApi.Model;
using Zalrevel.Events.Models.Enums;
using Zalrevel.Startup.Utils;
using Log = ElteNoPublic.Tools.Log;

namespace Zalrevel.Startup
{
    /// <summary>What the application makes of a connection that came back after it was lost.</summary>
    public enum ConnectionRestoredResult
    {
        /// <summary>The same session goes on.</summary>
        Success,

        /// <summary>The simulator isn't ready yet: connect again later.</summary>
        TryAgain,

        /// <summary>The simulator runs another session: give up.</summary>
        WrongSession
    }

    /// <summary>
    /// The start of the instructor application: it finds the simulator (the app setting "simulatorAddress", this PC when
    /// "AutoLocalConnect" is set, else the first one announced on the network) and connects to it through
    /// NetClientManager, then joins the application to it in this order: the connection callbacks, the after-startup
    /// delegate, the parameter initialisers (also those added meanwhile); from then on the simulator's parameter updates
    /// are processed and the connection is checked. A lost connection is handed to the reconnect handlers, and the
    /// simulator is connected again until they accept it.
    /// </summary>
    public static partial class StartupLib
    {
        private const int ConnectionAttempts = 5;
        private const int ConnectionCheckIntervalMs = 1000;
        private const int DefaultParameterUpdateIntervalMs = 10;
        private static readonly TimeSpan BrowseTime = TimeSpan.FromSeconds(3);

        private static readonly object listLock = new object();
        private static readonly object processLock = new object();
        private static readonly List<Action<INetClient>> connectionEstablished = new List<Action<INetClient>>();
        private static readonly List<Action> parameterInitialisers = new List<Action>();
        private static Action afterStartup;
        private static Action cleanupOnKill;
        private static Func<bool> connectionLost;
        private static Func<ConnectionRestoredResult> connectionRestored;
        private static Timer parameterUpdateTimer;
        private static Timer connectionTimer;
        private static int processing;
        private static int checking;
        private static volatile bool reconnecting;
        private static bool inProgressShown;
        private static SynchronizationContext uiContext;
        private static string applicationName;
        private static LleapEventHubHandlerService eventHub;

        /// <summary>True once the application closes (the connection check was stopped for good).</summary>
        public static bool IsAboutToShutDown { get; private set; }

        /// <summary>True when the simulator runs a patient case (automatic execution) rather than a scenario.</summary>
        public static bool IsPatientCaseMode { get; private set; }

        /// <summary>
        /// Set before a selection is made again while the application runs: giving it up then only closes it, instead of
        /// ending the application. A start clears it.
        /// </summary>
        public static bool CloseMeansCloseDialog { get; set; }

        /// <summary>True when the simulator's current session has run (it holds a log to keep or debrief).</summary>
        public static bool IsSessionChanged
        {
            get
            {
                var client = NetClientManager.sGet();
                lock (processLock)
                {
                    return Simulator.ConnectionResult != null && client.isServerConnectionOk() && client.getElapsedScenarioTime() > 0;
                }
            }
        }

        /// <summary>
        /// Called once on the UI thread, before the first start: the application's name (the in-progress window's title),
        /// and the event hub that hears of failed starts. The lost and restored connection handlers run on this thread.
        /// </summary>
        public static void Initialize(string applicationName, LleapEventHubHandlerService eventHub)
        {
            StartupLib.applicationName = applicationName;
            StartupLib.eventHub = eventHub;
            uiContext = SynchronizationContext.Current;
        }

        /// <summary>Ends the other running instances of this program (unless "allowMultipleInstances" is "true").</summary>
        public static void KillIfAlreadyRunning()
        {
            if (ConfigurationManager.AppSettings["allowMultipleInstances"] == "true" || !Tools.IsAlreadyRunning(out List<int> processIds))
            {
                return;
            }
            foreach (var id in processIds)
            {
                try
                {
                    Process.GetProcessById(id).Kill();
                    Log.Info("Ended the instance already running ({0})", id);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Unable to end the instance already running (" + id + ")");
                }
            }
        }

        /// <summary>The user's settings file can't be read: it is deleted and the program starts anew with the defaults.</summary>
        public static void HandleConfigurationErrorsException(ConfigurationErrorsException exception)
        {
            var file = exception.Filename ?? (exception.InnerException as ConfigurationErrorsException)?.Filename;
            Log.Error(exception, "The settings file can't be read: " + file);
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                File.Delete(file);
                Tools.Restart();
            }
        }

        /// <summary>The application's cleanup, run when a start fails and the application is to end.</summary>
        public static void SetCleanupOnKillCallback(Action cleanup)
        {
            cleanupOnKill = cleanup;
        }

        /// <summary>Told of each new connection to the simulator (after a reconnect the application joins it itself).</summary>
        public static void AddConnectionEstablished(Action<INetClient> connectionObtained)
        {
            lock (listLock)
            {
                connectionEstablished.Add(connectionObtained);
            }
        }

        /// <summary>Sets up its parameters once the application is connected, after the connection callbacks.</summary>
        public static void AddParameterInitialiser(Action setupParameters)
        {
            lock (listLock)
            {
                parameterInitialisers.Add(setupParameters);
            }
        }

        /// <summary>Runs at the end of each start: after the connection callbacks, before the parameter initialisers.</summary>
        public static void SetAfterStartupDelegate(Action afterStartupDelegate)
        {
            afterStartup = afterStartupDelegate;
        }

        /// <summary>
        /// Starts a session: connects to the simulator when not connected and joins the application to it. False when no
        /// simulator could be connected; unless CloseMeansCloseDialog, the application's cleanup has then run.
        /// </summary>
        public static bool Startup(bool isAfterDebriefing = false, bool ignoredDebrief = false)
        {
            Log.Info("Start of {0} (after debriefing: {1}, debriefing ignored: {2})", applicationName, isAfterDebriefing, ignoredDebrief);
            var client = NetClientManager.sGet();
            bool connecting;
            lock (processLock)
            {
                connecting = Simulator.ConnectionResult == null || !client.isServerConnectionOk();
            }
            if (connecting && !Connect())
            {
                if (!CloseMeansCloseDialog)
                {
                    Kill();
                }
                return false;
            }

            if (connecting)
            {
                Action<INetClient>[] callbacks;
                lock (listLock)
                {
                    callbacks = connectionEstablished.ToArray();
                }
                foreach (var callback in callbacks)
                {
                    callback(client);
                }
            }

            afterStartup?.Invoke();

            UpdateExecutionMode();
            if (connecting)
            {
                // by index: initialisers that the after-startup delegate or an initialiser adds run too
                for (int i = 0; ; i++)
                {
                    Action initialiser;
                    lock (listLock)
                    {
                        if (i >= parameterInitialisers.Count)
                        {
                            break;
                        }
                        initialiser = parameterInitialisers[i];
                    }
                    initialiser();
                }
                StartParameterUpdate(DefaultParameterUpdateIntervalMs);
                StartConnectionCheck();
            }
            return true;
        }

        /// <summary>The start is over: the in-progress window closes, and a given-up selection ends the application again.</summary>
        public static void ClearOngoing()
        {
            CloseMeansCloseDialog = false;
            CloseInProgress();
        }

        /// <summary>Starts again where the connection was lost at a session's start: connects and reads the execution mode.</summary>
        public static bool ReselectExecutionMode()
        {
            try
            {
                return Startup();
            }
            finally
            {
                CloseMeansCloseDialog = false;
            }
        }

        /// <summary>Reads the simulator's execution mode (IsPatientCaseMode).</summary>
        public static void UpdateExecutionMode()
        {
            lock (processLock)
            {
                IsPatientCaseMode = NetClientManager.sGet().getExecutionMode() == NetRpcLib.Wcf.ExecutionMode.AUTO;
            }
        }

        /// <summary>The arguments that connect another program (the patient monitor) to the same simulator.</summary>
        public static string GetConnectionArguments()
        {
            var simulator = Simulator.ConnectionResult?.Simulator;
            return simulator == null ? "" : "Simulator:" + simulator.Address;
        }

        /// <summary>
        /// The handlers of a lost connection: lost is told first (true: connect again); each time the simulator is
        /// connected again, restored decides (Success: it starts the parameter update and the connection check again).
        /// </summary>
        public static void SetReconnect(Func<bool> lost, Func<ConnectionRestoredResult> restored)
        {
            connectionLost = lost;
            connectionRestored = restored;
        }

        public static void ClearReconnect()
        {
            connectionLost = null;
            connectionRestored = null;
        }

        /// <summary>Checks the connection every second; a lost one goes to the reconnect handlers.</summary>
        public static void StartConnectionCheck()
        {
            IsAboutToShutDown = false;
            reconnecting = false;
            Replace(ref connectionTimer, new Timer(ConnectionTick, null, ConnectionCheckIntervalMs, ConnectionCheckIntervalMs));
        }

        /// <summary>Stops checking (and reconnecting) for good: the application closes.</summary>
        public static void StopConnectionCheck()
        {
            IsAboutToShutDown = true;
            reconnecting = false;
            Replace(ref connectionTimer, null);
        }

        /// <summary>Hands the simulator's parameter updates to the parameters every intervalMs, on the UI thread.</summary>
        public static void StartParameterUpdate(int intervalMs)
        {
            Replace(ref parameterUpdateTimer, new Timer(ParameterUpdateTick, null, intervalMs, intervalMs));
        }

        public static void StopParameterUpdate()
        {
            Replace(ref parameterUpdateTimer, null);
        }

        /// <summary>
        /// Runs the action between two passes of the parameter updates, never during one (the connection check and the
        /// reconnects wait for it too).
        /// </summary>
        public static void ExecuteInSyncWithProcessBufferedData(Action action)
        {
            lock (processLock)
            {
                action();
            }
        }

        public static void ShowInProgress(string text)
        {
            inProgressShown = true;
            InProgress.Show(applicationName, text);
        }

        public static void CloseInProgress()
        {
            if (inProgressShown)
            {
                inProgressShown = false;
                InProgress.Close();
            }
        }

        private static bool Connect()
        {
            var simulator = FindSimulator();
            if (simulator != null)
            {
                Log.Info("Connecting to the simulator {0} ({1})", simulator.Name, simulator.Address);
                if (Simulator.Connect(simulator, ClientType.Instructor, false, ConnectionAttempts))
                {
                    return true;
                }
            }
            var message = simulator == null ? "No simulator found" : "Unable to connect to the simulator at " + simulator.Address;
            Log.Error(message);
            eventHub?.SendGenericLogEventAsync(LogLevel.Warning, message, null);
            return false;
        }

        private static SimulatorInfo FindSimulator()
        {
            var address = ConfigurationManager.AppSettings["simulatorAddress"];
            if (string.IsNullOrEmpty(address) && Tools.IsAutoLocalConnect)
            {
                address = "localhost";
            }
            if (!string.IsNullOrEmpty(address))
            {
                return new SimulatorInfo { Name = address, Address = address };
            }

            var found = new ElteNoPublic.SimulatorDiscovery.Bonjour(null).Browse(BrowseTime).FirstOrDefault();
            if (found == null)
            {
                return null;
            }
            var addresses = found.Addresses.Select(a => IPAddress.TryParse(a, out IPAddress ip) ? ip : null).Where(ip => ip != null);
            var best = NetworkTools.PingToFindBestIP(250, addresses);
            return new SimulatorInfo
            {
                Name = found.Name,
                Address = best?.ToString() ?? found.Host,
                ApplicationVersion = found.ApplicationVersion,
                ProtocolVersion = found.ProtocolVersion,
                IsSimPadLinkBox = found.IsSimPadLinkBox
            };
        }

        private static void Kill()
        {
            IsAboutToShutDown = true;
            cleanupOnKill?.Invoke();
        }

        private static void ParameterUpdateTick(object state)
        {
            if (Interlocked.Exchange(ref processing, 1) == 1)
            {
                return;
            }
            try
            {
                OnUiThread(ProcessBufferedData);
            }
            catch (Exception e)
            {
                Log.Error(e, "Processing the simulator's parameter updates failed");
            }
            finally
            {
                processing = 0;
            }
        }

        private static void ProcessBufferedData()
        {
            lock (processLock)
            {
                if (parameterUpdateTimer != null)
                {
                    NetClientManager.sGet().processBufferedData(null, EventArgs.Empty);
                }
            }
        }

        private static void ConnectionTick(object state)
        {
            if (Interlocked.Exchange(ref checking, 1) == 1)
            {
                return;
            }
            try
            {
                if (reconnecting)
                {
                    Reconnect();
                }
                else
                {
                    bool connected;
                    lock (processLock)
                    {
                        connected = NetClientManager.sGet().isServerConnectionOk();
                    }
                    if (!connected)
                    {
                        ConnectionLost();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Checking the connection to the simulator failed");
            }
            finally
            {
                checking = 0;
            }
        }

        private static void ConnectionLost()
        {
            Log.Info("The connection to the simulator is lost");
            lock (processLock)
            {
                StopParameterUpdate();
            }
            var lost = connectionLost;
            var reconnect = false;
            if (lost != null)
            {
                OnUiThread(() => reconnect = lost());
            }
            if (reconnect)
            {
                reconnecting = true;
            }
            else
            {
                Replace(ref connectionTimer, null);
            }
        }

        private static void Reconnect()
        {
            var simulator = Simulator.ConnectionResult?.Simulator;
            bool connected;
            lock (processLock)
            {
                connected = simulator != null && Simulator.Connect(simulator, ClientType.Instructor, true, 1);
            }
            if (!connected)
            {
                return;
            }
            var restored = connectionRestored;
            var result = ConnectionRestoredResult.Success;
            if (restored != null)
            {
                OnUiThread(() => result = restored());
            }
            Log.Info("Connected to the simulator again: {0}", result);
            if (result == ConnectionRestoredResult.TryAgain)
            {
                return;
            }
            reconnecting = false;
            if (result == ConnectionRestoredResult.WrongSession)
            {
                Replace(ref connectionTimer, null);
            }
        }

        private static void OnUiThread(Action action)
        {
            var context = uiContext;
            if (context == null || context == SynchronizationContext.Current)
            {
                action();
            }
            else
            {
                context.Send(_ => action(), null);
            }
        }

        private static void Replace(ref Timer timer, Timer next)
        {
            Interlocked.Exchange(ref timer, next)?.Dispose();
        }
    }
}
