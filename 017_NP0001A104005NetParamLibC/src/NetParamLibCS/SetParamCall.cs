using NetDataLib;

namespace NetParamLibCS
{
    /// <summary>Sends a parameter's new (serialized) value to the host that owns it; returns the host's result.</summary>
    public delegate int SetParamCall(string aHostName, string aParameterName, int aParameterType, string aParameterValue);

    /// <summary>A subscriber outside .NET: the function to call with a changed value and the parameter's index in its list.</summary>
    public struct OnChangeCallback
    {
        public ByteArrayIndexDelegate mFunctionPointer;
        public int mParameterIndex;
    }
}
