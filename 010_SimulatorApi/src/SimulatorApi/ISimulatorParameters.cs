/*
 * Declares how callers look up, read, write and subscribe to simulator parameters, each keyed by a
 * ParameterName instance.
 */
using System.ComponentModel;

namespace SimulatorApi
{
    public interface ISimulatorParameters
    {
        void Initialize();

        /// <summary>
        /// When the flag is true, a name that was never mirrored is skipped quietly instead of
        /// throwing.
        /// </summary>
        void Subscribe(ParameterName paramName, PropertyChangedEventHandler listener, bool ignoreUnknownParameter = false);

        bool Contains(ParameterName paramName);

        void Write(ParameterName paramName, string paramValue);

        void Write(ParameterName paramName, int paramValue);

        string ReadString(ParameterName paramName);

        int ReadInt(ParameterName paramName);

        bool ReadBool(ParameterName paramName);
    }
}
