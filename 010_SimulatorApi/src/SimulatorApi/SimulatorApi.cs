namespace SimulatorApi
{
    public static class SimulatorApi
    {
        /// <summary>Application use only. Not part of the public API.</summary>
        internal static void Reset()
        {
            // The fresh instance holds no parameters until Initialize is called. Listeners on the
            // old instance stay attached to the old parameter objects.
            Parameters = new SimulatorParameters();
        }

        /// <summary>Use this property to access the parameters in the simulator software.</summary>
        public static ISimulatorParameters Parameters { get; internal set; } = new SimulatorParameters();
    }
}
