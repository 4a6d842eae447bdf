namespace NetDataLib
{
    /// <summary>How texts that travel between the clients and the simulator are put together.</summary>
    public static class TextFilter
    {
        /// <summary>Separates the fields of a composed text, such as a client's id ("type|host|process-number").</summary>
        public const char DataSeparator = '|';
    }
}
