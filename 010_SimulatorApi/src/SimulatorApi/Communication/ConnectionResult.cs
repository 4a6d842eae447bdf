using SimulatorApi.Model;

namespace SimulatorApi.Communication
{
    /// <summary>A connection made to a simulator: which one, and how long connecting took.</summary>
    public class ConnectionResult
    {
        public SimulatorInfo Simulator { get; set; }

        /// <summary>
        /// Milliseconds from just before startClient until it returned success.
        /// </summary>
        public long ConnectionTimeMs { get; set; }
    }
}
