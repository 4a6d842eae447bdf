namespace ObsaVex
{
    // Messages published through the Messenger to the instructor application's main view model

    /// <summary>Pause or resume the session.</summary>
    public enum PauseResumeEnum
    {
        /// <summary>
        /// Published so the main view model pauses the session.
        /// </summary>
        Pause,
        Resume
    }

    /// <summary>End the session, or quit the application.</summary>
    public enum StopQuitState
    {
        /// <summary>
        /// Stop ends only the session. Quit also closes the application.
        /// </summary>
        Stop,
        Quit
    }

    /// <summary>Open the comment dialog with a comment written in.</summary>
    public class AddCommentMessage
    {
        /// <summary>
        /// The comment text is fixed at construction and read-only afterwards.
        /// </summary>
        public AddCommentMessage(string comment)
        {
            Comment = comment;
        }

        public string Comment { get; }
    }
}
