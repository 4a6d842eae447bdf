/*
 * Static logging facade: every Info, Warning and Error overload funnels into one of two private
 * senders. Each sender picks the logger method by level and catches any exception, writing it to
 * Serilog's SelfLog instead. The logger is built once, when the class is first used, from the
 * application settings with the log folder overridden.
 */
using System;
using Lleap.Common.Configs;
using Lleap.Common.Configs.SharedConfigurations;
using Lleap.Common.Logger;
using Lleap.Common.Logger.Enums;
using Lleap.Common.Logger.Models;
using Serilog.Debugging;

namespace CtgStreaming
{
    /// <summary>
    /// Public facade for the logger
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Created by the static initializer; if configuration fails there, the first use of Log
        /// throws a TypeInitializationException.
        /// </summary>
        private static ILogger _logger = LoggerFactory.Logger(GetLoggerConfiguration());

        /// <summary>
        /// Returns the full file path to the current LOGGER file
        /// </summary>
        public static string FilePath => _logger.Config.CompleteLoggingFilePath;

        /// <summary>
        /// Overloads without args pass an empty array so that all message paths share SendToLogger.
        /// </summary>
        public static void Info(string format)
        {
            SendToLogger(format, new object[] { }, LoggingLevel.INFO);
        }

        public static void Info(string format, params object[] args)
        {
            SendToLogger(format, args, LoggingLevel.INFO);
        }

        public static void Info(Exception ex, string message)
        {
            SendExceptionToLogger(message, ex, LoggingLevel.INFO);
        }

        public static void Warning(string format)
        {
            SendToLogger(format, new object[] { }, LoggingLevel.WARN);
        }

        public static void Warning(string format, params object[] args)
        {
            SendToLogger(format, args, LoggingLevel.WARN);
        }

        public static void Warning(Exception ex, string message)
        {
            SendExceptionToLogger(message, ex, LoggingLevel.WARN);
        }

        public static void Error(string format)
        {
            SendToLogger(format, new object[] { }, LoggingLevel.ERROR);
        }

        public static void Error(string format, params object[] args)
        {
            SendToLogger(format, args, LoggingLevel.ERROR);
        }

        public static void Error(Exception ex, string message)
        {
            SendExceptionToLogger(message, ex, LoggingLevel.ERROR);
        }

        /// <summary>
        /// Wrapper around the log so no exception leaves this scope.
        /// (Logging should *NEVER* crash the main process)
        /// </summary>
        private static void SendToLogger(string format, object[] args, LoggingLevel level)
        {
            try
            {
                switch (level)
                {
                    case LoggingLevel.DEBUG:
                        _logger.Debug(format, args);
                        break;
                    case LoggingLevel.WARN:
                        _logger.Warn(format, args);
                        break;
                    case LoggingLevel.INFO:
                        _logger.Info(format, args);
                        break;
                    case LoggingLevel.ERROR:
                        _logger.Error(format, args);
                        break;
                    // Any level not listed here, including values outside the enum, logs as Info,
                    // whereas the exception path below falls back to Error.
                    default:
                        _logger.Info(format, args);
                        break;
                }
            }
            catch (Exception e)
            {
                SelfLog.WriteLine($"Failed to write to log. Original Message: {format}, Args: {args}. Logger Error: {e.Message}");
            }
        }

        /// <summary>
        /// Wrapper around the log so no exception leaves this scope.
        /// (Logging should *NEVER* crash the main process)
        /// </summary>
        private static void SendExceptionToLogger(string message, Exception exception, LoggingLevel level)
        {
            try
            {
                switch (level)
                {
                    case LoggingLevel.DEBUG:
                        _logger.Debug(message, exception);
                        break;
                    case LoggingLevel.WARN:
                        _logger.Warn(message, exception);
                        break;
                    case LoggingLevel.INFO:
                        _logger.Info(message, exception);
                        break;
                    case LoggingLevel.ERROR:
                        _logger.Error(message, exception);
                        break;
                    default:
                        _logger.Error(message, exception);
                        break;
                }
            }
            catch (Exception e)
            {
                SelfLog.WriteLine($"Failed to write to log. Original Message: {message}. Logger Error: {e.Message}");
            }
        }

        /// <summary>
        /// Gets the logger configuration from the config.
        /// </summary>
        private static Configuration GetLoggerConfiguration()
        {
            // Copies AppSettings into a new collection so the log-location override below does not
            // touch the application's own settings.
            var loggerConfig = new System.Collections.Specialized.NameValueCollection(System.Configuration.ConfigurationManager.AppSettings);
            // The log folder comes from the shared base-folder configuration and replaces any
            // LogLocation set in AppSettings.
            loggerConfig["Logger:LogLocation"] = new ConfigStore().Build<IBaseFolders>().LogFolder;
            return new Configuration(loggerConfig);
        }
    }
}
