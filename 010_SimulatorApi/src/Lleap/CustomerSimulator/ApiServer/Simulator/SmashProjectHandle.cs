namespace Lleap.CustomerSimulator.ApiServer.Simulator
{
    /// <summary>A SMASH firmware project of the simulator, by name (the firmware-override menu lists them).</summary>
    public class SmashProjectHandle
    {
        /// <summary>
        /// The project's name is the only identity this handle carries.
        /// </summary>
        public string Name { get; set; }
    }
}
