namespace Program.Tests.ZalrevelStartup
{
    using System;
    using System.IO;
    using NetDataLib;
    using global::ObsaVex;
    using global::ObsaVex.Debriefing;
    using Program.Tests.ObsaVex;
    using Program.Tests.SimulatorServer;
    using Xunit;
    using Zalrevel.Startup;

    /// <summary>The debriefing system of the sessions, as the simulator names it to 013's SessionManager.</summary>
    [Collection(SimulatorCollection.Name)]
    public class DebriefingSelectionTests
    {
        private readonly SimulatorFixture simulator;

        public DebriefingSelectionTests(SimulatorFixture simulator)
        {
            this.simulator = simulator;
            // Each test instance points XDG_CONFIG_HOME at a new random temp folder, so any
            // configuration read or written under it starts empty.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "obsavex-" + Path.GetRandomFileName()));
        }

        /// <summary>
        /// Setting the name on the server is not enough by itself; the poll brings it to the client
        /// before GetDebriefingSystem reads it.
        /// </summary>
        private void NameDebriefSystem(SimulatorClient client, string hostName)
        {
            ObsaVexServer.SetDoc(simulator, SessionParameterNames.DEBRIEF_SYSTEM, hostName);
            client.Poll();
        }

        [Fact]
        public void TheSessionViewerOfThisPcIsLocalAnotherHostIsAServerASelectionOfTheNamedHostIsKeptAndNoneNamedIsNone()
        {
            using (var client = new SimulatorClient(simulator))
            {
                // The folder manager, the util instance and its connection are set up before the
                // first name is published.
                FolderManager.Init("Client_Test");
                Util.get().init("Instructor");
                Util.get().ConnectionObtained(null);

                NameDebriefSystem(client, HostNameInfo.GetBonjourAndAliveDataName());
                Assert.Equal(DebriefingType.Local, StartupLib.GetDebriefingSystem().Type);
                Assert.True(StartupLib.IsLocalDebriefing);
                Assert.True(StartupLib.DebriefingEnabled);

                NameDebriefSystem(client, "simview-server");
                var server = StartupLib.GetDebriefingSystem();
                Assert.Equal(DebriefingType.Server, server.Type);
                // The server name comes back upper-cased: "simview-server" gives "SIMVIEW-SERVER".
                Assert.Equal("SIMVIEW-SERVER", server.Name);
                Assert.False(StartupLib.IsLocalDebriefing);

                // the one selected (the simulator already has it) stands while the simulator names the same host
                StartupLib.SelectDebriefSystem(new Debriefing { Hostname = "SimView-Server", IsEnabled = true, IsManual = true, Type = DebriefingType.Server }, true);
                Assert.True(StartupLib.GetDebriefingSystem().IsManual);

                // the simulator names none any more: neither is the selection kept, nor is debriefing enabled
                NameDebriefSystem(client, "");
                Assert.Null(StartupLib.GetDebriefingSystem());
                Assert.False(StartupLib.DebriefingEnabled);
            }
        }
    }
}
