/*
 * Gives the whole program one shared logger, built on first use from the app settings with the log
 * location replaced by the shared log folder. Every method hands its text to that logger at the
 * Info or Error level.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using Lleap.Common.Configs;
using Lleap.Common.Configs.SharedConfigurations;
using Lleap.Common.Logger;

namespace ElteNoPublic.Tools
{
    /// <summary>
    /// The application's log: one file in the log folder of the shared settings (BaseFolders.LogFolder),
    /// named by the "Logger:LogFileName" app setting or after the program.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Lazy puts off reading the settings and looking up the folder until the first log call or
        /// FilePath read, and builds the logger only once.
        /// </summary>
        private static readonly Lazy<ILogger> logger = new Lazy<ILogger>(() =>
        {
            // The settings are copied so that the log location can be set without writing to the
            // configuration itself.
            var settings = new NameValueCollection(ConfigurationManager.AppSettings);
            settings["Logger:LogLocation"] = new ConfigStore().Build<IBaseFolders>().LogFolder;
            return LoggerFactory.Logger(new Lleap.Common.Logger.Models.Configuration(settings));
        });

        /// <summary>The full path of the log file.</summary>
        public static string FilePath => logger.Value.Config.CompleteLoggingFilePath;

        public static void Info(string message)
        {
            // The message is passed as the argument of a fixed template, not as the template
            // itself.
            logger.Value.Info("{Message:l}", message);
        }

        public static void Info(string format, params object[] args)
        {
            logger.Value.Info("{Message:l}", Format(format, args));
        }

        public static void Info(Exception exception, string message)
        {
            logger.Value.Info(message, exception);
        }

        public static void Info(string message, Exception exception)
        {
            logger.Value.Info(message, exception);
        }

        public static void Error(string message)
        {
            logger.Value.Error("{Message:l}", message);
        }

        public static void Error(Exception exception, string message)
        {
            logger.Value.Error(message, exception);
        }

        public static void Error(string message, Exception exception)
        {
            logger.Value.Error(message, exception);
        }

        private static string Format(string format, object[] args)
        {
            // With no arguments the text comes back as it is, so Format("50% {done}", null) gives
            // "50% {done}" and is never passed to string.Format.
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
