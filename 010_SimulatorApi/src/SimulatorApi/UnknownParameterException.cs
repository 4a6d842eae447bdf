/*
 * Signals a ParameterName with no mirrored parameter, naming it in the message.
 */
using System;

namespace SimulatorApi
{
    public class UnknownParameterException : ArgumentException
    {
        public UnknownParameterException(ParameterName paramName)
            : base($"Unknown parameter: {paramName}")
        {
        }
    }
}
