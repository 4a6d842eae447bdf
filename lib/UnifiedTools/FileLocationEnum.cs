namespace UnifiedTools
{
    /// <summary>
    /// The kinds of files the Zalrevel programs keep, each in a folder of its own.
    /// </summary>
    public enum FileLocationEnum
    {
        CONFIGURATION_FILE,
        ConfigurationMonitor,
        Ctg,
        Handler,
        Labs,
        LogComments,
        Media,
        Medikit,
        Patient,
        Profile,
        Scenario,
        Sessions,
        SimStore2020,
        Themes,
        Trend,
        Voice,
        WindowLayout,
        Xray
    }
}
