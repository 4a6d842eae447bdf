namespace Program.Tests.SimulatorServer
{
    using System;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Runs the simulator stand-in program in this process on 127.0.0.1 for the tests of its collection, and stops
    /// it at the end. Running it also makes it the entry assembly, which the parameter lists are named after.
    /// </summary>
    public sealed class SimulatorFixture : IDisposable
    {
        /// <summary>
        /// Tests compare connection results with this address.
        /// </summary>
        public const string Address = "127.0.0.1";

        /// <summary>The simulator's RPC address as clients are given it; polling clients derive port 15020 from it.</summary>
        public const string RpcAddress = "net.tcp://" + Address + ":15021/SapsManikinService";

        private readonly Thread mThread;

        public SimulatorFixture()
        {
            var program = typeof(global::SimulatorServer.Program).Assembly.Location;
            // ExecuteAssembly blocks until the program ends, so it runs on a thread of its own. As
            // a background thread, it cannot keep the test process alive.
            mThread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(program, new[] { Address })) { IsBackground = true };
            mThread.Start();
            // If the program is not ready, every test of the collection fails here, once, instead
            // of each one timing out.
            if (!global::SimulatorServer.Program.WaitUntilReady(TimeSpan.FromSeconds(60)))
            {
                throw new InvalidOperationException("The simulator stand-in did not start on " + Address);
            }
            // Runs after the program is up, so its assemblies are loaded and get read here and not
            // during a test.
            WarmUpWcfConfiguration();
        }

        /// <summary>
        /// Mono's WCF finds the contract of a configured endpoint by reading the types of every loaded assembly
        /// once; an assembly with WPF types (which Mono lacks) fails that reading once, and fails the client's
        /// connection with it. Making a channel factory until one is made leaves no such failure to the tests.
        /// </summary>
        private static void WarmUpWcfConfiguration()
        {
            // Gives up silently after 50 attempts, and the tests then meet the failure themselves.
            for (int attempt = 0; attempt < 50; attempt++)
            {
                try
                {
                    // The endpoint name has to match the configured endpoint.
                    new System.ServiceModel.ChannelFactory<global::NetRpcLib.Wcf.ISapsManikinServiceBase>("SapsManikinService_HTTP").Close();
                    return;
                }
                catch (Exception)
                {
                    // an assembly with WPF types was met (and is skipped from now on)
                }
            }
        }

        public global::SimulatorServer.SimulatorService Service => global::SimulatorServer.Program.Host.Service;

        public void Dispose()
        {
            global::SimulatorServer.Program.Stop();
            // Waits at most 30 s. A thread still running after that ends with the process.
            mThread.Join(TimeSpan.FromSeconds(30));
        }
    }

    /// <summary>The tests that use the stand-in or the client libraries' singletons run one after another.</summary>
    [CollectionDefinition(Name)]
    public class SimulatorCollection : ICollectionFixture<SimulatorFixture>
    {
        /// <summary>
        /// Every [Collection] attribute in these tests must name exactly this string.
        /// </summary>
        public const string Name = "Simulator";
    }
}
