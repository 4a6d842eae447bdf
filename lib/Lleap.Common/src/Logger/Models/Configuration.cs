using System;
using System.Collections.Specialized;
using System.IO;
using Lleap.Common.Logger.Enums;

namespace Lleap.Common.Logger.Models
{
    /// <summary>
    /// Logger settings, read from the "Logger:..." keys of a settings collection.
    /// </summary>
    public class Configuration
    {
        public Configuration(NameValueCollection settings)
        {
            LogLocation = settings["Logger:LogLocation"] ?? "";
            LogFileName = settings["Logger:LogFileName"] ?? Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName) + ".log";
            LoggingLevel level;
            LoggingLevel = Enum.TryParse(settings["Logger:LoggingLevel"], true, out level) ? level : LoggingLevel.DEBUG;
        }

        /// <summary>
        /// The folder of the log file; a relative one is taken under the application's folder.
        /// </summary>
        public string LogLocation { get; }

        public string LogFileName { get; }

        /// <summary>
        /// The lowest level written.
        /// </summary>
        public LoggingLevel LoggingLevel { get; }

        public string CompleteLoggingFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogLocation, LogFileName); }
        }
    }
}
