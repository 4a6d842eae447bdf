namespace SimulatorApi.Model
{
    /// <summary>A simulator as it is found (named in the settings or announced on the network) and connected to.</summary>
    public class SimulatorInfo
    {
        /// <summary>The port of the simulator's RPC service; a polling client derives the HTTP port from the address.</summary>
        public const int RpcPort = 15021;

        /// <summary>
        /// Display name only; RpcAddress is built from Address alone.
        /// </summary>
        public string Name { get; set; }

        /// <summary>Host name or IP address.</summary>
        public string Address { get; set; }

        /// <summary>The simulator's software version, when it announces it.</summary>
        public string ApplicationVersion { get; set; }

        /// <summary>The version of the simulator's protocol, when it announces it.</summary>
        public string ProtocolVersion { get; set; }

        /// <summary>True for a SimPad with a link box (whose protocol version is what the events report).</summary>
        public bool IsSimPadLinkBox { get; set; }

        public string RpcAddress
        {
            get { return "net.tcp://" + Address + ":" + RpcPort + "/SapsManikinService"; }
        }
    }
}
