namespace ElteNo
{
    /// <summary>The message boxes that the user may ask not to see again.</summary>
    public static class DisableableMessage
    {
        internal const string Group = "DisableableMessage";

        /// <summary>Shows every such message again.</summary>
        public static void ClearAllChoices()
        {
            ChoiceStore.Clear(Group);
        }
    }
}
