using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading;
using ElteNoPublic.Tools;
using MDNSServices;

namespace ElteNoPublic.SimulatorDiscovery
{
    /// <summary>
    /// Looks up the simulators on this machine's network by multicast DNS (Bonjour): the instances of the
    /// simulator service type (app setting "SimulatorServiceType", by default "_simulator._tcp"), with the versions
    /// their TXT records name (ApplicationVersion, ProtocolVersion, IsSimPadLinkBox).
    /// </summary>
    public class Bonjour
    {
        private readonly Action<SimulatorInfo> simulatorFound;
        private IMDNSService service;

        /// <param name="simulatorFound">Told of each simulator that Browse finds; may be null.</param>
        public Bonjour(Action<SimulatorInfo> simulatorFound)
        {
            this.simulatorFound = simulatorFound;
        }

        public static string ServiceType
        {
            get { return ConfigurationManager.AppSettings["SimulatorServiceType"] ?? "_simulator._tcp"; }
        }

        /// <summary>Starts the multicast DNS service on this machine; false when it can't run here.</summary>
        /// <param name="owner">The window a caller shows its message over; not used to browse (typed object: a Window
        /// parameter stops the class from loading where WPF is missing, as on Mono).</param>
        public bool CheckBonjourService(object owner)
        {
            try
            {
                if (service == null)
                    service = MDNSServiceFactory.CreateService(new List<string> { ServiceType });
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e, "Bonjour service failed to start");
                return false;
            }
        }

        /// <summary>The simulators that answer within the given time.</summary>
        public List<SimulatorInfo> Browse(TimeSpan timeout)
        {
            if (!CheckBonjourService(null))
                return new List<SimulatorInfo>();
            Thread.Sleep(timeout);
            var simulators = service.ServiceList.Values.Select(item => new SimulatorInfo
            {
                Name = item.Name,
                Host = item.Host,
                Port = item.Port,
                Addresses = item.Addresses.Select(a => a.IPAddress.ToString()).ToList(),
                ApplicationVersion = item.Properties.TryGetValue("ApplicationVersion", out string application) ? application : null,
                ProtocolVersion = item.Properties.TryGetValue("ProtocolVersion", out string protocol) ? protocol : null,
                IsSimPadLinkBox = item.Properties.TryGetValue("IsSimPadLinkBox", out string linkBox) && bool.TryParse(linkBox, out bool isLinkBox) && isLinkBox
            }).ToList();
            foreach (var simulator in simulators)
                simulatorFound?.Invoke(simulator);
            return simulators;
        }
    }
}
