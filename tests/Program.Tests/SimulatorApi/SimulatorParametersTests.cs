/*
 * Checks SimulatorParameters against the running simulator service through a polling client.
 * Before Initialize, the object knows no parameters, so reads and writes throw
 * UnknownParameterException. After Initialize, string, int and bool writes must come back through
 * reads once the client has polled. A subscribed change handler must fire once, and reading or
 * writing with the wrong type must throw NotImplementedException.
 */
namespace Program.Tests.SimulatorApi
{
    using System;
    using System.Collections.Generic;
    using Program.Tests.SimulatorServer;
    using global::SimulatorApi;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class SimulatorParametersTests
    {
        /// <summary>
        /// Supplied by xUnit from the shared SimulatorCollection fixture; classes in that
        /// collection use one simulator and do not run in parallel.
        /// </summary>
        private readonly SimulatorFixture mFixture;

        public SimulatorParametersTests(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
        }

        [Fact]
        public void ReadsWritesAndSubscribesTheEyeParametersByName()
        {
            using (var client = new SimulatorClient(mFixture))
            {
                // A new instance, as SimulatorApi.Reset makes one: the shared SimulatorApi.Parameters may be initialized already.
                var parameters = (ISimulatorParameters)Activator.CreateInstance(typeof(ISimulatorParameters).Assembly.GetType("SimulatorApi.SimulatorParameters"));
                var lidChanges = new List<string>();
                // Before Initialize, no parameter is known.
                Assert.False(parameters.Contains(ParameterName.EyelidStatus));
                Assert.Throws<UnknownParameterException>(() => parameters.ReadInt(ParameterName.LightInEyes));
                Assert.Throws<UnknownParameterException>(() => parameters.Write(ParameterName.EyelidStatus, "CLOSED"));
                // Subscribing before Initialize, with true as the last argument, must not throw,
                // unlike reads and writes.
                parameters.Subscribe(ParameterName.EyelidStatus, (sender, e) => { }, true);

                parameters.Initialize();
                // The handler reads the current value when it is called, so the list records what
                // the parameter held at that moment.
                parameters.Subscribe(ParameterName.EyelidStatus, (sender, e) => lidChanges.Add(parameters.ReadString(ParameterName.EyelidStatus)));
                parameters.Write(ParameterName.EyelidStatus, "HALF_OPEN");
                parameters.Write(ParameterName.OverrideBlinkingFrequenzy, 4);
                parameters.Write(ParameterName.SAPSBlinkEyeCommandLocal, 2);
                // The assertions below come after Poll, which processes the data buffered by the
                // client.
                client.Poll();

                Assert.Equal("HALF_OPEN", parameters.ReadString(ParameterName.EyelidStatus));
                // Exactly one change notification for the one eyelid write.
                Assert.Equal(new[] { "HALF_OPEN" }, lidChanges);
                Assert.Equal(4, parameters.ReadInt(ParameterName.OverrideBlinkingFrequenzy));
                // The int 2 written to this parameter reads back as true.
                Assert.True(parameters.ReadBool(ParameterName.SAPSBlinkEyeCommandLocal));
                Assert.False(parameters.ReadBool(ParameterName.NoPupilResponseLeftEye));
                // This parameter was never written here; the test expects the server's value "1".
                Assert.Equal("1", parameters.ReadString(ParameterName.OpenEyesLeft));
                // A type that does not match the parameter, for a write or a read, throws
                // NotImplementedException rather than converting.
                Assert.Throws<NotImplementedException>(() => parameters.Write(ParameterName.EyelidStatus, 2));
                Assert.Throws<NotImplementedException>(() => parameters.ReadBool(ParameterName.EyelidStatus));
            }
        }
    }
}
