namespace ZalrevelSimulatorAPI
{
    /// <summary>
    /// What a plugin of the instructor application implements. The application finds the plugin assemblies whose
    /// types implement this interface, creates each such type and shows its Content in a pane titled DisplayName:
    /// Create once, then SetupParameters each time the simulator's parameters are set up, PrepareToClose at the end.
    /// </summary>
    public interface IPlugin
    {
        string DisplayName { get; }

        void Create();

        void SetupParameters();

        void PrepareToClose();

        /// <summary>The plugin's view: a WPF element.</summary>
        object Content { get; }
    }
}
