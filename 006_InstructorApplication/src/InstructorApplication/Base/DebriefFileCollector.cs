/*
 * Gathers a finished session's debrief and scenario files, optionally uploads them through
 * presigned URLs, and optionally keeps an auto-saved copy. EndOfSessionCollect drives the whole
 * flow. It reads the session ids, builds a DebriefCollector whose download callback fetches files
 * from the session manager, and picks which files to select. It then hands off to TryUploadOrSave,
 * which fills a temporary "current" folder, queues the upload job and writes the auto-save. The
 * CPR XML files are read out of that folder before it is deleted, and the patient-case flag is
 * carried in a field from EndOfSessionCollect to TryUploadOrSave.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using InstructorApplication.Misc;
using ElteNoPublic.Tools;
using ElteNoWPF;
using ObsaVex;
using ObsaVex.ConfigService;
using ObsaVex.Debrief;
using Lleap.Common.Configs;
using Lleap.Common.Configs.SharedConfigurations;
using NetFileLib.Wcf;

namespace InstructorApplication.Base
{
    internal sealed class DebriefFileCollector : IDisposable
    {
        /// <summary>
        /// Shared by every EndOfSessionCollect call; WaitForUploads and Dispose both delegate to
        /// it.
        /// </summary>
        private readonly DebriefUploader debriefUploader;
        /// <summary>
        /// Local files larger than this many bytes get no MD5 in their metadata; a file of exactly
        /// 1,000,000 bytes is still hashed.
        /// </summary>
        private const long MAX_SIZE_FOR_MD5_CALCULATION = 1000000;
        /// <summary>
        /// Set at the start of EndOfSessionCollect and read later in TryUploadOrSave to skip the
        /// in-memory scenario copy, so it only has meaning for the collection in progress.
        /// </summary>
        private bool isPatientCaseMode;
        /// <summary>
        /// Timeouts come from the configuration store, and the uploader is given the application's
        /// info log as its logging callback.
        /// </summary>
        internal DebriefFileCollector()
        {
            ITimeouts timeouts = new ConfigStore().Build<ITimeouts>();

            debriefUploader = new DebriefUploader(
                s => ElteNoPublic.Tools.Log.Info(s),
                timeouts);
        }

        /// <summary>
        /// Returns the uploader's result for waiting up to timeoutMs milliseconds on queued upload
        /// jobs.
        /// </summary>
        public bool WaitForUploads(int timeoutMs) => debriefUploader.WaitForUploads(timeoutMs);

        /// <summary>
        /// The pipe-separated argument names the debrief files, while the scenario file list is
        /// built by searching the remote unpack folder recursively.
        /// </summary>
        private DebriefCollector CreateCollector(string collectedDebriefFiles)
        {
            // Empty segments are dropped, so "a.xml||b.xml|" yields two names.
            string[] debriefFiles = collectedDebriefFiles.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            string[] extractedScenarioFiles = NetClientLib.NetClientManager.sGet().getFilesInDirectory(DebriefCollector.REMOTE_UNPACK_FOLDER_NAMED, true, "*.*").ToList().ToArray();
            for (int i = 0; i < extractedScenarioFiles.Length; i++)
            {
                // Paths are cut to the part after the UnpackedScenario folder and one separator,
                // so "...\UnpackedScenario\Assessment\AssessmentRules.xml" becomes
                // "Assessment\AssessmentRules.xml", the form EndOfSessionCollect tests for; paths
                // without that folder are kept whole.
                if (extractedScenarioFiles[i].IndexOf("UnpackedScenario") >= 0)
                {
                    extractedScenarioFiles[i] = extractedScenarioFiles[i].Substring(
                        extractedScenarioFiles[i].IndexOf("UnpackedScenario") + "UnpackedScenario".Length + 1);
                }
            }

            return new DebriefCollector(
                extractedScenarioFiles,
                debriefFiles,
                async (f, tgt) =>
                {
                    // Each download runs through Task.Factory.StartNew; after three failed
                    // attempts the task finishes without throwing, so a file that never arrived
                    // shows up only in the log.
                    await Task.Factory.StartNew(() =>
                    {
                        // retry to download 3 times, because the session manager seems to fail occasionally
                        for (int i = 0; i < 3; i++)
                        {
                            if (NetClientLib.NetClientManager.sGet().downloadFileAndWait(f, tgt))
                            {
                                break;
                            }

                            ElteNoPublic.Tools.Log.Info("DebriefFileCollector: Failed to download debrief file, so trying again");
                        }
                    });
                },
                s => ElteNoPublic.Tools.Log.Info(s));
        }

        /// <summary>
        /// Writes the collected folder into storage through the collector, then trims storage by at
        /// most one entry per call.
        /// </summary>
        private void PerformAutoSave(DebriefCollector collector, string currentFolder, string storage)
        {
            string autoSavedWriteFolder = collector.CreateDebriefFile(currentFolder, storage);

            // Delete any extra auto saved folders
            string[] autoSavedFolders = Directory.GetFiles(storage);
            // Directory.GetFiles lists only files directly in storage; with a logAutoSaveMaxCount
            // of 5 and 6 files present, the path that sorts first alphabetically is deleted unless
            // it is the one just written.
            if (autoSavedFolders != null && autoSavedFolders.Length > int.Parse(ConfigurationManager.AppSettings["logAutoSaveMaxCount"]))
            {
                var queue = autoSavedFolders.OrderBy(q => q).ToList();
                string oldestFolder = queue[0];
                if (oldestFolder != autoSavedWriteFolder)
                    File.Delete(oldestFolder);
            }
        }

        /// <summary>
        /// Hashes the whole file content; it is called only for local files within
        /// MAX_SIZE_FOR_MD5_CALCULATION.
        /// </summary>
        private byte[] CalculateMD5(string filename)
        {
            using (var stream = File.OpenRead(filename))
            {
                var md5 = MD5.Create();
                var hash = md5.ComputeHash(stream);
                md5.Clear();
                return hash;
            }
        }

        /// <summary>
        /// Renders a hash as uppercase hex, two characters per byte, so {0x0A, 0xFF} becomes
        /// "0AFF"; a null array gives an empty string.
        /// </summary>
        private string ConvertMD5ToString(byte[] data)
        {
            string Result = "";
            if (data != null)
            {
                StringBuilder str = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    str.Append(data[i].ToString("X2"));
                }
                Result = str.ToString();
            }
            return Result;
        }

        /// <summary>
        /// Builds metadata for the main scenario from the archive at the session's ScenarioFilePath
        /// rather than from localFile. The MD5 covers the decompressed entry and Size is its
        /// uncompressed length, while Name still comes from localFile.
        /// </summary>
        private FileMetaInfo GetFileMetaInfoFromLocalScenarioXML(string localFile, string givenFilename)
        {
            using (var stream = File.OpenRead(SessionManager.get().ScenarioFilePath))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                var entry = archive.GetEntry(DebriefCollector.MAIN_SCENARIO);
                using (var entryStream = entry.Open())
                {
                    var md5 = MD5.Create();
                    var hash = md5.ComputeHash(entryStream);
                    md5.Clear();

                    // Directory part of the requested name, e.g. "Assessment" for
                    // "Assessment\AssessmentRules.xml", passed through CleanRelativePath.
                    var relativeDirectoryPath = DebriefCollector.CleanRelativePath(Path.GetDirectoryName(givenFilename));

                    return new FileMetaInfo()
                    {
                        MD5 = ConvertMD5ToString(hash),
                        Name = Path.GetFileName(localFile),
                        Path = relativeDirectoryPath,
                        Size = entry.Length,
                        ContentType = CreateContentType(localFile)
                    };
                }
            }
        }

        /// <summary>
        /// Metadata read straight from a file on disk: Size is always filled, but MD5 only up to
        /// the size limit, so a 1,000,001-byte file gets a null MD5.
        /// </summary>
        private FileMetaInfo GetFileMetaInfoFromLocalFile(string localFile, string givenFilename)
        {
            var relativeDirectoryPath = DebriefCollector.CleanRelativePath(Path.GetDirectoryName(givenFilename));
            var fileInfo = new FileInfo(localFile);

            return new FileMetaInfo()
            {
                MD5 = fileInfo.Length <= MAX_SIZE_FOR_MD5_CALCULATION ? ConvertMD5ToString(CalculateMD5(localFile)) : null,
                Name = Path.GetFileName(localFile),
                Path = relativeDirectoryPath,
                Size = fileInfo.Length,
                ContentType = CreateContentType(localFile)
            };
        }

        /// <summary>
        /// remoteMeta[i] describes filenames[i], so filenames must be at least as long as
        /// remoteMeta; the result keeps remoteMeta's length and order.
        /// </summary>
        private FileMetaInfo[] ConvertToFileMetaInfo(RemoteFileInfo[] remoteMeta, string[] filenames)
        {
            FileMetaInfo[] metaInfo = new FileMetaInfo[remoteMeta.Length];
            for (int i = 0; i < remoteMeta.Length; i++)
            {
                var meta = remoteMeta[i];

                // in some cases, the debrief file doesn't exist, so then use the local file instead
                if (meta is null)
                {
                    // Fallback files are looked up relative to the folder of the current session
                    // file.
                    string localFile = Path.Combine(Path.GetDirectoryName(SessionManager.get().GetCurrentSessionFilePath()), filenames[i]);

                    // should always use the upodated scenario.cy9 which is in memory
                    if (filenames[i] == DebriefCollector.MAIN_SCENARIO && File.Exists(SessionManager.get().ScenarioFilePath))
                    {
                        // Whenever the scenario archive exists, the main scenario is described
                        // from it, even if a loose copy sits beside the session file.
                        metaInfo[i] = GetFileMetaInfoFromLocalScenarioXML(localFile, filenames[i]);
                    }
                    else if (File.Exists(localFile))
                    {
                        // When neither source exists the slot stays null, so the returned array
                        // can contain null entries.
                        metaInfo[i] = GetFileMetaInfoFromLocalFile(localFile, filenames[i]);
                    }
                }
                else
                {
                    // Remote entries take their name from the server's FileName but their
                    // directory from the requested name, with backslashes turned into forward
                    // slashes.
                    var relativeDirectoryPath = DebriefCollector.CleanRelativePath(Path.GetDirectoryName(filenames[i]));

                    metaInfo[i] = new FileMetaInfo()
                    {
                        MD5 = ConvertMD5ToString(meta.checksum),
                        Name = Path.GetFileName(meta.FileName),
                        Path = relativeDirectoryPath.Replace("\\", "/"),
                        Size = meta.Length,
                        ContentType = CreateContentType(filenames[i])
                    };
                }
            }

            return metaInfo;
        }

        /// <summary>
        /// The main scenario is described with the fixed path "./", whatever folder the server
        /// reports for it.
        /// </summary>
        private FileMetaInfo ConvertToFileMetaInfoForMainScenario(RemoteFileInfo remoteMeta) =>
            new FileMetaInfo()
            {
                MD5 = ConvertMD5ToString(remoteMeta.checksum),
                Name = Path.GetFileName(remoteMeta.FileName),
                Path = "./",
                Size = remoteMeta.Length,
                ContentType = CreateContentType(remoteMeta.FileName)
            };

        internal void EndOfSessionCollect(string collectedDebriefFiles, string scenarioName, bool isPatientCaseMode, out string cprEventsData, out string cprConfigData)
        {
            this.isPatientCaseMode = isPatientCaseMode;
            var context = SessionManager.@get().GetIoTSharedContextGroups();

            // The TryGetValue results are ignored, so a missing key leaves that id null and it
            // goes into the request as null.
            _ = context.TryGetValue(SimulationEventsHandler.GetContextPropertyJsonKey("TrainingScenarioId"), out string scenarioId);
            _ = context.TryGetValue(SimulationEventsHandler.GetContextPropertyJsonKey("ZalrevelConnectOrganisationId"), out string orgId);
            _ = context.TryGetValue(SimulationEventsHandler.GetContextPropertyJsonKey("TrainingSessionId"), out string sessionId);

            DebriefCollector collector = CreateCollector(collectedDebriefFiles);

            cprEventsData = null;
            cprConfigData = null;

            // Collect path + write
            string destinationFolder = Path.Combine(FolderManager.Get().GetLocalSavedSessionFolder(), "AutoSave");
            string currentFolder = Path.Combine(destinationFolder, "current");

            FileSelector fileSelector = null;
            // Any organisation id that differs from Guid.Empty's string form counts as a logged-in
            // user.
            bool isUserValid = orgId != Guid.Empty.ToString();
            Log.Info($"{nameof(DebriefFileCollector)}: User is valid for upload: {isUserValid}");

            // An assessment is recognised only by this exact relative path with a backslash
            // separator.
            bool sessionHasAssessment = collector.ScenarioFiles.Contains("Assessment\\AssessmentRules.xml");
            Log.Info($"{nameof(DebriefFileCollector)}: Session has assessments: {sessionHasAssessment}");

            bool shouldWeUpload = false;
            // Auto-save is on only when the logAutoSaveEnable app setting is exactly "true",
            // compared case-sensitively.
            bool shouldWeAutoSave = ConfigurationManager.AppSettings["logAutoSaveEnable"] == "true";

            PostDebriefUploadUrlResponseContent presignedUrls = null;
            // Stays an empty request unless the upload branch replaces it; it is still passed on,
            // but it is only used when uploading.
            var request = new PostDebriefUploadUrlRequestContent();
            if (sessionHasAssessment && isUserValid)
            {
                shouldWeUpload = true;
                try
                {
                    Log.Info($"{nameof(DebriefFileCollector)}: Request upload handling from ConfigService");
                    // Metadata is fetched in three remote calls: the scenario files, the main
                    // scenario alone, and the debrief files. The main scenario entry is appended
                    // last to the scenario list.
                    RemoteFileInfo[] scenarioMetaInfo = NetClientLib.NetClientManager.sGet().GetFileInformation(collector.ScenarioFilesRemote.ToArray());
                    FileMetaInfo[] scenarioFilesMeta = ConvertToFileMetaInfo(scenarioMetaInfo, collector.ScenarioFiles);
                    RemoteFileInfo[] scenarioMainMetaInfo = NetClientLib.NetClientManager.sGet().GetFileInformation(new[] { DebriefCollector.MAIN_SCENARIO });
                    FileMetaInfo scenarioMainFileMeta = ConvertToFileMetaInfoForMainScenario(scenarioMainMetaInfo[0]);
                    scenarioFilesMeta = scenarioFilesMeta.Concat(new[] { scenarioMainFileMeta }).ToArray();
                    RemoteFileInfo[] debriefMetaInfo = NetClientLib.NetClientManager.sGet().GetFileInformation(collector.DebriefFilesRemote.ToArray());
                    FileMetaInfo[] debriefFilesMeta = ConvertToFileMetaInfo(debriefMetaInfo, collector.DebriefFiles);

                    request = new PostDebriefUploadUrlRequestContent
                    {
                        ScenarioID = scenarioId,
                        ScenarioName = scenarioName,
                        ScenarioVersion = "",
                        OrganizationID = orgId,
                        SessionID = sessionId,

                        ScenarioFiles = scenarioFilesMeta,
                        SessionFiles = debriefFilesMeta
                    };

                    // Requests presigned upload URLs and turns the response into the FileSelector
                    // that Collect later uses to choose files.
                    presignedUrls = debriefUploader.GetPresignedURLs(request);
                    fileSelector = PostDebriefUploadUrlResponseContent.ToFileSelector(presignedUrls);
                }
                catch (Exception e)
                {
                    // Any failure while gathering metadata or requesting URLs is only logged,
                    // leaving fileSelector null for the fallback below while shouldWeUpload stays
                    // true.
                    Log.Info($"Error asking for upload handling: {e}");
                }

                if (fileSelector is null)
                {
                    Log.Info("Fallback to copying vital debrief files");
                    fileSelector = DebriefCollector.VitalDebriefFiles;
                }
            }
            else
            {
                Log.Info($"{nameof(DebriefFileCollector)}: Scenario does not contain assessment or user not logged in, so not uploading");
            }

            // An upload's selector is kept even when auto-save is also on; the vital set is used
            // for save-only runs.
            if (!shouldWeUpload && shouldWeAutoSave)
            {
                // we don't want to upload it, but we'd still like to save it
                Log.Info($"{nameof(DebriefFileCollector)}: No upload, default file selector chosen for AutoSave");
                fileSelector = DebriefCollector.VitalDebriefFiles;
            }

            // Null here means neither uploading nor auto-save applies, so the out values stay null
            // and no folder is touched.
            if (fileSelector is object)
            {
                // Reading the CPR files has to come after collection fills currentFolder and
                // before the folder is deleted.
                TryUploadOrSave(collector, request, presignedUrls, currentFolder, destinationFolder, fileSelector, shouldWeUpload, shouldWeAutoSave);

                (cprEventsData, cprConfigData) = TryReadCPRData(currentFolder);

                // Removes the working folder with its contents once the upload job is queued and
                // the auto-save written.
                Directory.Delete(currentFolder, true);
            }
        }

        /// <summary>
        /// Order matters here: files are collected into currentFolder first, then the upload job
        /// and the auto-save are both handed that folder.
        /// </summary>
        private void TryUploadOrSave(
            DebriefCollector collector,
            PostDebriefUploadUrlRequestContent request,
            PostDebriefUploadUrlResponseContent uploadInfo,
            string currentFolder,
            string storage,
            FileSelector fileSelector,
            bool shouldWeUpload,
            bool shouldWeAutoSave)
        {
            // Timeouts are rebuilt from configuration on each call, and WebRequestTimeoutMs bounds
            // each collection step.
            ITimeouts timeouts = new ConfigStore().Build<ITimeouts>();

            Log.Info($"{nameof(DebriefFileCollector)}: Collect debrief files");
            collector.Collect(
                currentFolder,
                fileSelector,
                timeouts.WebRequestTimeoutMs);

            // In patient-case mode the in-memory scenario.xml is not added to the folder.
            if (!isPatientCaseMode)
            {
                Log.Info($"{nameof(DebriefFileCollector)}: Collect scenario.xml");
                collector.CollectInMemoryScenario(currentFolder, timeouts.WebRequestTimeoutMs);
            }

            if (shouldWeUpload)
            {
                debriefUploader.AddUploadJob(currentFolder, request, uploadInfo);
            }

            if (shouldWeAutoSave)
            {
                PerformAutoSave(collector, currentFolder, storage);
            }
        }

        /// <summary>
        /// Returns nulls unless QCPR compressions or ventilations are enabled; when a file is
        /// missing, only that file's value is null.
        /// </summary>
        private (string cprEventsData, string cprConfigData) TryReadCPRData(string currentFolder)
        {
            string cprEventsData = null, cprConfigData = null;

            if (PerformanceManager.Instance.EnableQCPRCompressions ||
                    PerformanceManager.Instance.EnableQCPRVentilations)
            {
                string debriefCPREvents = Path.Combine(currentFolder, "CPR", "CPREvents.xml");
                cprEventsData = File.Exists(debriefCPREvents) ? File.ReadAllText(debriefCPREvents) : null;

                string debriefCPRGuidelines = Path.Combine(currentFolder, "CPR", "CPRGuidelines.xml");
                cprConfigData = File.Exists(debriefCPRGuidelines) ? File.ReadAllText(debriefCPRGuidelines) : null;
            }

            return (cprEventsData, cprConfigData);
        }

        /// <summary>
        /// Maps a file name to a MIME type through MimeMapping after two special cases.
        /// </summary>
        private string CreateContentType(string filename)
        {
            // HACK: Laundry list of files that need to be hacked because filename.cy9 mimetype isn't treated as XML
            // but it should be

            if (filename.EndsWith(".cy9", StringComparison.InvariantCultureIgnoreCase))
            {
                // Drops the .cy9 suffix so the inner extension decides the type, e.g.
                // "scenario.xml.cy9" is looked up as "scenario.xml", while "scenario.cy9" ends up
                // with no extension.
                filename = filename.Substring(0, filename.Length - ".cy9".Length);
            }

            var extension = Path.GetExtension(filename)
                .ToLowerInvariant();

            // .wv files are forced to a generic binary type before MimeMapping is consulted; the
            // extension is lower-cased first, so ".WV" matches too.
            if (extension == ".wv")
            {
                return "application/octet-stream";
            }

            return MimeMapping.GetMimeMapping(filename);
        }

        public void Dispose() => debriefUploader.Dispose();
    }
}
