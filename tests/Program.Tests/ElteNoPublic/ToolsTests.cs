/*
 * Checks the static Log and StartupState. Log writes to the application's log file under a Logs
 * folder and takes an exception before or after the message. StartupState returns the saved
 * arguments once and afterwards the process's own command line.
 */
namespace Program.Tests.ElteNoPublic
{
    using System;
    using System.IO;
    using System.Linq;
    using global::ElteNoPublic.Startup;
    using global::ElteNoPublic.Tools;
    using Xunit;

    public class ToolsTests
    {
        private static string ReadLog()
        {
            // Share flags allow reading while Log keeps the file open for writing.
            using (var stream = new FileStream(Log.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        [Fact]
        public void LogWritesMessagesAndExceptionsInBothArgumentOrdersToTheApplicationsLogFile()
        {
            // A fresh id ties each assertion to this run's lines, since earlier runs may have
            // written to the same file.
            var id = Guid.NewGuid().ToString("N");
            Log.Info("started {0}", id);
            Log.Error(new InvalidOperationException("first " + id), "failed one way");
            Log.Error("failed the other way", new ArgumentException("second " + id));

            var text = ReadLog();
            Assert.Contains("started " + id, text);
            Assert.Contains("failed one way", text);
            Assert.Contains("InvalidOperationException: first " + id, text);
            Assert.Contains("ArgumentException: second " + id, text);
            Assert.Contains("Logs", Log.FilePath);
        }

        [Fact]
        public void StartupStateSavedBeforeARestartIsReadBackOnce()
        {
            StartupState.Save(new StartupState { Arguments = new[] { "-scenario", "a b.xml" } });

            // The first Load returns the saved arguments.
            Assert.Equal(new[] { "-scenario", "a b.xml" }, StartupState.Load().Arguments);
            // The second Load falls back to the process's own arguments without the executable
            // path, so the saved state was used only once.
            Assert.Equal(Environment.GetCommandLineArgs().Skip(1), StartupState.Load().Arguments);
        }
    }
}
