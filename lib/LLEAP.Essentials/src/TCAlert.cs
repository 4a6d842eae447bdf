namespace LLEAP.Essentials
{
    public enum AlertSeverity
    {
        Major
    }

    /// <summary>Where an alert comes from: Tool is a tool of the session (the debriefing system).</summary>
    public enum AlertType
    {
        Tool
    }

    /// <summary>A technical alert the instructor must attend to, numbered in the order it was raised.</summary>
    public class TCAlert
    {
        public long ID { get; set; }

        public AlertSeverity Severity { get; set; }

        public AlertType Type { get; set; }

        /// <summary>The debriefing system's warning the alert stands for.</summary>
        public AVS2.Warning Warning { get; set; }
    }
}
