/*
 * Checks that the help command starts the documentation viewer on this editor's topic. The viewer
 * runs once with no argument to register, its log is cleared, and ShowHelp is called. The log is
 * then polled for the topic and process id the viewer writes, and that viewer is killed at the
 * end.
 */
namespace Program.Tests.CommonActionEditor
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using global::CommonActionEditor;
    using Xunit;

    public class CommonActionEditorHelpTests
    {
        [Fact]
        public void HelpStartsTheDocumentationViewerWithTheEditorsTopic()
        {
            // the viewer installed: its stand-in registers itself, as run once with no argument
            Assert.Equal(0, DocumentationViewer.Program.Main(new string[0]));
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DocumentationViewer.Program.LogName);
            File.Delete(log);

            CommonActionForm.ShowHelp();

            // Polls at most 200 times at 100 ms, about 20 seconds, and waits for a non-empty file
            // because the log can exist before anything is written to it.
            for (int i = 0; i < 200 && !(File.Exists(log) && new FileInfo(log).Length > 0); i++)
                Thread.Sleep(100);
            string[] shown = File.ReadAllText(log).Trim().Split(' ');
            try
            {
                Assert.Equal("commonLearnerEventsEditorHelp", shown[0]);
            }
            finally
            {
                // Runs in finally so the started viewer is killed even when the topic check fails.
                Process.GetProcessById(int.Parse(shown[1])).Kill();
            }
        }
    }
}
