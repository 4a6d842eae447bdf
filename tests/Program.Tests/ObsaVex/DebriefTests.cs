/*
 * Tests of debrief collection. DebriefCollector fetches each listed scenario and debrief file
 * through a download delegate. It stores the event log and the main scenario encrypted with a .cy9
 * suffix and the other files as they are. It reads the session time and scenario name, and then
 * packs the collected folder into a zip named after them. FileSelector decides which file paths
 * are taken.
 */
namespace Program.Tests.ObsaVex
{
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Threading.Tasks;
    using global::ObsaVex.Debrief;
    using Simbox;
    using Xunit;

    public class DebriefTests
    {
        private static string NewFolder()
        {
            // A random name under the temp folder keeps each test's files apart.
            string folder = Path.Combine(Path.GetTempPath(), "obsavex-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static byte[] Decrypt(string file)
        {
            // Reads a .cy9 file back with the same Crypt arguments the collector and uploader
            // tests use. FlushFinal comes after CopyTo and before ToArray, so whatever the crypt
            // stream still holds reaches the output.
            using (var encoded = File.OpenRead(file))
            using (var crypt = new Crypt(encoded, Crypt.Direction.Decrypt, A.C.a, A.C.A))
            using (var decoded = new MemoryStream())
            {
                crypt.CopyTo(decoded);
                crypt.FlushFinal();
                return decoded.ToArray();
            }
        }

        [Fact]
        public void CollectEncryptsTheLogsAndZipsTheDebriefFile()
        {
            // What the server holds, by the remote path the collector asks for
            var remote = new Dictionary<string, string>
            {
                { Path.Combine("unpackme", "Cardiac.sprxml"), "<scenario name='Cardiac'/>" },
                { Path.Combine("unpackme", DebriefCollector.MAIN_SCENARIO), "<scenario/>" },
                { Path.Combine("SessionData", Path.GetFileName(DebriefCollector.EVENT_LOG)), "2024-05-06 07:08:09 session started\n" },
                { Path.Combine("SessionData", "sessionData1.xml"), "<data/>" },
            };
            string[] scenarioFiles = { "Cardiac.sprxml", DebriefCollector.MAIN_SCENARIO };
            string[] debriefFiles = { DebriefCollector.EVENT_LOG, "sessionData1.xml" };
            var log = new List<string>();
            // The download delegate writes the text stored for the requested remote path to the
            // local file. Scenario files are asked for under unpackme and debrief files under
            // SessionData, so any other path would throw on the dictionary lookup. Errors go to
            // log, which must stay empty.
            var collector = new DebriefCollector(scenarioFiles, debriefFiles,
                (remoteFile, localFile) => Task.Run(() => File.WriteAllText(localFile, remote[remoteFile])), log.Add);

            string collected = NewFolder();
            collector.Collect(collected, new FileSelector(), 5000);

            Assert.Empty(log);
            // The session time comes from the event log's first timestamp in yyMMddHHmmss form,
            // and the scenario name is Cardiac, taken from Cardiac.sprxml.
            Assert.Equal("240506070809", collector.SessionDateTime);
            Assert.Equal("Cardiac", collector.ScenarioName);
            // the event log and the main scenario are stored encrypted, the others as they are
            string eventLog = Path.Combine(collected, DebriefCollector.EVENT_LOG);
            // The plain event log must not be left beside its encrypted copy.
            Assert.False(File.Exists(eventLog));
            Assert.Equal(remote[Path.Combine("SessionData", Path.GetFileName(DebriefCollector.EVENT_LOG))],
                System.Text.Encoding.UTF8.GetString(Decrypt(eventLog + ".cy9")));
            // The main scenario is stored as scenario.xml.cy9.
            Assert.Equal("<scenario/>", System.Text.Encoding.UTF8.GetString(Decrypt(Path.Combine(collected, "scenario.xml.cy9"))));
            Assert.Equal("<data/>", File.ReadAllText(Path.Combine(collected, "sessionData1.xml")));

            string debriefFile = collector.CreateDebriefFile(collected, NewFolder());
            // The debrief file is named as session time, underscore, scenario name, with the .cy9
            // suffix, yet ZipFile opens it as a zip.
            Assert.Equal("240506070809_Cardiac.cy9", Path.GetFileName(debriefFile));
            using (var zip = ZipFile.OpenRead(debriefFile))
            {
                var names = zip.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
                Assert.Contains("sessionData1.xml", names);
                Assert.Contains(Path.GetFileName(eventLog) + ".cy9", names);
            }
        }

        [Fact]
        public void FileSelectorIncludesOnlyListedFilesAndExcludesByRegex()
        {
            // Empty file lists, no download delegate and a log that drops messages are enough to
            // check selection on its own.
            var collector = new DebriefCollector(new string[0], new string[0], null, s => { });
            var listed = new FileSelector { Inclusions = new List<string> { "unpackme/scenario.xml" } };
            // The inclusion unpackme/scenario.xml selects the bare name scenario.xml but not
            // another file.
            Assert.True(collector.IsFileSelected("scenario.xml", listed));
            Assert.False(collector.IsFileSelected("other.xml", listed));

            // VitalDebriefFiles takes the encrypted event file but neither its plain .log form nor
            // a media file.
            Assert.True(collector.IsFileSelected("sessiondata/events/events1.cy9", DebriefCollector.VitalDebriefFiles));
            Assert.False(collector.IsFileSelected("sessiondata/events/events1.log", DebriefCollector.VitalDebriefFiles));
            Assert.False(collector.IsFileSelected("media/picture.png", DebriefCollector.VitalDebriefFiles));
        }
    }
}
