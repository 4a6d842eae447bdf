namespace Program.Tests.SimulatorService
{
    using System.Collections.Generic;
    using global::NetParamLibCS;
    using Program.Tests.SimulatorServer;
    using global::SimulatorApi;
    using global::SimulatorService;
    using Xunit;
    using static Zalrevel.ScenarioFileLib.Enumerations;

    /// <summary>
    /// Joining the collection makes the tests run one after another, which matters here because the
    /// test initialises the shared parameter list and subscribes to a live simulator.
    /// </summary>
    [Collection(SimulatorCollection.Name)]
    public class EyeServiceTests
    {
        private readonly SimulatorFixture mFixture;

        public EyeServiceTests(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
        }

        [Fact]
        public void EyeCommandsWriteTheirParametersAndChangesRaiseTheEvents()
        {
            using (var client = new SimulatorClient(mFixture))
            {
                // The parameter list is shared, so it is initialised before any ReadInt below; the
                // eye service is initialised after it.
                var parameters = SimulatorApi.Parameters;
                parameters.Initialize();
                var eyes = new EyeService();
                eyes.Initialize();
                // Each event is recorded as one string, so a single list comparison checks the
                // order of the events and their arguments together.
                var events = new List<string>();
                eyes.Blinked += signal => events.Add("Blinked " + signal);
                eyes.LidStatusChanged += status => events.Add("Lid " + status);
                eyes.PupilSizeChanged += (eye, size) => events.Add("Pupil " + eye + " " + size);
                eyes.PupilsLinked += () => events.Add("Linked");
                eyes.PupilsUnlinked += () => events.Add("Unlinked");
                eyes.LightSensivityChanged += sensitivity => events.Add("Light " + sensitivity);
                eyes.BlinkingFrequencyChanged += frequency => events.Add("Frequency " + frequency);

                eyes.Blink(EyeService.BlinkSignal.RIGHT);
                eyes.SetLidStatus(EyelidStatusEnum.CLOSED);
                eyes.SetLightSensitivity("SLOW");
                eyes.UnlinkPupils();
                eyes.SetPupilSize(EyeService.Eye.LEFT, EyeService.PupilSizeOverride.BIG);
                eyes.SetBlinkingFrequency(EyeService.BlinkingFrequency.FREQUENTLY);
                eyes.Reset();
                // Sending commands raises no event by itself; the events only appear once Poll
                // brings the changes back.
                Assert.Empty(events);
                client.Poll();

                // Seven calls give five events here, and they come in the order the polled changes
                // arrive, not the order of the calls; the frequency event reports NORMAL, not the
                // FREQUENTLY just set.
                Assert.Equal(new[] { "Blinked RIGHT", "Frequency NORMAL", "Lid CLOSED", "Light SLOW", "Unlinked" }, events);
                Assert.Equal(EyeService.BlinkSignal.RIGHT, eyes.LatestBlinkSignal);
                // The written values: BIG on the left pupil reads back as 6, FREQUENTLY as 3, and
                // Reset sets the reset command to 1.
                Assert.Equal(6, parameters.ReadInt(ParameterName.DocOverridePupilSizeLeft));
                Assert.Equal(3, parameters.ReadInt(ParameterName.OverrideBlinkingFrequenzy));
                Assert.Equal(1, parameters.ReadInt(ParameterName.SAPSResetEyesCommand));

                events.Clear();
                eyes.LinkPupils();
                eyes.SetLidStatus(EyelidStatusEnum.OPEN);
                eyes.SetBlinkingFrequency(EyeService.BlinkingFrequency.ONELEFT);
                // Writing 6 on the server is what BIG was written as above, so after the poll the
                // service reports "Pupil LEFT BIG"; the arguments before the value are passed
                // through to the server call as they stand.
                client.SetOnServer("currentPupilSizeLeftDoc", (int)ParameterType.Doc, true, 0, true, 0, 6);
                // 3 is the value FREQUENTLY was written as above, and the event below reports
                // FREQUENTLY.
                client.SetOnServer("blinkingFrequenzy", (int)ParameterType.Variable, 3);
                client.Poll();

                Assert.Equal(new[] { "Linked", "Lid OPEN", "Blinked LEFT", "Frequency NORMAL", "Pupil LEFT BIG", "Frequency FREQUENTLY" }, events);
                Assert.Equal("OPEN", eyes.EyelidStatus);

                eyes.SetPupilSize(EyeService.Eye.RIGHT, EyeService.PupilSizeOverride.SMALL);
                client.Poll();
                // With the pupils linked earlier in this test, setting only the right pupil to
                // SMALL also leaves the left override at 1.
                Assert.Equal(1, parameters.ReadInt(ParameterName.DocOverridePupilSizeRight));
                Assert.Equal(1, parameters.ReadInt(ParameterName.DocOverridePupilSizeLeft));

                // with no pupil response the pupils don't react, whatever their size
                var speeds = new List<string>();
                // The handler is added only now, so only the speeds from the next two polls are
                // recorded.
                eyes.PapillaeSpeedChanged += speed => speeds.Add(speed.ToString());
                client.SetOnServer("NoPupilResponseLeftEye", (int)ParameterType.Doc, true, 0, true, 0, true);
                client.Poll();
                client.SetOnServer("currentPupilSizeLeftDoc", (int)ParameterType.Doc, true, 0, true, 0, 4);
                client.Poll();
                // Both polled changes, turning the response off and then changing the size to 4,
                // report None.
                Assert.Equal(new[] { "None", "None" }, speeds);
                client.SetOnServer("NoPupilResponseLeftEye", (int)ParameterType.Doc, true, 0, true, 0, false);   // as the other tests find it
            }
        }
    }
}
