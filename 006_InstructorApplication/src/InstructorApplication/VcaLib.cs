/*
 * Keeps a connection to an external voice conference process through a VcaClient and exposes mute
 * and speak state for binding. SetupParameters binds three manikin bool parameters and starts a
 * 5-second timer. Each tick where the client is not online and no worker is busy runs DelayHandler
 * on a BackgroundWorker. DelayHandler starts a local process when the server is not the simulation
 * engine, waits for the process, and retries RecreateVCA. RecreateVCA replaces the client,
 * configures it, and reapplies the stored mute and speak values. Dispose stops the timer and shuts
 * the client down or disconnects it.
 */
using Zalrevel.Startup;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using Lleap.Common.Configs;
using Lleap.EventHub.Handler.Interfaces;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases;
using NetClientLib;
using NetDataLib;
using NetParamLibCS;
using System;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ObsaVex;
using System.Timers;

namespace InstructorApplication
{
    class VcaLib : PropertyChangedBase, IDisposable
    {
        /// <summary>
        /// Used as the process name for GetProcessesByName, so it must match the executable name
        /// without ".exe".
        /// </summary>
        public string ApplicationName = "VoiceConferenceApplication";

        const int VCA_RECONNECT_INTERVAL_MS = 5000; // 5 seconds

        VcaClient _vca;
        bool disposed = false;

        /// <summary>
        /// Elapsed fires on a thread-pool thread and repeats every interval, so reconnect attempts
        /// and their blocking sleeps run off the UI thread.
        /// </summary>
        readonly System.Timers.Timer reconnectTimer;
        private BackgroundWorker worker;

        public VcaLib()
        {
            reconnectTimer = new System.Timers.Timer(VCA_RECONNECT_INTERVAL_MS);
            reconnectTimer.Elapsed += ReconnectTimer_Elapsed;
        }

        void ReconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Both checks treat null as "not true". With no client yet and no worker, a reconnect
            // starts. If a worker is still retrying, the tick is skipped so attempts never
            // overlap.
            if (_vca?.IsOnline != true && worker?.IsBusy != true)
            {
                InitVca();
            }
        }

        public void Dispose()
        {
            // Set before anything else so that a tick arriving during or after disposal returns
            // early in InitVca.
            disposed = true;

            reconnectTimer.Stop();

            if (_vca != null)
            {
                _vca.LinkError -= ErrorAtReceive;

                // A locally started process is shut down. A simulation engine one is only
                // disconnected, because this class did not start it.
                if (!UsingSimulationEngineVca)
                {
                    _vca.Shutdown();
                }
                else
                {
                    _vca.Disconnect();
                }

                _vca = null;
            }            
        }

        /// <summary>
        /// Recomputed on every read by comparing the connected server host name with the simulation
        /// engine name, ignoring case.
        /// </summary>
        public bool UsingSimulationEngineVca
        {
            get
            {
                var connectedToHostname = NetClientManager.sGet().getServerHostName();
                var simulationEngineHostname = HostNameInfo.GetBonjourAndAliveDataName();
                var usingSimulationEngineVca = connectedToHostname.Equals(simulationEngineHostname, StringComparison.InvariantCultureIgnoreCase);
                return usingSimulationEngineVca;
            }
        }

