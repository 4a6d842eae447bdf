namespace NetParamLibCS
{
    /// <summary>Translates texts by key; CultureConverter uses the active one.</summary>
    public interface Translator
    {
        string translate(string key);

        string translate(string key, string defaultValue);
    }

    /// <summary>A key and its value, as parameter values list them.</summary>
    public interface IKeyValue
    {
    }
}
