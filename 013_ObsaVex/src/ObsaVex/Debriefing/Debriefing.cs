using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using MDNSServices;
using NetDataLib;

namespace ObsaVex.Debriefing
{
    public enum DebriefingType
    {
        /// <summary>The session viewer on this PC.</summary>
        Local,
        /// <summary>A debriefing server on the network (SimView).</summary>
        Server
    }

    /// <summary>A debriefing system the sessions can be sent to.</summary>
    public class Debriefing
    {
        public string Name { get; set; }
        public string Hostname { get; set; }
        /// <summary>Its address when it was entered by hand; empty when it is found by its host name.</summary>
        public string Address { get; set; }
        public bool IsEnabled { get; set; }
        public bool CanConnect { get; set; }
        /// <summary>Chosen by the user rather than found on the network.</summary>
        public bool IsManual { get; set; }
        public DebriefingType Type { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>How a selection ends: back to what was selected before, or with the one chosen.</summary>
    public enum StopMethod
    {
        GoToPrevious,
        Select
    }

    /// <summary>A debriefing server announced on the network.</summary>
    public class SimViewServer
    {
        public string Hostname { get; set; }
        public List<IPAddress> IpList { get; set; }
    }

    /// <summary>
    /// Looks up the debriefing servers (SimView) announced on this machine's network by multicast DNS: the instances
    /// of the service type of the app setting "SimViewServiceType" (by default "_simview._tcp"), while it runs.
    /// </summary>
    public class SelectDebriefingViewModel
    {
        /// <summary>
        /// Null before Start, after Stop, and when Start failed; SimViewServers is then empty.
        /// </summary>
        private IMDNSService mService;

        /// <param name="hub">the event hub of the application (nothing here is reported to it)</param>
        public SelectDebriefingViewModel(LleapEventHubHandlerService hub)
        {
        }

        public static string ServiceType
        {
            get { return ConfigurationManager.AppSettings["SimViewServiceType"] ?? "_simview._tcp"; }
        }

        public void Start()
        {
            try
            {
                // Calling Start again keeps the running lookup. A failure is logged and leaves
                // mService null.
                mService = mService ?? MDNSServiceFactory.CreateService(new List<string> { ServiceType });
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to look up the debriefing servers");
            }
        }

        public List<SimViewServer> SimViewServers
        {
            get
            {
                // Read once into a local, so a Stop that nulls the field during the query does not
                // break it.
                var service = mService;
                // One entry per announced instance, with all of its addresses.
                return service == null ? new List<SimViewServer>() : service.ServiceList.Values
                    .Select(item => new SimViewServer { Hostname = item.Host, IpList = item.Addresses.Select(a => a.IPAddress).ToList() })
                    .ToList();
            }
        }

        public bool HasSimViewServers
        {
            // Builds the full server list on each read.
            get { return SimViewServers.Count > 0; }
        }

        /// <summary>Stops looking up the servers.</summary>
        public void Stop(StopMethod method)
        {
            (mService as IDisposable)?.Dispose();
            // Cleared so that a later Start creates a new lookup.
            mService = null;
        }
    }
}
