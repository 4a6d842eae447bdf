namespace A
{
    /// <summary>The key (32 characters: AES-256) and IV (16 characters) that the debrief files are encrypted with.</summary>
    public static class C
    {
        public const string a = "d7c41f9a2e6b83057a9e1c4d6f28b3e5";
        public const string A = "4e91b7d03c2a6f85";
    }
}
