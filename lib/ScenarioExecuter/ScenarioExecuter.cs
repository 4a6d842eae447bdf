namespace ScenarioExecuter
{
    /// <summary>The simulator's scenario runner, as far as its clients see it: its mode, the "executerRunningMode" parameter.</summary>
    public class ScenarioExecuter
    {
        public enum RunningMode
        {
            Disabled = 0,
            Enabled = 1
        }
    }
}
