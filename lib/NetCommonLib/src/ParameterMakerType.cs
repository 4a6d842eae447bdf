namespace NetCommonLib
{
    /// <summary>
    /// The common parameter classes a parameter maker mirrors: the values are those of NetParamLibCS.ParameterType
    /// (an application/document parameter, a model variable).
    /// </summary>
    public enum ParameterMakerType
    {
        PARCOMMON_APP = 1,
        PARCOMMON_VARIABLE = 2
    }
}
