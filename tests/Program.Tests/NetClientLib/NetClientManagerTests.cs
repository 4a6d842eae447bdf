/*
 * Runs NetClientManager and ParameterMaker against the in-process simulator server from
 * SimulatorFixture. A parameter is defined on the service, subscribed to or mirrored, changed on
 * the server through SimulatorClient, and picked up only when the client polls. Local writes go to
 * the server through the manager and come back on the next poll, not at once. The parameter
 * singletons are shared across the collection.
 */
namespace Program.Tests.NetClientLib
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using global::NetClientLib;
    using global::NetParamLibCS;
    using Program.Tests.SimulatorServer;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class NetClientManagerTests
    {
        private readonly SimulatorFixture mFixture;

        /// <summary>
        /// xUnit injects the collection's shared fixture, so the service and its parameters outlive
        /// a single test.
        /// </summary>
        public NetClientManagerTests(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
        }

        [Fact]
        public void SubscribedParameterGetsTheServersChangeByPolling()
        {
            mFixture.Service.DefineParameter(ParameterType.Variable, VariantType.Integer, "HeartRate", "60");
            using (var client = new SimulatorClient(mFixture))
            {
                var manager = client.Manager;
                var list = ParameterManager.sGet().GetParameterList("Vitals");
                // 0 signals a successful subscription; the missing component below gives -3.
                Assert.Equal(0, manager.addSubscription("Server", "Vitals", list.DeserializeRawData));
                var definition = manager.addServerParameterToSubscription("Server", "Vitals", "HeartRate", (int)ParameterType.Variable, 0)[0];
                // manager.setParameterValue is the setter, so assigning paramValue sends the value
                // to the server instead of storing it locally.
                var heartRate = (ParameterVariableInteger)ParameterManager.sGet().AddParameterListParameter("Vitals", definition, manager.setParameterValue);
                var changes = new List<string>();
                heartRate.AddValueListener((sender, e) => changes.Add(e.PropertyName));

                client.SetOnServer("HeartRate", (int)ParameterType.Variable, 80);
                // The server change is not seen until the client polls.
                Assert.Equal(60, heartRate.paramValue);
                client.Poll();
                Assert.Equal(80, heartRate.paramValue);

                heartRate.paramValue = 95;
                // The write went to the server only, so the local value stays 80 until the next
                // poll brings back 95.
                Assert.Equal(80, heartRate.paramValue);
                client.Poll();
                Assert.Equal(95, heartRate.paramValue);
                // One "Value" notification per poll that changed the value.
                Assert.Equal(new[] { "Value", "Value" }, changes);
                Assert.True(manager.subscriptionExists("Vitals"));

                // a component that isn't there takes no subscription, so a later try starts afresh
                Assert.Equal(-3, manager.addSubscription("Monitor", "Alarms", list.DeserializeRawData));
                Assert.False(manager.subscriptionExists("Alarms"));
            }
        }

        [Fact]
        public void MirroredParameterFollowsTheServerIntoItsControl()
        {
            mFixture.Service.DefineParameter(ParameterType.Doc, VariantType.String, "PatientName", "Anne");
            var context = SynchronizationContext.Current;
            using (var client = new SimulatorClient(mFixture))
            using (var textBox = new TextBox { BindingContext = new BindingContext() })
            {
                // The first control puts a WinForms context on this thread, which Mono's WCF client can wait on
                // until the call times out.
                SynchronizationContext.SetSynchronizationContext(context);
                var maker = ParameterMaker.sGet();
                // Binding to the TextBox's Text puts the server's current value into the control
                // at creation.
                var name = (ParameterDocValue<string>)maker.createServerMirrorParameter("Patient", "PatientName", ParameterType.Doc, textBox, "Text");
                Assert.Equal("Anne", textBox.Text);

                // This overload also takes the parameter's flags and numbers before the new value
                // "Bert".
                client.SetOnServer("PatientName", (int)ParameterType.Doc, true, 0, true, 0, "Bert");
                client.Poll();

                Assert.Equal("Bert", name.paramValue);
                Assert.Equal("Bert", textBox.Text);
                // A second request for the same name returns the existing mirror, which
                // ParameterManager also holds.
                Assert.Same(name, maker.createServerMirrorParameter("Patient", "PatientName", ParameterType.Doc));
                Assert.Same(name, ParameterManager.sGet().GetParameter("PatientName", ParameterType.Doc));
                // A name the server does not define gives null rather than an empty parameter.
                Assert.Null(maker.createServerMirrorParameter("Patient", "NoSuchParameter", ParameterType.Doc));
            }
        }
    }
}
