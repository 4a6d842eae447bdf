using Lleap.Common.ConfigsStore.Core;

namespace Lleap.Common.Configs.SharedConfigurations
{
    public interface ITimeouts
    {
        /// <summary>
        /// The time a web request may take before it is given up.
        /// </summary>
        [Option(Alias = "Timeouts.WebRequestTimeoutMs", DefaultValue = 3000)]
        int WebRequestTimeoutMs { get; set; }
    }
}
