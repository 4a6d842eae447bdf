namespace NetParamLibCS
{
    /// <summary>
    /// The class of a parameter on the simulator: an application/document parameter or a model variable.
    /// The numbers travel (in VariantData and in a parameter's unique id as one digit); the other names
    /// callers use are aliases of these two.
    /// </summary>
    public enum ParameterType
    {
        Doc = 1,
        DOC = Doc,
        PARAM_TYPE_DOCUMENT = Doc,
        CLIENT_WRITE = Doc,
        Status = Doc,
        TYPE_INT = Doc,
        StringVal = Doc,
        PT_STRING = Doc,
        String_REG = Doc,
        Event = Doc,
        PARAMETER_DOC_EVENT_BOOL = Doc,

        Variable = 2,
        PARAM_TYPE_MODEL = Variable,
        VasDouble = Variable,
        PARAMETER_VARIABLE_INTEGER = Variable
    }

    /// <summary>When the server sends a subscribed parameter: on change, or continuously.</summary>
    public enum SendBehavior
    {
        OnChange = 0,
        Continuously = 1
    }

    /// <summary>The kind of value a parameter holds; with its ParameterType it decides the parameter's class.</summary>
    public enum VariantType
    {
        Undefined,
        Integer,
        Double,
        Bool,
        String,
        Enum,
        Event,
        EventBool
    }
}
