/*
 * Runs ElteNo controls against the shared simulator fixture. heartRhythmController writes ECG
 * responses, which a SimulatorClient reads back as doc parameters after Poll. NetClientManager
 * serves a registered component's parameters by component name. Values are set up on the server
 * with ObsaVexServer.SetDoc. Creating WinForms controls installs a Windows Forms synchronization
 * context, so each test puts back the one it had beforehand.
 */
namespace Program.Tests.ElteNo
{
    using System.Threading;
    using global::ElteNo;
    using global::NetClientLib;
    using global::NetParamLibCS;
    using Program.Tests.ObsaVex;
    using Program.Tests.SimulatorServer;
    using Xunit;
    using static Zalrevel.ScenarioFileLib.Enumerations;

    [Collection(SimulatorCollection.Name)]
    public class ElteNoControlsTests
    {
        /// <summary>
        /// The xUnit collection supplies the fixture, which is shared with the other tests in that
        /// collection.
        /// </summary>
        private readonly SimulatorFixture mFixture;

        public ElteNoControlsTests(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
        }

        /// <summary>
        /// The cast assumes an int doc parameter and throws if the parameter has another type.
        /// </summary>
        private static int ClientValue(string name)
        {
            return ((ParameterDocValue<int>)ParameterManager.sGet().GetParameter(name, ParameterType.Doc)).paramValue;
        }

        [Fact]
        public void HeartRhythmControlsWriteTheEcgResponses()
        {
            string rhythm = AllResponsesEnumToString(AllResponsesEnum.ZalrevelResponseEcgBasicRhythm);
            string rate = AllResponsesEnumToString(AllResponsesEnum.ZalrevelResponseEcgHeartRate_bpm);
            string extrasystole = AllResponsesEnumToString(AllResponsesEnum.ZalrevelResponseEcgExtrasystole);
            string frequency = AllResponsesEnumToString(AllResponsesEnum.ZalrevelResponseEcgExtrasystoleFrequency);
            // These starting values differ from what the controller writes, so each assertion
            // shows a real change.
            ObsaVexServer.SetDoc(mFixture, rhythm, 0);
            ObsaVexServer.SetDoc(mFixture, rate, 80);
            ObsaVexServer.SetDoc(mFixture, extrasystole, 1);
            ObsaVexServer.SetDoc(mFixture, frequency, 20);
            var context = SynchronizationContext.Current;
            // a list of its own: the stand-in keeps a list's parameters for the next client, in the order they came
            global::ElteNoWPF.ServerParameter.ListName = "CL_Cardiac";
            using (var client = new SimulatorClient(mFixture))
            using (var controller = new heartRhythmController())
            {
                // Puts back the context that creating the client and the controller replaced.
                SynchronizationContext.SetSynchronizationContext(context);
                controller.SetupParameters();

                controller.SetRhythm(BasicRhythmEnum.VF);
                // 450 is above the maximum, and the client then sees
                // heartRhythmController.MaxHeartRate.
                controller.SetHeartRate(450);
                // With no extrasystole, the frequency of 30 is not kept and 0 is written.
                controller.SetExtrasystole(ExtraSystoleEnum.NONE, 30);
                // Poll brings the server's updates into the client's parameters before they are
                // read.
                client.Poll();

                Assert.Equal((int)BasicRhythmEnum.VF, ClientValue(rhythm));
                Assert.Equal(heartRhythmController.MaxHeartRate, ClientValue(rate));
                Assert.Equal((int)ExtraSystoleEnum.NONE, ClientValue(extrasystole));
                Assert.Equal(0, ClientValue(frequency));

                // the ECG buttons ask the patient monitor pane, which subscribes through ObsaVex's messenger
                var asked = new System.Collections.Generic.List<heartRhythmController.EventEnum>();
                // The delegate is kept in a local, and GC.KeepAlive at the end keeps it from being
                // collected before the buttons are clicked.
                System.Action<heartRhythmController.EventEnum> monitor = asked.Add;
                global::ObsaVex.Messenger.Subscribe(monitor);
                // The first child control holds the buttons. Children that are not buttons are
                // skipped by the as cast.
                var table = controller.Controls[0];
                foreach (System.Windows.Forms.Control button in table.Controls)
                {
                    (button as System.Windows.Forms.Button)?.PerformClick();
                }
                Assert.Contains(heartRhythmController.EventEnum.SelectECG12, asked);
                Assert.Contains(heartRhythmController.EventEnum.SelectIECG, asked);
                System.GC.KeepAlive(monitor);
            }
            // Switches back to the default list for the tests that follow.
            global::ElteNoWPF.ServerParameter.ListName = "CL";
        }

        [Fact]
        public void ParametersOfAComponentAreServedThroughIt()
        {
            var context = SynchronizationContext.Current;
            // The control's Name is the key the manager uses for the component.
            using (var control = new GenericUserControl { Name = "TestComponent" })
            {
                SynchronizationContext.SetSynchronizationContext(context);
                var manager = NetClientManager.sGet();
                manager.AddComponent(control.Name, control);
                // Registers componentState in ComponentList as a string doc parameter.
                var state = (ParameterDocValue<string>)ParameterManager.sGet().AddParameterListParameter("ComponentList", "", "componentState", ParameterType.Doc, VariantType.String);
                state.paramValue = "ready";
                // The base Parameter's paramValue gives the form that setParameterValue takes. The
                // value is then changed to busy, so writing ready back can be seen.
                string ready = ((Parameter)state).paramValue;
                state.paramValue = "busy";

                // Zero is the manager's success code.
                Assert.Equal(0, manager.addSubscription(control.Name, "ComponentList", null));
                Assert.Equal(0, manager.setParameterValue(control.Name, "componentState", (int)ParameterType.Doc, ready));
                Assert.Equal("ready", state.paramValue);
                Assert.Equal(ready, manager.getParameterValue(control.Name, "componentState", (int)ParameterType.Doc));
                // An unknown component name gives null instead of throwing.
                Assert.Null(manager.getParameterValue("NoSuchComponent", "componentState", (int)ParameterType.Doc));
                manager.RemoveComponent(control.Name);
            }
        }
    }
}
