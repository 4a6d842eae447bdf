namespace AVS2
{
    /// <summary>The debrief client's settings that the instructor side hands it.</summary>
    public static class Client
    {
        /// <summary>The folder the debrief client saves sessions in (the user's sessions folder).</summary>
        public static string SessionSavePath { get; set; }
    }
}
