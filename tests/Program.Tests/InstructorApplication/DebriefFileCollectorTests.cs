/*
 * Checks end-of-session collection against the shared simulator fixture. Files are first written
 * into the simulator host's file store. A DebriefFileCollector is then used while a
 * SimulatorClient is connected: it collects a pipe-separated list of session file names and writes
 * an auto-save archive. Only the session data file is expected in that archive, with no CPR events
 * returned.
 */
namespace Program.Tests.InstructorApplication
{
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;
    using global::InstructorApplication.Base;
    using global::ObsaVex;
    using Program.Tests.SimulatorServer;
    using Xunit;

    /// <summary>
    /// Tests in this collection share the one simulator fixture and don't run in parallel against
    /// it.
    /// </summary>
    [Collection(SimulatorCollection.Name)]
    public class DebriefFileCollectorTests
    {
        private readonly SimulatorFixture simulator;

        public DebriefFileCollectorTests(SimulatorFixture simulator)
        {
            this.simulator = simulator;
        }

        /// <summary>
        /// Writes the whole text as a single chunk at offset 0, under the given relative name.
        /// </summary>
        private static void OnServer(string name, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            global::SimulatorServer.Program.Host.Files.UploadChunk(name, 0, data);
        }

        [Fact]
        public void AtTheSessionsEndItsVitalFilesAreCollectedAndAutoSaved()
        {
            // the session's files as the simulator names them in SAPS_CollectedDebriefFiles, and the scenario it ran
            OnServer(Path.Combine("SessionData", "sessionData1.xml"), "<sessionData/>");
            // Listed by the session below but expected to be left out of the archive.
            OnServer(Path.Combine("SessionData", "notes.txt"), "not a vital file");
            OnServer("scenario.xml", "<scenario/>");
            string autoSave = Path.Combine(FolderManager.Get().GetLocalSavedSessionFolder(), "AutoSave");
            // The archive the collector is expected to write in the AutoSave folder.
            string saved = Path.Combine(autoSave, "unknown_debrief.cy9");
            using (new SimulatorClient(simulator))
            using (var collector = new DebriefFileCollector())
            {
                // The list uses a lower-case folder name while the files were uploaded under
                // SessionData, yet the collector is expected to find them.
                string files = Path.Combine("sessiondata", "sessionData1.xml") + "|" + Path.Combine("sessiondata", "notes.txt");
                collector.EndOfSessionCollect(files, "Cardiac", false, out string cprEvents, out string cprGuidelines);

                Assert.Null(cprEvents);
                // No current folder is left under AutoSave once collection has finished.
                Assert.False(Directory.Exists(Path.Combine(autoSave, "current")));
                using (var zip = ZipFile.OpenRead(saved))
                {
                    var entry = zip.Entries.Single();
                    Assert.EndsWith("sessionData1.xml", entry.FullName);
                    using (var reader = new StreamReader(entry.Open()))
                    {
                        Assert.Equal("<sessionData/>", reader.ReadToEnd());
                    }
                }
            }
            // Deleted so that a later run doesn't find this archive.
            File.Delete(saved);
        }
    }
}
