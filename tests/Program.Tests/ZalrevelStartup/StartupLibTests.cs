namespace Program.Tests.ZalrevelStartup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using global::InstructorApplication.Misc;
    using Makaretu.Dns;
    using MDNSServices;
    using global::NetClientLib;
    using NetDataLib;
    using global::NetParamLibCS;
    using global::ObsaVex;
    using Program.Tests.ObsaVex;
    using Program.Tests.SimulatorServer;
    using global::SimulatorApi;
    using Xunit;
    using Zalrevel.Startup;

    [Collection(SimulatorCollection.Name)]
    public class StartupLibTests : IDisposable
    {
        private readonly SimulatorFixture mFixture;

        public StartupLibTests(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
            // Ends any client left by an earlier test in the collection before this test starts.
            NetClientManager.sGet().terminateClient();
        }

        public void Dispose()
        {
            StartupLib.ClearReconnect();
            StartupLib.StopConnectionCheck();
            StartupLib.StopParameterUpdate();
            // Termination goes through ExecuteInSyncWithProcessBufferedData, as the tests do with
            // each client call made after startup.
            StartupLib.ExecuteInSyncWithProcessBufferedData(NetClientManager.sGet().terminateClient);
        }

        /// <summary>
        /// Checks the condition every 50 ms for up to 20 seconds; a timeout returns without
        /// failing, so the assertion that follows reports the failure.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void StartupConnectsThenRunsCallbacksAfterStartupAndInitialisersInOrderAndProcessesUpdates()
        {
            // The server defines the parameter with the value "Anne" before startup, so the
            // initialiser can mirror it.
            mFixture.Service.DefineParameter(ParameterType.Doc, VariantType.String, "StartupPatientName", "Anne");
            var steps = new List<string>();
            ParameterDocValue<string> name = null;
            // Trace: the connection callback runs first, then the after-startup delegate; name is
            // still null there, so it adds a second initialiser, and both initialisers run after
            // it in the same start.
            StartupLib.AddConnectionEstablished(client => steps.Add("connected"));
            StartupLib.AddParameterInitialiser(() =>
            {
                steps.Add("parameters");
                name = (ParameterDocValue<string>)ParameterMaker.sGet().createServerMirrorParameter("StartupPatient", "StartupPatientName", ParameterType.Doc);
            });
            StartupLib.SetAfterStartupDelegate(() =>
            {
                steps.Add("after startup");
                if (name == null)
                {
                    StartupLib.AddParameterInitialiser(() => steps.Add("pane parameters"));
                }
            });

            Assert.True(StartupLib.Startup());

            // The order shows that the after-startup delegate runs before the initialisers and
            // that an initialiser added from inside it still runs in the same start.
            Assert.Equal(new[] { "connected", "after startup", "parameters", "pane parameters" }, steps);
            Assert.Equal(SimulatorFixture.Address, Simulator.ConnectionResult.Simulator.Address);
            Assert.Equal("Simulator:" + SimulatorFixture.Address, StartupLib.GetConnectionArguments());
            // The value is set on the client, and the test waits for it to read back rather than
            // assume the change is immediate.
            StartupLib.ExecuteInSyncWithProcessBufferedData(() => name.paramValue = "Bert");
            WaitUntil(() => name.paramValue == "Bert");
            Assert.Equal("Bert", name.paramValue);

            // a new session on the same connection: only the after-startup delegate runs again
            Assert.True(StartupLib.Startup(true, true));
            Assert.Equal(new[] { "connected", "after startup", "parameters", "pane parameters", "after startup" }, steps);
        }

        [Fact]
        public void LostConnectionIsReconnectedUntilTheApplicationAcceptsItAndGivenUpOnAnotherSession()
        {
            var events = new List<string>();
            // The queued answers are used in order, one for each restore attempt: try again, then
            // success, then wrong session.
            var answers = new Queue<ConnectionRestoredResult>(new[]
            {
                ConnectionRestoredResult.TryAgain, ConnectionRestoredResult.Success, ConnectionRestoredResult.WrongSession
            });
            StartupLib.SetReconnect(
                () =>
                {
                    // The handlers run off the test's thread, so every access to the list takes
                    // the lock.
                    lock (events) events.Add("lost");
                    // The lost handler stops the client itself and returns true so that restoring
                    // is attempted.
                    NetClientManager.sGet().stopClient();
                    return true;
                },
                () =>
                {
                    var answer = answers.Dequeue();
                    lock (events) events.Add(answer.ToString());
                    if (answer == ConnectionRestoredResult.Success)
                    {
                        // On success the handler does what the application does: it re-adds the
                        // old jobs and restarts the 10 ms parameter update and the connection
                        // check.
                        NetClientManager.sGet().addOldJobs();
                        StartupLib.StartParameterUpdate(10);
                        StartupLib.StartConnectionCheck();
                    }
                    return answer;
                });
            Assert.True(StartupLib.Startup());

            // The first stop gives three events: the loss, the retry that is refused, and the
            // success.
            StartupLib.ExecuteInSyncWithProcessBufferedData(NetClientManager.sGet().stopClient);
            WaitUntil(() => { lock (events) return events.Count == 3; });
            Assert.Equal(new[] { "lost", "TryAgain", "Success" }, events);

            StartupLib.ExecuteInSyncWithProcessBufferedData(NetClientManager.sGet().stopClient);
            WaitUntil(() => { lock (events) return events.Count == 5; });
            // After the fifth event the test waits another 2.5 seconds so that any further attempt
            // would show up; after WrongSession the list must stay at five.
            Thread.Sleep(2500);
            Assert.Equal(new[] { "lost", "TryAgain", "Success", "lost", "WrongSession" }, events);
        }

        [Fact]
        public void TheInstructorsStartAgainstTheStandInAsShippedConfiguresTheClientWithNoWarning()
        {
            var warnings = new List<string>();
            // Warnings may arrive on another thread, so they are added under a lock, and the
            // handler is removed in finally because the warning manager is shared.
            EventHandler<ClientWarningManager.WarningEventArgs> onWarning = (sender, e) => { lock (warnings) warnings.Add(e.Text); };
            ClientWarningManager.get().WarningEvent += onWarning;
            try
            {
                // what 006's MainViewModel joins to the start, as far as it needs no WPF object
                FolderManager.Init("Client_IA");
                StartupLib.AddConnectionEstablished(new SimulationEventsHandler().ConnectionObtained);
                StartupLib.AddConnectionEstablished(Util.get().ConnectionObtained);
                StartupLib.AddParameterInitialiser(IntubationManager.get().SetupParameters);
                StartupLib.AddParameterInitialiser(VentilationAndOxygenTherapyManager.get().SetupParameters);
                StartupLib.AddParameterInitialiser(DrugManager.get().SetupParameters);
                StartupLib.AddParameterInitialiser(ReportManager.get().SetupParameters);
                StartupLib.AddParameterInitialiser(MediaTransferManager.get().SetupParameters);
                StartupLib.AddParameterInitialiser(CommonActionsManager.get(null).SetupParameters);

                Assert.True(StartupLib.Startup());
                // Selecting the configuration goes through the same sync call as the other client
                // work after startup.
                StartupLib.ExecuteInSyncWithProcessBufferedData(StartupLib.SelectConfiguration);

                // The method group is passed as the condition, so the wait ends as soon as the
                // session manager reports its configuration ready.
                WaitUntil(SessionManager.get().IsConfigReady);
                Assert.True(SessionManager.get().IsConfigReady());
                Assert.Empty(warnings);
            }
            finally
            {
                ClientWarningManager.get().WarningEvent -= onWarning;
            }
        }

        [Fact]
        public void UpdatesGoOnAfterTheSimulatorWasLostAndConnectedAgain()
        {
            // The counters are changed from the handlers' thread with Interlocked and read by the
            // test.
            int lost = 0, restored = 0;
            StartupLib.SetReconnect(
                () =>
                {
                    NetClientManager.sGet().stopClient();
                    Interlocked.Increment(ref lost);
                    return true;
                },
                () =>
                {
                    // what 006's MainViewModel does when the same session goes on
                    NetClientManager.sGet().addOldJobs();
                    StartupLib.StartParameterUpdate(10);
                    StartupLib.StartConnectionCheck();
                    Interlocked.Increment(ref restored);
                    return ConnectionRestoredResult.Success;
                });
            ParameterDocValue<string> scenario = null;
            StartupLib.AddParameterInitialiser(() => scenario = (ParameterDocValue<string>)ParameterMaker.sGet().createServerMirrorParameter("CL", "SAPS_ScenarioName", ParameterType.Doc));
            Assert.True(StartupLib.Startup());

            var host = global::SimulatorServer.Program.Host;
            // Disposing the host drops the connection, which calls the lost handler; opening it
            // again lets the restore handler run.
            host.Dispose();
            WaitUntil(() => lost == 1);
            host.Open();
            WaitUntil(() => restored == 1);
            Assert.Equal(1, restored);

            // A change made on the server after reconnecting still reaches the mirror created
            // before the loss, so the updates went on.
            ObsaVexServer.SetDoc(mFixture, "SAPS_ScenarioName", "Cardiac arrest");
            WaitUntil(() => scenario.paramValue == "Cardiac arrest");
            Assert.Equal("Cardiac arrest", scenario.paramValue);
        }

        [Fact]
        public void TheVersionsTheSimulatorAnnouncesReachTheSimulatorInfo()
        {
            // The discovery check over the network runs only when the machine has network
            // interfaces for multicast.
            if (MulticastService.GetNetworkInterfaces().Any())
            {
                // the stand-in announces itself as the simulator does; the start's discovery (Bonjour, as 006's App.config has it) finds it
                var found = new global::ElteNoPublic.SimulatorDiscovery.Bonjour(null).Browse(TimeSpan.FromSeconds(3))
                    .Single(s => s.Name.StartsWith(HostNameInfo.GetBonjourAndAliveDataName() + "._simulator._tcp"));
                Assert.Equal(new[] { SimulatorFixture.Address }, found.Addresses);
                Assert.Equal(("8.6.0.0", "8.6.0.0", false), (found.ApplicationVersion, found.ProtocolVersion, found.IsSimPadLinkBox));
                return;
            }
            // no multicast on this machine's interfaces: the browsing reads the TXT record of an answer built here
            var browse = (MDNSService)MDNSServiceFactory.CreateService(new List<string> { "_simulator._tcp" });
            var answer = new Message();
            // The PTR record names the instance, the SRV record gives its target and port 15020,
            // and the TXT record carries "key=value" strings.
            answer.Answers.Add(new PTRRecord { Name = "_simulator._tcp.local", DomainName = "sim._simulator._tcp.local" });
            answer.AdditionalRecords.Add(new SRVRecord { Name = "sim._simulator._tcp.local", Target = "sim.local", Port = 15020 });
            answer.AdditionalRecords.Add(new TXTRecord { Name = "sim._simulator._tcp.local", Strings = { "ApplicationVersion=8.6.1.0", "IsSimPadLinkBox=true" } });
            browse.OnAnswer(null, new MessageEventArgs { Message = answer });
            var properties = browse.ServiceList.Values.Single().Properties;
            Assert.Equal(("8.6.1.0", "true"), (properties["ApplicationVersion"], properties["IsSimPadLinkBox"]));
        }
    }
}
