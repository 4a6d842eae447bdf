// Stand-in for the simulator: the console program that runs SimulatorHost on the address it is given, with the
// parameters of a definitions file (by default parameters.txt beside the program), until Ctrl+C ends the process
// (or, run in-process by a test, until Stop). Like the simulator, it announces itself on the network by multicast DNS
// (Bonjour), as the instructor's discovery browses for it: an instance named after this host, of the service type
// "_simulator._tcp", at the address it serves, its versions in the TXT record (ApplicationVersion, ProtocolVersion,
// IsSimPadLinkBox; name=value arguments replace them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Makaretu.Dns;
using NetDataLib;

namespace SimulatorServer
{
    public static class Program
    {
        private static readonly ManualResetEvent sReady = new ManualResetEvent(false);
        private static readonly ManualResetEvent sStop = new ManualResetEvent(false);

        /// <summary>The running stand-in, null when none runs.</summary>
        public static SimulatorHost Host { get; private set; }

        /// <summary>The simulator's service type that the instructor's Bonjour discovery browses for by default.</summary>
        public const string ServiceType = "_simulator._tcp";

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SimulatorServer <address, e.g. 127.0.0.1> [parameter definitions file] [ApplicationVersion=8.6.0.0] [ProtocolVersion=8.6.0.0] [IsSimPadLinkBox=false]");
                return 1;
            }
            try
            {
                var versions = new Dictionary<string, string> { { "ApplicationVersion", "8.6.0.0" }, { "ProtocolVersion", "8.6.0.0" }, { "IsSimPadLinkBox", "false" } };
                foreach (var property in args.Skip(1).Where(a => a.Contains("=")).Select(a => a.Split(new[] { '=' }, 2)))
                {
                    versions[property[0]] = property[1];
                }
                var files = args.Skip(1).Where(a => !a.Contains("=")).ToList();
                using (var host = new SimulatorHost(args[0]))
                using (var mdns = new MulticastService())
                using (var announcement = new ServiceDiscovery(mdns))
                {
                    var definitions = files.Count > 0 ? files[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.txt");
                    if (File.Exists(definitions))
                    {
                        host.Service.LoadDefinitions(definitions);
                    }
                    host.Open();
                    var profile = new ServiceProfile(HostNameInfo.GetBonjourAndAliveDataName(), ServiceType, SimulatorHost.RpcPort, Dns.GetHostAddresses(args[0]));
                    foreach (var version in versions)
                    {
                        profile.AddProperty(version.Key, version.Value);
                    }
                    announcement.Advertise(profile);
                    mdns.Start();
                    Host = host;
                    Console.WriteLine("Simulator stand-in on " + args[0] + " (RPC port " + SimulatorHost.RpcPort + ", files port " + SimulatorHost.FilePort + "), announced as "
                        + profile.FullyQualifiedName + " (" + string.Join(", ", versions.Select(v => v.Key + "=" + v.Value)) + "); Ctrl+C stops it.");
                    sReady.Set();
                    sStop.WaitOne();
                    Host = null;
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SimulatorServer: " + e.Message);
                return 2;
            }
            finally
            {
                sReady.Set();
            }
        }

        /// <summary>Waits until Main has opened the stand-in or given up; true when it runs.</summary>
        public static bool WaitUntilReady(TimeSpan aTimeout)
        {
            return sReady.WaitOne(aTimeout) && Host != null;
        }

        public static void Stop()
        {
            sStop.Set();
        }
    }
}
