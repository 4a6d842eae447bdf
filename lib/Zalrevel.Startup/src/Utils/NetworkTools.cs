using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Zalrevel.Startup.Utils
{
    public static class NetworkTools
    {
        /// <summary>
        /// The address of a host (one of its addresses) that answers a ping first within the time; null when none
        /// answers. All are pinged at once.
        /// </summary>
        public static IPAddress PingToFindBestIP(int timeoutMs, IEnumerable<IPAddress> addresses)
        {
            var pings = addresses.Select(address => PingAsync(address, timeoutMs)).ToList();
            while (pings.Count > 0)
            {
                var first = Task.WhenAny(pings).Result;
                if (first.Result != null)
                {
                    return first.Result;
                }
                pings.Remove(first);
            }
            return null;
        }

        private static async Task<IPAddress> PingAsync(IPAddress address, int timeoutMs)
        {
            try
            {
                using (var ping = new Ping())
                {
                    var reply = await ping.SendPingAsync(address, timeoutMs).ConfigureAwait(false);
                    return reply.Status == IPStatus.Success ? address : null;
                }
            }
            catch (PingException)
            {
                return null;
            }
        }
    }
}
