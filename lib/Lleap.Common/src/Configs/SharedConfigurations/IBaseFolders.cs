using Lleap.Common.ConfigsStore.Core;

namespace Lleap.Common.Configs.SharedConfigurations
{
    /// <summary>
    /// The folders the applications keep their logs and data in.
    /// </summary>
    public interface IBaseFolders
    {
        [Option(Alias = "BaseFolders.LogFolder", DefaultValue = "Logs")]
        string LogFolder { get; set; }

        [Option(Alias = "BaseFolders.DataFolder", DefaultValue = "Data")]
        string DataFolder { get; set; }
    }
}
