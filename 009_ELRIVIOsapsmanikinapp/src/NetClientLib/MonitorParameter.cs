namespace NetClientLib
{
    /// <summary>
    /// One parameter the patient monitor shows, as the instructor application hands the monitor components
    /// (patient monitor, parameter prediction) the scenario's monitor parameters after it is unpacked. The
    /// components' callers read none of its members.
    /// </summary>
    public class MonitorParameter
    {
    }
}
