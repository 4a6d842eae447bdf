/*
 * Plain data holders for simulator discovery: the details of one found simulator, and a static
 * record of the last connection.
 */
using System.Collections.Generic;

namespace ElteNoPublic.SimulatorDiscovery
{
    /// <summary>The simulator this application connected to last, and how.</summary>
    public static class Simulator
    {
        public static SimulatorConnectionResult ConnectionResult { get; set; }
    }

    public class SimulatorConnectionResult
    {
        public SimulatorInfo Simulator { get; set; }

        public long ConnectionTimeMs { get; set; }
    }

    public class SimulatorInfo
    {
        public string Name { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// Starts empty rather than null, so it can be enumerated without a check.
        /// </summary>
        public List<string> Addresses { get; set; } = new List<string>();
        public string ApplicationVersion { get; set; }
        public string ProtocolVersion { get; set; }
        public bool IsSimPadLinkBox { get; set; }
    }
}
