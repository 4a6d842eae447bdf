namespace NetClientLib
{
    /// <summary>
    /// One parameter the patient monitor shows, as the instructor application hands the monitor components
    /// (patient monitor, parameter prediction) the scenario's monitor parameters after it is unpacked. The components
    /// keep them as they are handed; each carries the parameter's name.
    /// </summary>
    public class MonitorParameter
    {
        public string Name { get; set; }
    }
}
