namespace ElteNoWPF.WarningManager
{
    /// <summary>A warning the simulator raises for the instructor: its id (for "don't show again"), title and text.</summary>
    public class InstructorWarning
    {
        public InstructorWarning(string id, string title, string text, bool canDisable)
        {
            Id = id;
            Title = title;
            Text = text;
            CanDisable = canDisable;
        }

        public string Id { get; }
        public string Title { get; }
        public string Text { get; }

        /// <summary>The instructor may ask not to see it again.</summary>
        public bool CanDisable { get; }

        /// <summary>A warning text sent by the simulator ("title|text", or the text alone); null for none.</summary>
        public static InstructorWarning FromSimulator(string message)
        {
            if (string.IsNullOrWhiteSpace(message))
                return null;
            int bar = message.IndexOf('|');
            string title = bar < 0 ? "Warning" : message.Substring(0, bar).Trim();
            string text = bar < 0 ? message.Trim() : message.Substring(bar + 1).Trim();
            return new InstructorWarning("Simulator:" + title, title, text, false);
        }
    }
}