        void InitVca()
        {
            if (disposed)
            {
                return;
            }

            // A new worker replaces the reference each time; the timer guard reads IsBusy on this
            // latest one.
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(DelayHandler);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and blocks it with sleeps. With the defaults, each outer
        /// attempt waits up to 20 × 1000 ms for the process and sleeps 1000 ms after a failed
        /// RecreateVCA. Seven attempts can therefore take about 7 × 21 s = 147 s, plus connect
        /// time.
        /// </summary>
        void DelayHandler(object sender, DoWorkEventArgs e)
        {
            Log.Info("VcaLib: Init VCA");

            var numRetries = GetAppSettings("vcaReconnectNumRetries", 7);
            var numProcessRetries = GetAppSettings("vcaReconnectProcessWaitRetries", 20);
            var waitTime = GetAppSettings("vcaReconnectRetryTimeoutMs", 1000);

            // Only start VCA when not using the simulation engine vca.
            // Using the simulation engine vca, user need to manually start it and connect to the manikin.
            if (!UsingSimulationEngineVca)
            {
                StartLocalInstructorApplicationVCA();
            }

            Log.Info("VcaLib: Start connect");

            var retries = 0;
            for (; retries < numRetries; retries++)
            {
                BackgroundWorker bckWorker = sender as BackgroundWorker;
                // Cancellation is checked only at the start of each outer attempt, not during the
                // sleeps.
                if (bckWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Wait for the VCA process to start (limited number of tries)
                for (var processRetries = 0; processRetries < numProcessRetries; processRetries++)
                {
                    // The inner wait stops as soon as the process exists. If it never appears,
                    // RecreateVCA is still attempted.
                    if (Process.GetProcessesByName(ApplicationName).Length == 0)
                    {
                        Log.Info("VCA not started yet");
                        Thread.Sleep(waitTime);
                    }
                    else
                    {
                        break;
                    }
                }
                var result = RecreateVCA();
                if (result)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(waitTime);
                }
            }

            // Equal only when the loop ran out without a successful break. A configured count of 0
            // skips the loop and reports failure immediately.
            if (retries == numRetries)
            {
                ClientWarningManager.@get().reportError("FailedToConnectToVCA");
                return;
            }
        }

        /// <summary>
        /// A missing key yields null, and a non-integer value fails TryParse; both cases return the
        /// default.
        /// </summary>
        private static int GetAppSettings(string key, int defaultValue)
        {
            var value = ConfigurationManager.AppSettings[key];
            if (!int.TryParse(value, out var parsedValue))
            {
                return defaultValue;
            }
            return parsedValue;
        }

        /// <summary>
        /// On a missing directory or executable it reports an error and returns. DelayHandler still
        /// goes on to wait and retry the connection.
        /// </summary>
        static void StartLocalInstructorApplicationVCA()
        {
            Log.Info("VcaLib: Start a local VCA (not using riApp vca)");

            string vcaDirectory = FolderManager.Get().GetVoiceApplicationDirectory();
            if (string.IsNullOrEmpty(vcaDirectory))
            {
                ClientWarningManager.@get().reportError("VcaLib: CouldNotFindPathToVca");
                return;
            }

            var path = Path.Combine(vcaDirectory, "VoiceConferenceApplication.exe");
            if (!File.Exists(path))
            {
                ClientWarningManager.@get().reportError("VcaLib: PathToVcaIsWrong");
                return;
            }

            var startInfo = new ProcessStartInfo(path);
            startInfo.Arguments = "FilePipe=vcaControlPipe LivePipe=vcaLivePipe";
            startInfo.WindowStyle = ProcessWindowStyle.Minimized;

            var process = Process.Start(startInfo);

            // Blocks the worker until the new process's message loop is idle.
            process.WaitForInputIdle();
        }

        bool RecreateVCA()
        {
            Log.Info("VcaLib: Recreate VCA");

            // Handlers are detached before the pipe is cleared, so the discarded client can no
            // longer raise events into this object.
            if (_vca != null)
            {
                _vca.LinkError -= ErrorAtReceive;
                _vca.MicOpenStatusCallback -= OnMicOpenChanged;
                _vca.ClearPipe();
                _vca = null;
            }

            _vca = new VcaClient();
            // A client that is not online right after construction is cleared and discarded, and
            // false lets DelayHandler retry.
            if (!_vca.IsOnline)
            {
                _vca.ClearPipe();
                _vca = null;
                Log.Info("VcaLib: Recreation failed");
                return false;
            }

            _vca.LinkError += ErrorAtReceive;
            _vca.MicOpenStatusCallback += OnMicOpenChanged;

            // Setup the VCA as participant if the instructor application is not using
            // the sim engine vca lib (and therefore not the parameters from the riApp).
            if (!UsingSimulationEngineVca)
            {
                Log.Info("VcaLib: Setting up as IA");

                var ipAddress = NetClientManager.sGet().getServerHostName();
                var hostAddress = NetClientManager.sGet().getServerAddress();

                _vca.SetupAsIA(ipAddress, hostAddress);
            }
            // Wait for the parameters from the riApp when using the simulation engine
            else
            {
                Log.Info("VcaLib: Setting up as using a riApp VCA");

                var waitTime = GetAppSettings("vcaReconnectRetryTimeoutMs", 1000);
                var numRetries = GetAppSettings("vcaReconnectRiAppRetries", 7);

                // With defaults this waits up to 7 × 1000 ms for the channel parameter. After the
                // timeout setup still proceeds and returns true.
                for (var retries = 0; retries < numRetries; retries++)
                {
                    // This parameter only comes from the riApp, ready to setup when received
                    if (IsManikinVcaChannelOnline)
                    {
                        break;
                    }

                    Log.Info("VcaLib: Waiting for riApp");
                    Thread.Sleep(waitTime);
                }
            }

            // Pushes the values stored while disconnected, so the user's mute and speak choices
            // survive a reconnect.
            _vca.SetManikinMuted(IsManikinMuted);
            _vca.OpenMicToSpeaker(IsManikinSpeakOpen);

            NotifyPropertyChanged(() => IsLocalVcaOnline);
            NotifyPropertyChanged(() => CanToggleSpeak);
            NotifyPropertyChanged(() => CanToggleMute);

            Log.Info("VcaLib: Recreation successful");
            return true;
        }

        /// <summary>
        /// The timer starts here, so no connection is attempted before this call; the first attempt
        /// comes one interval later.
        /// </summary>
        public void SetupParameters()
        {
            ParameterLib.Assign<bool>(out manikinVcaOnline, "Zalrevel.Control.Vca.ManikinOnline", ManikinVcaOnlineChanged);
            ParameterLib.Assign<bool>(out manikinVcaChannelOnline, "Zalrevel.Control.Vca.ManikinChannelOnline", ManikinVcaChannelOnlineChanged);
            ParameterLib.Assign<bool>(out manikinVcaLinkBoxOnline, "Zalrevel.Control.Vca.LinkBoxOnline", ManikinVcaLinkBoxOnlineChanged);

            // Start periodic timer, that will periodically check if the VCA connection is truly online
            reconnectTimer.Start();
        }

        /// <summary>
        /// Raised on a client link error. It refreshes the derived flags, then, unless the app is
        /// shutting down, polls up to 5 times at 1 s for the process to exit. The next timer tick
        /// sees the client offline and reconnects.
        /// </summary>
        void ErrorAtReceive(string obj)
        {
            NotifyPropertyChanged(() => IsLocalVcaOnline);
            NotifyPropertyChanged(() => CanToggleSpeak);
            NotifyPropertyChanged(() => CanToggleMute);

            if (!StartupLib.IsAboutToShutDown)
            {
                ClientWarningManager.@get().reportTrace("VcaLib: Pipe lost, start wait for complete shutdown of VCA");

                // Wait maximum 5 sec for VCA to shutdown
                var retries = 5;
                while (Process.GetProcessesByName(ApplicationName).Length != 0)
                {
                    Thread.Sleep(1000);
                    retries--;
                    if (retries == 0)
                    {
                        break;
                    }
                }

                ClientWarningManager.@get().reportTrace("VcaLib: Finished wait. VCA should have been shutdown by now");
            }
        }

        protected void OnMicOpenChanged(bool speakOpen)
        {
            // Writes the field rather than the property, so a state reported by the client is not
            // sent back to it.
            manikinSpeakOpen = speakOpen;
            NotifyPropertyChanged(() => IsManikinSpeakOpen);
            NotifyPropertyChanged(() => CanToggleSpeak);
        }

        bool manikinSpeakOpen;
        public bool IsManikinSpeakOpen
        {
            get => manikinSpeakOpen;
            set
            {
                // On a change the value is always stored. It reaches the client only when one
                // exists; otherwise RecreateVCA applies it later.
                if (manikinSpeakOpen != value)
                {
                    manikinSpeakOpen = value;

                    if (_vca != null)
                    {
                        _vca.OpenMicToSpeaker(manikinSpeakOpen);
                    }

                    NotifyPropertyChanged(() => IsManikinSpeakOpen);
                    NotifyPropertyChanged(() => CanToggleSpeak);
                }
            }
        }

        public void ToggleSpeak()
        {
            IsManikinSpeakOpen = !IsManikinSpeakOpen;
        }

        /// <summary>
        /// Both toggles need the local client online and the manikin online parameter true.
        /// </summary>
        public bool CanToggleSpeak => IsLocalVcaOnline && IsManikinVcaOnline;

        public bool CanToggleMute => IsLocalVcaOnline && IsManikinVcaOnline;

        bool manikinMuted;
        public bool IsManikinMuted
        {
            get => manikinMuted;
            set
            {
                // Unlike the speak setter, there is no equality check, so every assignment reaches
                // the client and raises a notification.
                manikinMuted = value;

                if (_vca != null)
                {
                    _vca.SetManikinMuted(value);
                }

                NotifyPropertyChanged(() => IsManikinMuted);
            }
        }

        public void SetMuteManikin(bool mute)
        {
            IsManikinMuted = mute;
        }

        ParameterDocValue<bool> manikinVcaChannelOnline;
        /// <summary>
        /// Reads false until SetupParameters has assigned the parameter.
        /// </summary>
        public bool IsManikinVcaChannelOnline => manikinVcaChannelOnline?.paramValue ?? false;

        void ManikinVcaChannelOnlineChanged()
        {
            NotifyPropertyChanged(() => CanToggleSpeak);
            NotifyPropertyChanged(() => IsManikinVcaChannelOnline);
            NotifyPropertyChanged(() => CanToggleMute);
        }

        ParameterDocValue<bool> manikinVcaLinkBoxOnline;
        public bool IsManikinVcaLinkBoxOnline => manikinVcaLinkBoxOnline.paramValue;

        void ManikinVcaLinkBoxOnlineChanged()
        {
            NotifyPropertyChanged(() => IsManikinVcaLinkBoxOnline);
        }

        ParameterDocValue<bool> manikinVcaOnline;
        public bool IsManikinVcaOnline => manikinVcaOnline.paramValue;

        void ManikinVcaOnlineChanged()
        {
            NotifyPropertyChanged(() => CanToggleSpeak);
            NotifyPropertyChanged(() => IsManikinVcaOnline);
            NotifyPropertyChanged(() => CanToggleMute);
        }

        /// <summary>
        /// False when there is no client, including during a reconnect, when RecreateVCA has just
        /// cleared it.
        /// </summary>
        public bool IsLocalVcaOnline => _vca?.IsOnline ?? false;
    }
}
