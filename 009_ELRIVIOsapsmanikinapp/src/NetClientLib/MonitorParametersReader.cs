using System.Linq;
using NetParamLibCS;

namespace NetClientLib
{
    /// <summary>
    /// The monitor parameters handed to the monitor components (patient monitor, parameter prediction) once a scenario
    /// is unpacked: one for each parameter this client holds of the simulator.
    /// </summary>
    public static class MonitorParametersReader
    {
        public static MonitorParameter[] getMonitorParameters()
        {
            return ParameterManager.sGet().GetAvailableParameters().Distinct().Select(name => new MonitorParameter { Name = name }).ToArray();
        }
    }
}
