/*
 * Makes loggers backed by Serilog. Logger wraps a configuration in a FileLogger, which builds one
 * Serilog logger at construction. That logger writes to the configuration's complete file path at
 * its minimum level. Every call passes straight to Serilog's method for the same level.
 */
using System;
using Lleap.Common.Logger.Enums;
using Lleap.Common.Logger.Models;
using Serilog;
using Serilog.Events;

namespace Lleap.Common.Logger
{
    public static class LoggerFactory
    {
        /// <summary>
        /// A logger that writes to the configuration's log file through Serilog.
        /// </summary>
        public static ILogger Logger(Configuration config)
        {
            return new FileLogger(config);
        }

        private class FileLogger : ILogger
        {
            private readonly Serilog.ILogger serilog;

            public FileLogger(Configuration config)
            {
                Config = config;
                // With shared: true, other loggers and processes can append to the same file at
                // the same time.
                serilog = new LoggerConfiguration()
                    .MinimumLevel.Is(Level(config.LoggingLevel))
                    .WriteTo.File(config.CompleteLoggingFilePath, shared: true)
                    .CreateLogger();
            }

            public Configuration Config { get; }

            private static LogEventLevel Level(LoggingLevel level)
            {
                // INFO, and any value outside the named four, maps to Information. WARN maps to
                // Warning, so Debug and Info calls below it are dropped.
                switch (level)
                {
                    case LoggingLevel.DEBUG: return LogEventLevel.Debug;
                    case LoggingLevel.WARN: return LogEventLevel.Warning;
                    case LoggingLevel.ERROR: return LogEventLevel.Error;
                    default: return LogEventLevel.Information;
                }
            }

            /// <summary>
            /// The format is a Serilog message template: args fill placeholders such as {0} or
            /// {Name} in order.
            /// </summary>
            public void Debug(string format, params object[] args) { serilog.Debug(format, args); }
            /// <summary>
            /// Serilog takes the exception first, hence the swapped order. The message is still
            /// read as a template, so braces in it count as placeholders.
            /// </summary>
            public void Debug(string message, Exception exception) { serilog.Debug(exception, message); }
            public void Info(string format, params object[] args) { serilog.Information(format, args); }
            public void Info(string message, Exception exception) { serilog.Information(exception, message); }
            public void Warn(string format, params object[] args) { serilog.Warning(format, args); }
            public void Warn(string message, Exception exception) { serilog.Warning(exception, message); }
            public void Error(string format, params object[] args) { serilog.Error(format, args); }
            public void Error(string message, Exception exception) { serilog.Error(exception, message); }
        }
    }
}
