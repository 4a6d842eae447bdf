using System.Collections.Generic;

namespace MDNSServices
{
    public static class MDNSServiceFactory
    {
        /// <summary>
        /// Starts browsing for the service types (such as "_ctgserver._tcp"); the results fill in as answers come.
        /// </summary>
        public static IMDNSService CreateService(List<string> serviceTypes)
        {
            return new MDNSService(serviceTypes);
        }
    }
}
