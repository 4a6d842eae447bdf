/*
 * Tests of the instructor application's managers, each a singleton from get() or Get(), driven
 * through a SimulatorClient on the shared simulator fixture. Connect repeats the start-up order:
 * FolderManager.Init, then Util init, then ConnectionObtained. Each test writes server documents
 * or variables with ObsaVexServer and calls client.Poll so the change reaches the managers. It
 * then checks their state or the events they raised. Handlers and server values a test changes are
 * removed or reset in finally blocks, since the singletons and the fixture outlive each test.
 */
namespace Program.Tests.ObsaVex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using AVS2;
    using NetDataLib;
    using global::ObsaVex;
    using Program.Tests.SimulatorServer;
    using SapsCommonResources;
    using Xunit;

    /// <summary>013's managers as the instructor application starts them, connected to the simulator stand-in.</summary>
    [Collection(SimulatorCollection.Name)]
    public class ManagerTests
    {
        /// <summary>
        /// One random home folder, static so every test in the class resolves the same client and
        /// session folders through XDG_CONFIG_HOME.
        /// </summary>
        private static readonly string Home = Path.Combine(Path.GetTempPath(), "obsavex-" + Path.GetRandomFileName());
        private readonly SimulatorFixture simulator;

        public ManagerTests(SimulatorFixture simulator)
        {
            this.simulator = simulator;
            // the client and session folders lie in the application data folder, which this points here
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
        }

        // What 006 does on start: FolderManager.Init, Util.init, and ConnectionObtained once connected
        private SimulatorClient Connect()
        {
            // The client is created first, and ConnectionObtained is called last, with null. Each
            // test disposes the client through its using block.
            var client = new SimulatorClient(simulator);
            FolderManager.Init("Client_Test");
            Util.get().init("Instructor");
            Util.get().ConnectionObtained(null);
            return client;
        }

        private static string ServerFile(string name)
        {
            // Looks a relative path up on the simulator server's host. It returns the stored file
            // name, or null when the server has no such file.
            return global::SimulatorServer.Program.Host.Files.GetFileInformation(new[] { name })[0]?.FileName;
        }

        [Fact]
        public void StartAndRestartAScenarioSessionWithNoLicenceActivated()
        {
            using (var client = Connect())
            {
                var session = SessionManager.get();
                // The server's global licence is set to FullIA and polled in first, so a later
                // None can only come from the session licence set below.
                ObsaVexServer.SetDoc(simulator, SessionParameterNames.GLOBAL_LICENSE, (int)LicenseType.FullIA);
                client.Poll();
                Assert.Equal(LicenseType.FullIA, session.SessionLicense);

                // A LicenseManager built with false has nothing activated, so the session licence
                // given here is None.
                session.SetSessionLicense(new LicenseManager(false).LicenseType);
                string scenario = Path.Combine(Home, "Cardiac.bal");
                Directory.CreateDirectory(Home);
                File.WriteAllText(scenario, "<scenario/>");
                // Starting the scenario copies it into the server's session directory, keeps its
                // local path as the current session file and sets the server's current scenario
                // document to 101.
                Assert.Equal(SessionManager.ScenarioStartResult.Started, session.startScenario(scenario, true));
                client.Poll();

                Assert.Equal(LicenseType.None, session.SessionLicense);
                Assert.Equal(Path.Combine(FolderManager.SESSION_DIRECTORY, "Cardiac.bal"), ServerFile(Path.Combine(FolderManager.SESSION_DIRECTORY, "Cardiac.bal")));
                Assert.Equal(scenario, session.GetCurrentSessionFilePath());
                Assert.Equal(101, ObsaVexServer.GetDocInt(simulator, SessionParameterNames.CURRENT_SCENARIO));
                Assert.True(session.IsOnTheFly);
                Assert.Equal("Instructor", UserManager.get().localUserId);

                // A new global licence on the server does not replace the session licence across a
                // restart, and the restart keeps the same scenario file.
                ObsaVexServer.SetDoc(simulator, SessionParameterNames.GLOBAL_LICENSE, (int)LicenseType.BasicIA);
                client.Poll();
                session.restartScenario();
                client.Poll();
                Assert.Equal(LicenseType.None, session.SessionLicense);
                Assert.Equal(scenario, session.GetCurrentSessionFilePath());
            }
        }

        [Fact]
        public void SessionStateAndDebriefStatusFollowTheServer()
        {
            using (var client = Connect())
            {
                var session = SessionManager.get();
                var states = new List<bool>();
                SimViewStatus reported = null;
                SessionManager.SessionStateHandler onState = ongoing => states.Add(ongoing);
                SessionManager.DebriefingStatusDelegate onStatus = status => reported = status;
                // SessionStateUpdated is static, so the handler must be removed in finally, or it
                // would also receive state changes from later tests.
                SessionManager.SessionStateUpdated += onState;
                session.DebriefingStatusUpdated += onStatus;
                try
                {
                    // A master id from another machine marks a session as ongoing. DEBRIEF_INFO
                    // set to true then ends it, and SessionStateUpdated fires once for each
                    // change, true and then false.
                    ObsaVexServer.SetDoc(simulator, SessionParameterNames.CURRENT_MASTER_ID, "other-pc 42");
                    client.Poll();
                    Assert.True(session.ongoingSessionExist());
                    ObsaVexServer.SetDoc(simulator, SessionParameterNames.DEBRIEF_INFO, true);
                    client.Poll();
                    Assert.False(session.ongoingSessionExist());
                    Assert.Equal(new[] { true, false }, states);

                    var xml = new StringWriter();
                    // The debrief status reaches the server as XmlSerializer output. The event
                    // hands over the same object the session keeps as LastDebriefingStatus.
                    new XmlSerializer(typeof(SimViewStatus)).Serialize(xml, new SimViewStatus());
                    ObsaVexServer.SetDoc(simulator, SessionParameterNames.DEBRIEFING_STATUS, xml.ToString());
                    client.Poll();
                    Assert.NotNull(reported);
                    Assert.Same(reported, session.LastDebriefingStatus);
                }
                finally
                {
                    SessionManager.SessionStateUpdated -= onState;
                    session.DebriefingStatusUpdated -= onStatus;
                }
            }
        }

        [Fact]
        public void IntubationFollowsTheAirwayParameters()
        {
            using (var client = Connect())
            {
                var airway = IntubationManager.get();
                // SetupParameters is called before the handler is added, so the manager follows
                // the airway documents.
                airway.SetupParameters();
                var seen = new List<Intubation>();
                EventHandler<IntubationEventArgs> onChange = (sender, e) => seen.Add(e.IntubationType);
                airway.intubationEventHandler += onChange;
                try
                {
                    ObsaVexServer.SetDoc(simulator, "Status.EndtidalCO2.ActiveEndotracheal", true);
                    client.Poll();
                    // Turning endotracheal off and LMA on before a single poll gives two more
                    // events in order, Extubated and then LMA, after the earlier Endotracheal.
                    ObsaVexServer.SetDoc(simulator, "Status.EndtidalCO2.ActiveEndotracheal", false);
                    ObsaVexServer.SetDoc(simulator, "Status.EndtidalCO2.ActiveLma", true);
                    client.Poll();
                    Assert.Equal(new List<Intubation> { Intubation.Endotracheal, Intubation.Extubated, Intubation.LMA }, seen);
                    Assert.Equal(Intubation.LMA, airway.getActiveTube());

                    // registerTube writes the tube type's enum value to ActiveAirwayTubeType on
                    // the server.
                    airway.registerTube(Intubation.Combitube);
                    Assert.Equal((int)Intubation.Combitube, ObsaVexServer.GetDocInt(simulator, "Status.EndtidalCO2.ActiveAirwayTubeType"));
                }
                finally
                {
                    airway.intubationEventHandler -= onChange;
                    // ActiveLma is reset so that later tests start with no tube.
                    ObsaVexServer.SetDoc(simulator, "Status.EndtidalCO2.ActiveLma", false);
                }
            }
        }

        [Fact]
        public void VentilationAndOxygenFollowTheMaskAndFlowParameters()
        {
            using (var client = Connect())
            {
                var oxygen = VentilationAndOxygenTherapyManager.get();
                oxygen.SetupParameters();
                var masks = new List<OxygenTherapyComposite>();
                var flows = new List<double>();
                EventHandler<VentilationAndOxygenTherapyEventArgs> onMask = (sender, e) => masks.Add(e.OxygenTherapyComposite);
                EventHandler<OxygenFlowEventArgs> onFlow = (sender, e) => flows.Add(e.Flow);
                oxygen.ventilationAndOxygenTherapyEventHandler += onMask;
                oxygen.oxygenFlowEventHandler += onFlow;
                try
                {
                    // The flow of 15 and the reservoir mask are set before one poll. The mask
                    // event carries that flow, and the flow event fires once.
                    ObsaVexServer.SetVariable(simulator, Languages.FastIntube_ActiveFlow(), 15.0);
                    ObsaVexServer.SetDoc(simulator, Languages.Saps3_MaskWithReservoir(), true);
                    client.Poll();
                    Assert.Equal(OxygenTherapy.Mask_w_reservoir, masks.Last().MaskType);
                    Assert.Equal(15.0, masks.Last().Flow);
                    Assert.Equal(new[] { 15.0 }, flows);

                    // Swapping the reservoir mask for the ventilator mask in one poll leaves the
                    // ventilator active. Its GUI string is the ventilator constant, and that
                    // string maps back to MaskVentilator.
                    ObsaVexServer.SetDoc(simulator, Languages.Saps3_MaskWithReservoir(), false);
                    ObsaVexServer.SetDoc(simulator, Languages.Saps3_MaskVentilator(), true);
                    client.Poll();
                    Assert.Equal(OxygenTherapy.MaskVentilator, oxygen.getActiveOxygenTherapyComposite().MaskType);
                    Assert.Equal(VentilationAndOxygenTherapyManager.ventilator, oxygen.getActiveOxygenTherapyComposite().getGUIString());
                    Assert.Equal(OxygenTherapy.MaskVentilator, oxygen.getOxygenTherapyFromString(VentilationAndOxygenTherapyManager.ventilator));
                }
                finally
                {
                    oxygen.ventilationAndOxygenTherapyEventHandler -= onMask;
                    oxygen.oxygenFlowEventHandler -= onFlow;
                    // The ventilator mask is switched off again for later tests.
                    ObsaVexServer.SetDoc(simulator, Languages.Saps3_MaskVentilator(), false);
                }
            }
        }

        [Fact]
        public void DrugManagerFollowsTheDrugParameters()
        {
            using (var client = Connect())
            {
                var drugs = DrugManager.get();
                drugs.SetupParameters();
                int infusions = 0;
                DrugManager.InfusionEventHandler onInfusion = (sender, e) => infusions++;
                drugs.InfusionEvent += onInfusion;
                try
                {
                    DrugList list = drugs.AllDrugs;
                    // AllDrugs is cached, so two reads give the same list.
                    Assert.Same(list, drugs.AllDrugs);
                    // Setting Infusion.Drug.administer to 1 raises InfusionEvent once.
                    ObsaVexServer.SetDoc(simulator, "Infusion.Drug.administer", 1);
                    client.Poll();
                    Assert.Equal(1, infusions);

                    // the drug library switched off drops the list: the next one is fetched anew
                    ObsaVexServer.SetDoc(simulator, "General.Enable drug library", false);
                    client.Poll();
                    Assert.NotSame(list, drugs.AllDrugs);
                }
                finally
                {
                    drugs.InfusionEvent -= onInfusion;
                    // The drug library is switched back on so later tests get a list.
                    ObsaVexServer.SetDoc(simulator, "General.Enable drug library", true);
                }
            }
        }

        [Fact]
        public void DrugManagerRecordsAnAdministrationFromTheServersDrugList()
        {
            using (var client = Connect())
            {
                var drugs = DrugManager.get();
                // clearDrugList drops the cached list, so AllDrugs fetches the server's list anew.
                drugs.clearDrugList();
                // the server's list (011's drug library): atropine as a bolus, intramuscular and by auto-injector,
                // the last two also at their maximum dose
                Drug atropine = drugs.AllDrugs.getDrugFromDrugName("Atropine");
                // Atropine has five concentrations, with index keys 5, 6, 6, 7, 7. The
                // intramuscular one has key 6.
                Assert.Equal(new[] { 5, 6, 6, 7, 7 }, atropine.getConcentrations().Cast<Concentration>().Select(c => c.getIndexKey()));
                Concentration intramuscular = atropine.getConcentrations().Cast<Concentration>().First(c => c.getRoute() == NetCommonLib.AdminType.IM);

                // The call sends index key 6, dose 0.5 and 20 as the temperature. The service
                // records it as its last administration.
                drugs.registerDrugAdm(intramuscular.getIndexKey(), 0.5, false, false, 20, 0, false);
                var given = simulator.Service.Administrations.Last();
                Assert.Equal(6, given.indexKey);
                Assert.Equal(0.5, given.adminDose);
                Assert.Equal(20, given.temperature);
            }
        }

        [Fact]
        public void ADrugAliasListIsReadBackAsItWasWritten()
        {
            // Writing and reading back keeps the alias, and GetAliases finds it by a name that
            // differs only in case.
            var aliases = new DrugAliasList();
            aliases.Add("epinephrine", "adrenaline");
            var file = new StringWriter();
            aliases.Write(file);

            var again = new DrugAliasList();
            again.Read(new StringReader(file.ToString()));
            Assert.Equal(new[] { "adrenaline" }, again.GetAliases("Epinephrine"));
        }

        [Fact]
        public void AProfileIsSelectedOnTheServer()
        {
            using (var client = Connect())
            {
                var profiles = ProfileManager.get();
                // Two profile files are written into the local profile folder.
                string folder = FolderManager.Get().GetLocalProfileDirectory();
                File.WriteAllText(Path.Combine(folder, "Adult.so2profile"), "adult");
                File.WriteAllText(Path.Combine(folder, "Child.so2profile"), "child");
                Assert.True(profiles.FileExists("Adult.so2profile") || profiles.RunningProfilePath != folder);

                // Selecting a profile writes its file name to the server document named by
                // fa.fk.cG(), puts the file in the server's session directory and sets the running
                // profile with its local path.
                profiles.SelectProfileOnServer("Adult.so2profile");
                Assert.Equal("Adult.so2profile", ObsaVexServer.GetDocString(simulator, fa.fk.cG()));
                Assert.NotNull(ServerFile(Path.Combine(FolderManager.SESSION_DIRECTORY, "Adult.so2profile")));
                Assert.Equal(Path.Combine(folder, "Adult.so2profile"), profiles.RunningProfileWithPath);
                client.Poll();

                // setting the running profile selects the new one, not the one it replaces
                profiles.RunningProfileWithPath = Path.Combine(folder, "Child.so2profile");
                Assert.Equal("Child.so2profile", ObsaVexServer.GetDocString(simulator, fa.fk.cG()));
                Assert.Equal("Child.so2profile", profiles.RunningProfile);
            }
        }

        [Fact]
        public void FoldersLieUnderTheGivenFolder()
        {
            using (var client = Connect())
            {
                FolderManager folders = FolderManager.Get();
                Assert.NotNull(folders);
                // The session folder is Client, then the computer name, then the name given to
                // FolderManager.Init, then the session directory, all under the home set through
                // XDG_CONFIG_HOME. It exists by the time it is asked for.
                string expected = Path.Combine(Home, "Client", HostNameInfo.GetActualComputerName(), "Client_Test", FolderManager.SESSION_DIRECTORY);
                Assert.Equal(expected, folders.GetCurrentSessionFolder());
                Assert.True(Directory.Exists(expected));
                // A local file path becomes the session directory plus its file name on the
                // server.
                Assert.Equal(Path.Combine(FolderManager.SESSION_DIRECTORY, "Cardiac.bal"), folders.MakeRelativeServerPath(Path.Combine(Home, "Cardiac.bal")));

                string cases = Path.Combine(Home, "Cases");
                Directory.CreateDirectory(Path.Combine(cases, "Obstetrics"));
                File.WriteAllText(Path.Combine(cases, "Sepsis.pch"), "");
                File.WriteAllText(Path.Combine(cases, "Setup.so2setup"), "");
                File.WriteAllText(Path.Combine(cases, "notes.txt"), "");
                File.WriteAllText(Path.Combine(cases, "Obstetrics", "Delivery.pch"), "");
                // GetCases lists .pch and .so2setup files by name without extension, including
                // those in subfolders, and leaves other files out.
                Assert.Equal(new[] { "Delivery", "Sepsis", "Setup" }, folders.GetCases(cases).Select(e => e.niceName).OrderBy(n => n));
                // With true as the third argument, a subfolder appears as an entry whose next
                // holds its cases.
                DirectoryEntry folder = folders.GetCases(cases, null, true).Single(e => e.isFolder);
                Assert.Equal("Delivery", folder.next.Single().niceName);
            }
        }
    }
}
