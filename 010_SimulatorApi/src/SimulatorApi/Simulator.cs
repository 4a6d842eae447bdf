using System.Diagnostics;
using NetClientLib;
using NetDataLib;
using SimulatorApi.Communication;
using SimulatorApi.Model;

namespace SimulatorApi
{
    /// <summary>
    /// The simulator this application is connected to. Connect opens the client connection of NetClientManager to it
    /// and records how that went (ConnectionResult), which the telemetry events report.
    /// </summary>
    public static class Simulator
    {
        /// <summary>The last connection that was made; null before the first.</summary>
        public static ConnectionResult ConnectionResult { get; private set; }

        /// <summary>
        /// Connects this client to the simulator (polling for its parameter updates). A reconnect keeps the mirrored
        /// parameters. False when the simulator can't be reached; ConnectionResult then stays as it was.
        /// </summary>
        public static bool Connect(SimulatorInfo simulator, ClientType clientType, bool reconnecting, int attempts)
        {
            // Started before startClient, so the measured time covers the whole call, with however
            // many attempts it makes.
            var watch = Stopwatch.StartNew();
            if (!NetClientManager.sGet().startClient(simulator.RpcAddress, null, clientType, FormatterType.FORMATTER_XML,
                    true, reconnecting, attempts, ""))
            {
                // The previous ConnectionResult is kept, so it still describes the last successful
                // connection.
                return false;
            }
            // Replaced only on success, with the time read after startClient has returned.
            ConnectionResult = new ConnectionResult { Simulator = simulator, ConnectionTimeMs = watch.ElapsedMilliseconds };
            return true;
        }
    }
}
