namespace Program.Tests.SimulatorServer
{
    using System;
    using System.IO;
    using global::NetClientLib;
    using NetDataLib;
    using Xunit;

    /// <summary>The instructor's client connection to the stand-in, by polling, as the application starts it.</summary>
    public sealed class SimulatorClient : IDisposable
    {
        private readonly SimulatorFixture mFixture;

        /// <summary>
        /// The instructor's client connection, started the same way the application starts it.
        /// Every instance drives the one shared manager.
        /// </summary>
        public SimulatorClient(SimulatorFixture aFixture)
        {
            mFixture = aFixture;
            // A failed start fails the test already in the constructor.
            Assert.True(Manager.startClient(SimulatorFixture.RpcAddress, null, ClientType.Instructor, FormatterType.FORMATTER_XML, true, false, 1, ""));
        }

        public NetClientManager Manager => NetClientManager.sGet();

        /// <summary>Changes an int parameter on the server (the simulator's own change), to the next version.</summary>
        public void SetOnServer(string aName, int aType, params object[] aSerializedFields)
        {
            var stream = new MemoryStream();
            // Every value the server is given starts with an unsigned short 0, followed by the
            // fields in the order given.
            DataSerialization.PushUShortOntoStream(stream, 0);
            foreach (var field in aSerializedFields)
            {
                // ints and bools are pushed as such. Any other field is cast to string, so a field
                // of another type throws InvalidCastException.
                switch (field)
                {
                    case int i: DataSerialization.PushIntOntoStream(stream, i); break;
                    case bool b: DataSerialization.PushBoolOntoStream(stream, b); break;
                    default: DataSerialization.PushStringOntoStream(stream, (string)field); break;
                }
            }
            // The server takes the serialized bytes as Base64 text.
            mFixture.Service.SetParameterValue(aName, aType, Convert.ToBase64String(stream.ToArray()));
        }

        /// <summary>What the application's timer does: fetch the server's packets and hand them to the parameters.</summary>
        public void Poll()
        {
            // The timer handler's signature, so the sender is null and the arguments are empty.
            Manager.processBufferedData(null, EventArgs.Empty);
        }

        public void Dispose()
        {
            // Stops the shared client so the next test of the collection starts its own.
            Manager.stopClient();
        }
    }
}
