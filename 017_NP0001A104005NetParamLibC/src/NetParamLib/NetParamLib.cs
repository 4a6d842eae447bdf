namespace NetParamLib
{
    // NetParamLib is the namespace of the native parameter library, the C++ twin of NetParamLibCS; the
    // instructor application still imports it. Its parameters are NetParamLibCS's, so it holds no types of its own.
    internal static class NativeParameterLibrary
    {
    }
}
