/*
 * Logging levels, from most to least verbose, picked by configuration.
 */
namespace Lleap.Common.Logger.Enums
{
    public enum LoggingLevel
    {
        DEBUG,
        INFO,
        WARN,
        ERROR
    }
}
