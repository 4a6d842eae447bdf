/*
 * Fetches selected scenario and session files through an injected async downloader, stores them
 * under a local folder, and zips that folder into one .cy9 debrief archive. Callers run Collect or
 * CollectInMemoryScenario first and CreateDebriefFile after that. Collect clears SessionDateTime
 * and ScenarioName, the download steps fill them in again, and they name the archive. Each
 * selected file goes into a random temp file. StoreDownloadedFile then either moves it into place
 * or writes it through a Crypt stream set to Encrypt as a .cy9 file. IsFileSelected decides what
 * is fetched, using a FileSelector's exact paths and include and exclude patterns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Simbox;

namespace ObsaVex.Debrief
{
    /// <summary>
    /// IsFileSelected tests a path against these lists. The path counts as included if any
    /// InclusionRegex pattern matches or that list is empty. A non-empty Inclusions list replaces
    /// that result with an exact lookup. A match on any ExclusionRegex pattern then rejects the
    /// path.
    /// </summary>
    public class FileSelector
    {
        public List<string> Inclusions { get; set; } = new List<string>();
        public List<string> InclusionRegex { get; set; } = new List<string>();
        public List<string> ExclusionRegex { get; set; } = new List<string>();
    }

    public class DebriefCollector
    {
        private readonly Func<string, string, Task> asyncDownloader;
        private readonly Action<string> logger;
        private readonly RegexOptions defaultRegexOptions = RegexOptions.None;
        /// <summary>
        /// Every Regex.Match in this class is capped at one second; a longer match raises
        /// RegexMatchTimeoutException.
        /// </summary>
        private TimeSpan defaultRegexMatchTimeout = new TimeSpan(0, 0, 0, 1);

        public string[] ScenarioFiles { get; set; } = new string[0];
        public string[] ScenarioFilesRemote { get; set; } = new string[0];
        public string[] DebriefFiles { get; set; } = new string[0];
        public string[] DebriefFilesRemote { get; set; } = new string[0];
        /// <summary>
        /// This is set from the timestamp at the start of the event log in yyMMddHHmmss form. It
        /// stays null if no event log is read, and CreateDebriefFile then uses "unknown".
        /// </summary>
        public string SessionDateTime { get; set; }
        /// <summary>
        /// This holds the base name of the last file with a scenario extension seen in
        /// DownloadSelectedFiles, whether that file was selected or not.
        /// </summary>
        public string ScenarioName { get; set; }

        /// <summary>
        /// The inclusions keep paths under sessiondata/events/, sessionData*.xml files and the bare
        /// unpackme folder entry. The exclusion drops event-folder paths where some dot is followed
        /// by text other than exactly cy9 up to the end. RegexOptions.None makes letter case count.
        /// </summary>
        public static readonly FileSelector VitalDebriefFiles = new FileSelector()
        {
            InclusionRegex = new List<string>() { @"sessiondata[/\\]events[/\\]", @"sessiondata[/\\]sessionData.*\.xml", @"^unpackme[/\\]?$" },
            ExclusionRegex = new List<string>() { @"sessiondata[/\\]events[/\\].+\.(?!cy9$).+$" }
        };

        public static readonly string MAIN_SCENARIO = @"scenario.xml";
        public static readonly string EVENT_LOG = @"SessionData\events\Event.log";
        public static readonly string REMOTE_SESSION_FOLDER = @"SessionData";
        public static readonly string REMOTE_UNPACK_FOLDER = @"unpackme";
        public static readonly string REMOTE_UNPACK_FOLDER_NAMED = @"unpackme2";
        /// <summary>
        /// Files whose path matches an entry here, ignoring case, are written as name + ".cy9"
        /// through a Crypt stream instead of being moved into place.
        /// </summary>
        public static readonly string[] EncryptedLogs = new string[] { EVENT_LOG, @"SubSystems\Brain\brainstem.log", MAIN_SCENARIO };
        /// <summary>
        /// These are compared with exact case against Path.GetExtension, which includes the dot.
        /// </summary>
        private static readonly string[] ScenarioExtensions = new string[] { ".sprxml", ".bal", ".scb" };

        /// <summary>
        /// Only a missing log callback throws. Clone gives the remote arrays their own storage, so
        /// rewriting them leaves ScenarioFiles and DebriefFiles as passed.
        /// </summary>
        public DebriefCollector(string[] scenarioFiles, string[] debriefFiles, Func<string, string, Task> asyncDownloader, Action<string> logCallback)
        {
            if (logCallback == null)
            {
                throw new ArgumentException("Log callback must be set in constructor");
            }
            this.logger = logCallback;
            this.asyncDownloader = asyncDownloader;
            ScenarioFiles = scenarioFiles;
            DebriefFiles = debriefFiles;
            ScenarioFilesRemote = scenarioFiles.Clone() as string[];
            DebriefFilesRemote = debriefFiles.Clone() as string[];
            for (int i = 0; i < ScenarioFilesRemote.Length; i++)
            {
                // For example, x.bal becomes unpackme\x.bal on Windows.
                ScenarioFilesRemote[i] = Path.Combine(REMOTE_UNPACK_FOLDER, ScenarioFilesRemote[i]);
            }
            for (int i = 0; i < DebriefFilesRemote.Length; i++)
            {
                // Only the file name is kept, so SessionData\events\Event.log becomes
                // SessionData\Event.log.
                DebriefFilesRemote[i] = Path.Combine(REMOTE_SESSION_FOLDER, Path.GetFileName(DebriefFilesRemote[i]));
            }
        }

        /// <summary>
        /// This clears both naming properties so values from an earlier run cannot name the next
        /// archive. It then blocks on two batches: scenario files from unpackme, then debrief files
        /// from SessionData.
        /// </summary>
        public void Collect(string dstFolder, FileSelector fileSelector, int timeoutMs)
        {
            if (!Directory.Exists(dstFolder))
            {
                Directory.CreateDirectory(dstFolder);
            }
            SessionDateTime = null;
            ScenarioName = null;
            DownloadSelectedFiles(REMOTE_UNPACK_FOLDER, dstFolder, ScenarioFiles, fileSelector, timeoutMs);
            DownloadSelectedFiles(REMOTE_SESSION_FOLDER, dstFolder, DebriefFiles, fileSelector, timeoutMs);
        }

        // Zips the collected files into a debrief file named with the session date and time
        public string CreateDebriefFile(string srcFolder, string dstFolder)
        {
            if (ScenarioName == null)
            {
                ScenarioName = "debrief";
            }
            if (SessionDateTime == null)
            {
                SessionDateTime = "unknown";
            }
            var filename = Path.Combine(dstFolder, SessionDateTime + "_" + ScenarioName + ".cy9");
            if (File.Exists(filename))
            {
                File.Delete(filename);
            }

            // The encrypted main scenario copy is deleted from the source folder before zipping,
            // so it is left out of the archive.
            string mainScenario = Path.Combine(srcFolder, MAIN_SCENARIO + ".cy9");
            if (File.Exists(mainScenario))
            {
                File.Delete(mainScenario);
            }

            zipManager.get().zipFolder(srcFolder, filename);

            return filename;
        }

        private Task DownloadFileToSeparateFolder(string file, string remoteBaseFolder, string destinationBaseFolder)
        {
            string tempFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // For SessionData only the file name is appended, matching DebriefFilesRemote. Other
            // bases keep the relative path, and an empty base leaves the file as given.
            string remoteFile = Path.Combine(remoteBaseFolder, remoteBaseFolder == REMOTE_SESSION_FOLDER ? Path.GetFileName(file) : file);
            // ContinueWith without options runs StoreDownloadedFile however the download ended,
            // even when the task faulted. Any error that follows is caught and logged there.
            return asyncDownloader(remoteFile, tempFile).ContinueWith(task => StoreDownloadedFile(file, tempFile, destinationBaseFolder));
        }

        private void StoreDownloadedFile(string file, string tempFile, string destinationBaseFolder)
        {
            try
            {
                // This runs on the continuation and writes shared state that CreateDebriefFile
                // reads later. Only the exact event log path, ignoring case, sets it.
                if (file.Equals(EVENT_LOG, StringComparison.InvariantCultureIgnoreCase))
                {
                    SessionDateTime = ReadSessionDateTime(tempFile);
                }
                // Removing the unpackme\ prefix puts scenario files directly under the
                // destination; unpackme\scenario.xml becomes scenario.xml.
                string relativeFile = file.Replace(@"unpackme\", "");
                string destinationFile = Path.Combine(destinationBaseFolder, relativeFile);
                Directory.CreateDirectory(Path.GetDirectoryName(destinationFile));
                if (EncryptedLogs.Contains(file, StringComparer.InvariantCultureIgnoreCase))
                {
                    using (FileStream source = File.OpenRead(tempFile))
                    {
                        using (FileStream target = File.Create(destinationFile + ".cy9"))
                        {
                            using (Crypt cryptStream = new Crypt(target, Crypt.Direction.Encrypt, A.C.a, A.C.A))
                            {
                                source.CopyTo(cryptStream);
                                cryptStream.FlushFinal();
                            }
                        }
                    }
                    // The temp file is removed only after the encrypted copy is written. An
                    // exception before this point leaves the temp file behind.
                    File.Delete(tempFile);
                }
                else
                {
                    // File.Move fails when the target exists, so an earlier copy is deleted first.
                    if (File.Exists(destinationFile))
                    {
                        File.Delete(destinationFile);
                    }
                    File.Move(tempFile, destinationFile);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so the continuation task completes normally and
                // other downloads go on.
                logger("Failed storing downloaded file " + file + ": " + ex?.ToString());
            }
        }

        // Filter the files and download the selected ones through the asyncDownloader
        internal void DownloadSelectedFiles(string remoteBaseFolder, string destinationBaseFolder, string[] files, FileSelector fileSelector, int timeoutMs)
        {
            // The name is updated before selection is tested, so the last file with a scenario
            // extension names the archive even if it is not downloaded. For example,
            // Cardiac.sprxml gives Cardiac.
            List<Task> taskList = new List<Task>();
            foreach (string f in files)
            {
                if (ScenarioExtensions.Contains(Path.GetExtension(f)))
                {
                    ScenarioName = Path.GetFileNameWithoutExtension(f);
                }

                if (IsFileSelected(f, fileSelector))
                {
                    taskList.Add(DownloadFileToSeparateFolder(f, remoteBaseFolder, destinationBaseFolder));
                }
            }
            // The limit counts every file in the list, selected or not. With 4 files and timeoutMs
            // 2000 the wait is 8000 ms in total. The WaitAll result is not checked, so the caller
            // continues even while downloads are still running.
            Task.WaitAll(taskList.ToArray(), timeoutMs * files.Count());
        }

        public void CollectInMemoryScenario(string dstFolder, int timeoutMs)
        {
            // Only scenario.xml is fetched. The empty base makes the remote path the bare name,
            // and because the name is in EncryptedLogs the file is stored as
            // dstFolder\scenario.xml.cy9.
            Task.WaitAll(new List<Task>() { DownloadFileToSeparateFolder(MAIN_SCENARIO, "", dstFolder) }.ToArray(), timeoutMs);
        }

        internal bool IsFileSelected(string f, FileSelector fileSelector)
        {
            // Paths are normalized before matching. A bare scenario.xml becomes
            // unpackme/scenario.xml, and SessionData\events\Event.log becomes
            // SessionData/events/Event.log on Windows.
            f = f.Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            if (Path.GetDirectoryName(f) == "" && !f.StartsWith(@"unpackme/"))
            {
                f = @"unpackme/" + f;
            }
            // The result starts true only when there are no inclusion patterns. Otherwise the loop
            // keeps it false until one pattern matches, then stops.
            bool analyticsMustMatch = (fileSelector.InclusionRegex == null) || (fileSelector.InclusionRegex.Count == 0);

            foreach (string exp in fileSelector.InclusionRegex)
            {
                if (analyticsMustMatch)
                {
                    break;
                }
                analyticsMustMatch = Regex.Match(f, exp, defaultRegexOptions, defaultRegexMatchTimeout).Success;
            }

            // A non-empty list overrides the pattern result with an exact, case-sensitive lookup
            // of the normalized path.
            if ((fileSelector.Inclusions != null) && (fileSelector.Inclusions.Count > 0))
            {
                analyticsMustMatch = fileSelector.Inclusions.Contains(f);
            }

            // Exclusions are only tested while the path is still selected, and the first match
            // rejects it.
            foreach (string exp in fileSelector.ExclusionRegex)
            {
                if (!analyticsMustMatch)
                {
                    break;
                }
                analyticsMustMatch = !(Regex.Match(f, exp, defaultRegexOptions, defaultRegexMatchTimeout).Success);

            }

            return analyticsMustMatch;
        }

        private string ReadSessionDateTime(string eventLogFile)
        {
            try
            {
                // Without Multiline, ^ anchors to the start of the whole file, so only a leading
                // timestamp counts. With no match the group is empty, ParseExact throws, and the
                // method reports the error and returns null.
                DateTime sessionStart = DateTime.ParseExact(Regex.Match(File.ReadAllText(eventLogFile), @"^(\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2})", defaultRegexOptions, defaultRegexMatchTimeout).Groups[1].Value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                return sessionStart.ToString("yyMMddHHmmss");
            }
            catch (Exception ex)
            {
                NetDataLib.ClientWarningManager.get().reportTrace(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// This converts to forward slashes, maps an empty path to unpackme/ and drops one leading
        /// slash. For example, \SessionData\x becomes SessionData/x on Windows.
        /// </summary>
        public static string CleanRelativePath(string path)
        {
            path = path.Replace(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            if (path == @"")
            {
                path = @"unpackme/";
            }

            if (path.StartsWith(@"/"))
            {
                path = path.Substring(1);
            }

            return path;
        }
    }
}
