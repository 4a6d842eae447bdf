using System.Collections.Generic;
using System.Net;

namespace MDNSServices
{
    /// <summary>
    /// Browses the local network by multicast DNS for instances of some service types.
    /// </summary>
    public interface IMDNSService
    {
        /// <summary>
        /// The service instances found so far, by instance name.
        /// </summary>
        Dictionary<string, MDNSServiceItem> ServiceList { get; }
    }

    public class MDNSServiceItem
    {
        public string Name { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public List<MDNSServiceItemLocation> Addresses { get; set; } = new List<MDNSServiceItemLocation>();

        /// <summary>The instance's TXT record: its name=value strings, by name.</summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class MDNSServiceItemLocation
    {
        public IPAddress IPAddress { get; set; }

        public int Port { get; set; }
    }
}
