/*
 * Checks two things taken from Lleap.Common. ConfigStore builds ICtgServerSettings from a
 * NameValueCollection, falling back to defaults and reporting them. LoggerFactory writes a log
 * file filtered by level.
 */
namespace Program.Tests.CtgStreaming
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using global::CtgStreaming;
    using global::Lleap.Common.Configs;
    using global::Lleap.Common.Logger;
    using global::Lleap.Common.Logger.Models;
    using Xunit;

    /// <summary>What 004 takes from Lleap.Common: its settings and its log file.</summary>
    public class LleapCommonTests
    {
        [Fact]
        public void SettingsOverrideTheOptionDefaults()
        {
            var told = new StringWriter();
            // With no entries, BasePort falls back to its default of 15030, and the store reports
            // that choice through the writer it was given.
            Assert.Equal(15030, new ConfigStore(told.WriteLine, new NameValueCollection()).Build<ICtgServerSettings>().BasePort);
            Assert.Contains("CtgServer.BasePort = 15030 (default)", told.ToString());

            var settings = new NameValueCollection { { "CtgServer.BasePort", "15099" } };
            // When the key is present its value wins, and a null writer is accepted.
            Assert.Equal(15099, new ConfigStore(null, settings).Build<ICtgServerSettings>().BasePort);
        }

        [Fact]
        public void LoggerWritesItsLevelAndAboveToTheFile()
        {
            // A unique temp folder keeps runs apart, and the finally block deletes it even when an
            // assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var config = new Configuration(new NameValueCollection
            {
                { "Logger:LogLocation", folder }, { "Logger:LogFileName", "ctg.log" }, { "Logger:LoggingLevel", "INFO" }
            });
            try
            {
                ILogger logger = LoggerFactory.Logger(config);
                // Debug is below the configured INFO level, so it must not appear. Info and Error
                // must appear, and Error must include the exception's message.
                logger.Debug("hidden {0}", 1);
                logger.Info("shown {0}", 2);
                logger.Error("failed", new InvalidOperationException("boom"));

                Assert.Equal(Path.Combine(folder, "ctg.log"), config.CompleteLoggingFilePath);
                string text;
                // FileShare.ReadWrite lets the test read the file while the logger may still hold
                // it open.
                using (var reader = new StreamReader(new FileStream(config.CompleteLoggingFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    text = reader.ReadToEnd();
                }
                Assert.DoesNotContain("hidden", text);
                Assert.Contains("shown 2", text);
                Assert.Contains("boom", text);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
