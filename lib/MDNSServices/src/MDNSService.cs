/*
 * Keeps a live table of the network's instances of the browsed service types, filled in by
 * multicast DNS answers. Once the service starts, each network interface it discovers triggers a
 * PTR query per type, and every answer goes through OnAnswer, which records new instances, fills
 * in their TXT properties, host and port, and stores the addresses of their hosts. When a message
 * lacks an instance's SRV or TXT record or a host's address, OnAnswer queries for it, and the
 * reply comes back through OnAnswer. The instances dictionary, which also serves as the lock, and
 * the hosts dictionary are shared between the receiving thread and ServiceList readers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Makaretu.Dns;

namespace MDNSServices
{
    /// <summary>
    /// IMDNSService over Makaretu.Dns.Multicast: asks for the instances of each service type (PTR),
    /// then for each instance's host and port (SRV), its properties (TXT) and the host's addresses (A/AAAA).
    /// </summary>
    internal class MDNSService : IMDNSService, IDisposable
    {
        private readonly List<string> serviceTypes;
        private readonly MulticastService mdns;
        private readonly ServiceDiscovery discovery;
        /// <summary>
        /// Instances by the lower-cased text of their instance name (see Key); entries are added
        /// and filled in but never removed.
        /// </summary>
        private readonly Dictionary<string, MDNSServiceItem> instances = new Dictionary<string, MDNSServiceItem>();
        /// <summary>
        /// Addresses by lower-cased host name, shared by all instances whose SRV target is that
        /// host; lists only grow, without duplicates.
        /// </summary>
        private readonly Dictionary<string, List<IPAddress>> hosts = new Dictionary<string, List<IPAddress>>();

        public MDNSService(List<string> serviceTypes)
        {
            this.serviceTypes = serviceTypes;
            mdns = new MulticastService();
            discovery = new ServiceDiscovery(mdns);
            // Asks again for every type on each interface found, so services reachable through an
            // interface that comes up later are found too.
            mdns.NetworkInterfaceDiscovered += (sender, e) =>
            {
                foreach (string type in serviceTypes)
                    discovery.QueryServiceInstances(type);
            };
            // Both handlers are attached before Start, which begins the listening that raises
            // these events.
            mdns.AnswerReceived += OnAnswer;
            mdns.Start();
        }

        public Dictionary<string, MDNSServiceItem> ServiceList
        {
            get
            {
                lock (instances)
                {
                    // Builds copies under the lock, so a caller can keep or change the result
                    // while answers keep arriving; an instance without a host or known addresses
                    // gets an empty Addresses list, and each address carries the instance's port.
                    return instances.Values.ToDictionary(i => i.Name, i => new MDNSServiceItem
                    {
                        Name = i.Name,
                        Host = i.Host,
                        Port = i.Port,
                        Properties = new Dictionary<string, string>(i.Properties),
                        Addresses = (i.Host != null && hosts.TryGetValue(Key(i.Host), out var addresses) ? addresses : new List<IPAddress>())
                            .Select(a => new MDNSServiceItemLocation { IPAddress = a, Port = i.Port }).ToList()
                    });
                }
            }
        }

        private static string Key(DomainName name)
        {
            // DNS names compare without regard to case, so every dictionary key and name
            // comparison goes through this lower-cased text.
            return name.ToString().ToLowerInvariant();
        }

        private bool IsBrowsed(DomainName name)
        {
            // Matches the type's own domain or any name under it; for "_ctgserver._tcp" that is
            // "_ctgserver._tcp.local".
            return serviceTypes.Any(t => name.IsSubdomainOf(new DomainName(t + ".local")) || Key(name) == Key(new DomainName(t + ".local")));
        }

        internal void OnAnswer(object sender, MessageEventArgs e)
        {
            // Answers and additional records are handled alike, since a responder may put the SRV,
            // TXT and address records beside the PTR.
            var records = e.Message.Answers.Concat(e.Message.AdditionalRecords).ToList();
            var queries = new List<Tuple<DomainName, DnsType>>();

            lock (instances)
            {
                // PTR records come first so that instances they add can take the TXT and SRV
                // records of the same message below.
                foreach (PTRRecord ptr in records.OfType<PTRRecord>().Where(p => IsBrowsed(p.Name)))
                {
                    // Only a new instance leads to queries; a repeated PTR for a known instance
                    // changes nothing.
                    if (!instances.ContainsKey(Key(ptr.DomainName)))
                    {
                        instances[Key(ptr.DomainName)] = new MDNSServiceItem { Name = ptr.DomainName.ToString() };
                        // Asks for the SRV or TXT record only when this message does not already
                        // carry it.
                        if (!records.OfType<SRVRecord>().Any(s => Key(s.Name) == Key(ptr.DomainName)))
                            queries.Add(Tuple.Create(ptr.DomainName, DnsType.SRV));
                        if (!records.OfType<TXTRecord>().Any(t => Key(t.Name) == Key(ptr.DomainName)))
                            queries.Add(Tuple.Create(ptr.DomainName, DnsType.TXT));
                    }
                }
                foreach (TXTRecord txt in records.OfType<TXTRecord>())
                {
                    if (instances.TryGetValue(Key(txt.Name), out MDNSServiceItem item))
                        foreach (string[] property in txt.Strings.Select(s => s.Split(new[] { '=' }, 2)))
                            item.Properties[property[0]] = property.Length > 1 ? property[1] : "";
                }
                // SRV records are handled before addresses so that the host they set lets the
                // address records of the same message be kept.
                foreach (SRVRecord srv in records.OfType<SRVRecord>())
                {
                    if (instances.TryGetValue(Key(srv.Name), out MDNSServiceItem item))
                    {
                        item.Host = srv.Target.ToString();
                        item.Port = srv.Port;
                        // Sends an A query only when the host has no stored addresses and this
                        // message carries none for it.
                        if (!hosts.ContainsKey(Key(srv.Target)) && !records.OfType<AddressRecord>().Any(a => Key(a.Name) == Key(srv.Target)))
                            queries.Add(Tuple.Create(srv.Target, DnsType.A));
                    }
                }
                foreach (AddressRecord address in records.OfType<AddressRecord>())
                {
                    // Keeps addresses only for hosts that some instance points to.
                    if (!instances.Values.Any(i => i.Host != null && Key(i.Host) == Key(address.Name)))
                        continue;
                    if (!hosts.TryGetValue(Key(address.Name), out List<IPAddress> addresses))
                        hosts[Key(address.Name)] = addresses = new List<IPAddress>();
                    if (!addresses.Contains(address.Address))
                        addresses.Add(address.Address);
                }
            }

            // Queries go out after the lock is released, so the lock is not held while sending.
            foreach (var query in queries)
                mdns.SendQuery(query.Item1, DnsClass.IN, query.Item2);
        }

        public void Dispose()
        {
            // The discovery is disposed before the multicast service it uses is stopped.
            discovery.Dispose();
            mdns.Stop();
        }
    }
}
