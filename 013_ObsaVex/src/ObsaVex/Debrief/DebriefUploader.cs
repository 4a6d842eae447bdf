/*
 * Queues debrief uploads on disk and sends them to presigned URLs from a background thread.
 * AddUploadJob copies a folder into a new GUID-named job folder under the data folder's
 * _pending_logs, along with the request and any known URLs as encrypted JSON. The constructor and
 * each added job call Start, which launches the thread if none is running. The thread tests
 * connectivity, lists the job folders once and handles each: it gets URLs, PUTs each listed file,
 * records per-file progress in .state.json files, and deletes the job folder on full success or
 * after too many tries. sharedMUtex keeps job creation and the listing from overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Configuration;
using Lleap.Common.Configs;
using Lleap.Common.Configs.SharedConfigurations;
using ObsaVex.ConfigService;
using System.Linq;
using Newtonsoft.Json;
using Simbox;

namespace ObsaVex.Debrief
{
    /// <summary>
    /// This is stored as JSON beside each uploaded file, so later runs skip files already sent and
    /// keep counting attempts.
    /// </summary>
    public class UploadState
    {
        public int Tries { get; set; } = 0;
        public bool Success { get; set; } = false;
    }

    public class SignedHeader
    {
        public string[] Host { get; set; }
    }

    public sealed class DebriefUploader : IDisposable
    {
        /// <summary>
        /// When a file's Name matches an entry here, ignoring case, and its .cy9 copy exists, the
        /// copy is decrypted in memory and uploaded in plain form.
        /// </summary>
        public static readonly string[] LogsToDecrypt = new string[] { DebriefCollector.EVENT_LOG, @"SubSystems\Brain\brainstem.log", DebriefCollector.MAIN_SCENARIO };
        /// <summary>
        /// The timeouts object only bounds the presigned URL request; other waits use
        /// WebRequestTimeoutMs from the uploader config. A passed client is used as is, otherwise
        /// one is created, and Dispose disposes it either way. Start at the end processes job
        /// folders already on disk.
        /// </summary>
        public DebriefUploader(Action<string> loggerCallback, ITimeouts timeouts, HttpClient client = null)
        {
            this.timeouts = timeouts;
            if (loggerCallback == null)
            {
                throw new ArgumentException("Logger must be set in constructor");
            }
            ConfigStore configLoader = new ConfigStore();
            this.logger = loggerCallback;
            var baseFolderConfig = configLoader.Build<IBaseFolders>();
            this.pendingLogsDataHandle = configLoader.Build<IDebriefUploaderConfig>();

            // The folder stays on disk between runs, so jobs that did not finish are retried
            // later.
            this.uploadRequestsFolder = Path.Combine(baseFolderConfig.DataFolder, @"_pending_logs");
            if (!Directory.Exists(this.uploadRequestsFolder))
            {
                Directory.CreateDirectory(this.uploadRequestsFolder);
            }

            this.sharedMUtex = new object();
            this.uploaderThread = null;

            if (client == null)
            {
                client = new HttpClient();
            }

            this.httpClient = client;
            Start();
        }

        /// <summary>
        /// When multiple debrief data uploads comes in, they are queued up for the upload communication thread
        /// </summary>
        /// <param name="folder">Folder holding the files to be uploaded</param>
        /// <param name="uploadRequest">The url request to be cached</param>
        /// <param name="uploadInfo">Presigned upload urls, if already known</param>
        public void AddUploadJob(string folder, PostDebriefUploadUrlRequestContent uploadRequest, PostDebriefUploadUrlResponseContent uploadInfo)
        {
            logger($"Add upload job from tmp folder={folder}");
            lock (sharedMUtex)
            {
                // With MaxUploadJobs 5 and five job folders present, the new job is logged and
                // dropped without an exception, and Start is not called.
                if (Directory.GetDirectories(uploadRequestsFolder).Length >= pendingLogsDataHandle.MaxUploadJobs)
                {
                    logger("Too many on-going uploads. New request dropped");
                    return;
                }
                // The whole job is built under the lock, so the thread's listing, also taken under
                // the lock, cannot include a half-copied folder.
                String jobFolder = Path.Combine(uploadRequestsFolder, Guid.NewGuid().ToString());
                if (!Directory.Exists(jobFolder))
                {
                    Directory.CreateDirectory(jobFolder);
                    Utils.CopyFilesAndFolders(folder, jobFolder);
                    WriteEncryptedJson(uploadRequest, jobFolder, "request.data");

                    if (uploadInfo != null)
                    {
                        WriteEncryptedJson(uploadInfo, jobFolder, "response.data");
                    }
                }
                else
                {
                    // A clash with an existing folder throws from inside the lock; the lock
                    // statement releases it on the way out.
                    logger("Duplicate job id detected");
                    throw new InvalidOperationException();
                }
            }

            // Check if the uploader thread is already started, if not, try to start it
            Start();
        }

        // Starts the upload thread
        private void Start()
        {
            // The thread handles one listing of job folders and then exits. A job added after that
            // listing waits for the next Start. The ready event is recreated and waited on for at
            // most WebRequestTimeoutMs.
            if (uploaderThread == null || !uploaderThread.IsAlive)
            {
                uploadThreadReadyEvent = new AutoResetEvent(false);
                uploaderThread = new Thread(UploadThread);
                uploaderThread.Start();
                uploadThreadReadyEvent.WaitOne(pendingLogsDataHandle.WebRequestTimeoutMs);
            }
        }

        /// <summary>
        /// Reading t.Result waits for completion and rethrows a failure as AggregateException. That
        /// ends ProcessSingleUploadRequest for the job, UploadThread logs it, and the folder stays
        /// for a later run.
        /// </summary>
        public PostDebriefUploadUrlResponseContent GetPresignedURLs(PostDebriefUploadUrlRequestContent request)
        {
            ConfigServiceClient apiClient = new ConfigServiceClient();
            Task<PostDebriefUploadUrlResponseContent> t = apiClient.PostDebriefUploadURLRequest(request);
            t.Wait(this.timeouts.WebRequestTimeoutMs);
            return t.Result;
        }

        // Upload thread
        private void UploadThread()
        {
            try
            {
                logger("Upload thread started");
                // Signalling first lets Start return without waiting for the connectivity test.
                uploadThreadReadyEvent.Set();

                try
                {
                    // Any failure here, including a missing TestRequestURL setting, counts as no
                    // connection and ends the thread without touching any job.
                    var webRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["TestRequestURL"]);
                    webRequest.KeepAlive = false;
                    webRequest.Timeout = pendingLogsDataHandle.WebRequestTimeoutMs;
                    using (((HttpWebResponse)webRequest.GetResponse()))
                    {
                        logger("Internet test OK");
                    }
                }
                catch
                {
                    logger("Internet down");
                    return;
                }

                // Get directories
                String[] remains;
                lock (sharedMUtex)
                {
                    // Jobs are processed outside the lock, so AddUploadJob is only held back while
                    // the folder list is read.
                    remains = Directory.GetDirectories(uploadRequestsFolder);
                }

                if (remains != null)
                {
                    foreach (string f in remains)
                    {
                        if (f == null)
                            break;
                        try
                        {
                            ProcessSingleUploadRequest(f);
                        }
                        catch (Exception ex)
                        {
                            // Each job's failure is logged and the loop moves on, so one bad job
                            // does not block the rest.
                            logger(string.Format("Failed processing upload request in {0}, case of  {1}", f, ex));
                        }
                    }
                }
                logger("Upload thread is terminating");
            }
            catch (ThreadAbortException)
            {
                // Dispose's Abort raises this. The runtime rethrows it after this handler, which
                // ends the thread.
                logger("Debrief uploader aborted!");
            }
            catch (Exception ex)
            {
                logger(string.Format("Failed uploading from {0} in {1}, case of  {2}", "_pending_logs", "upload thread", ex));
            }
        }

        private void ProcessSingleUploadRequest(string dir)
        {
            // Without request.data no URLs can be requested, so the job is deleted outright.
            string uploadRequestFilepath = Path.Combine(dir, "request.data");
            if (!File.Exists(uploadRequestFilepath))
            {
                logger($"Request file missing from cached upload attempt. Is the runsettings file set up correct?  {dir}");
                Directory.Delete(dir, true);
                return;
            }
            PostDebriefUploadUrlRequestContent uploadRequest = ReadEncryptedJson<PostDebriefUploadUrlRequestContent>(uploadRequestFilepath);
            string uploadInfoFilepath = Path.Combine(dir, "response.data");
            PostDebriefUploadUrlResponseContent uploadInfo = null;

            bool deleteUploadInfoFilepath = true;
            // There are at most two passes. Cached URLs are tried and their file deleted; if files
            // remain, the second pass fetches fresh URLs. Fresh URLs are saved and end the loop,
            // so each call fetches at most once.
            for (int c = 0; c < 2; ++c)
            {
                if (File.Exists(uploadInfoFilepath))
                {
                    logger($"Found presigned upload urls");
                    uploadInfo = ReadEncryptedJson<PostDebriefUploadUrlResponseContent>(uploadInfoFilepath);
                    File.Delete(uploadInfoFilepath);
                    deleteUploadInfoFilepath = true;
                }
                else
                {
                    logger($"Requesting presigned urls for upload");
                    uploadInfo = GetPresignedURLs(uploadRequest);
                    deleteUploadInfoFilepath = false;
                }


                try
                {
                    int numUploadSuccess = 0;
                    int numUploadRequests = 0;
                    int maxTriesForAnUpload = 0;

                    // Files already recorded as sent count as successes without uploading again,
                    // so the folder goes once every listed file has succeeded in this or an
                    // earlier run.
                    foreach (PresignedUploadRequestContainer tmp in uploadInfo.PresignedRequests)
                    {
                        ++numUploadRequests;
                        UploadFile(tmp, tmp.FileToUpload, dir, ref numUploadSuccess, ref maxTriesForAnUpload);
                    }

                    if (numUploadSuccess == numUploadRequests)
                    {
                        logger($"Uploading of files from {dir} OK!");
                        Directory.Delete(dir, true);
                        break;
                    }

                    logger(string.Format("Uploading of files from {0} ({1}) partially succeeded. Max tries {2}", "_pending_logs", dir, maxTriesForAnUpload));
                    // The limit is passed only when some unsent file's count goes above it. With
                    // MaxUploadTries 3, a file is tried up to 4 times in total before the job is
                    // dropped.
                    if (maxTriesForAnUpload > pendingLogsDataHandle.MaxUploadTries)
                    {
                        logger($"Uploading of files from {dir} failed too many times. Will give up!");
                        Directory.Delete(dir, true);
                    }
                }
                catch (Exception ex)
                {
                    logger(string.Format("Exception caught when uploading to {0}:  {1}", "_pending_logs", ex));
                }

                // Do not attempt to get new URL pair if there is already some good sitting around
                //  But only attemp this once
                if (!deleteUploadInfoFilepath)
                {
                    // This is skipped when the folder was just deleted for too many tries.
                    if (Directory.Exists(dir))
                        WriteEncryptedJson(uploadInfo, dir, "response.data");
                    logger("Wrote down new presigned urls to disk");
                    break;
                }
            }
        }


        // This is not an efficient approach, it needs a profiling review
        //https://stackoverflow.com/questions/1738453/efficient-way-of-getting-stream-as-byte
        private T ReadEncryptedJson<T>(String filepath)
        {
            // The whole file is run through a Crypt stream set to Decrypt and parsed as UTF-8
            // JSON. The same two converters as WriteEncryptedJson are used, so request and
            // response objects read back as written.
            using (MemoryStream decoded = new MemoryStream(File.ReadAllBytes(filepath)))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    using (Crypt cryptStream = new Crypt(decoded, Crypt.Direction.Decrypt, A.C.a, A.C.A))
                    {
                        cryptStream.CopyTo(m);
                        cryptStream.FlushFinal();
                        m.Flush();
                        m.Seek(0, SeekOrigin.Begin);
                        var json = System.Text.Encoding.UTF8.GetString(m.GetBuffer());
                        var settings = new JsonSerializerSettings();
                        settings.Converters.Add(new ConfigService.StringValuesConverter());
                        settings.Converters.Add(new ConfigService.CustomHeaderDictionaryConverter());
                        return JsonConvert.DeserializeObject<T>(json, settings);
                    }
                }
            }
        }

        /// <summary>
        /// The object is serialized to indented UTF-8 JSON and written through a Crypt stream set
        /// to Encrypt. File.Create replaces any existing file of that name.
        /// </summary>
        private void WriteEncryptedJson(object o, string folder, string filename)
        {
            var tmp = o;
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new ConfigService.StringValuesConverter());
            settings.Converters.Add(new ConfigService.CustomHeaderDictionaryConverter());
            var json = JsonConvert.SerializeObject(tmp, Newtonsoft.Json.Formatting.Indented, settings);

            using (MemoryStream m = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json)))
            {
                using (FileStream fs = File.Create(Path.Combine(folder, filename)))
                {
                    using (Crypt cryptStream = new Crypt(fs, Crypt.Direction.Encrypt, A.C.a, A.C.A))
                    {
                        m.CopyTo(cryptStream);
                        cryptStream.FlushFinal();
                    }
                }
            }
        }

        public bool UploadFile(PresignedUploadRequestContainer container, FileMetaInfo fileToUpload, string workFolder, ref int numUploadSuccess, ref int maxTriesForAnUpload)
        {
            UploadState us = new UploadState();

            // Path SessionData and Name Event.log give workFolder\SessionData\Event.log, with
            // Event.log.state.json beside it. A null Path puts the file directly in the job
            // folder.
            string filepath = Path.Combine(workFolder, fileToUpload.Path != null ? Path.Combine(fileToUpload.Path, fileToUpload.Name) : fileToUpload.Name);
            string filepathStateFile = filepath + ".state.json";
            if (File.Exists(filepathStateFile))
            {
                var json = File.ReadAllText(filepathStateFile);
                us = JsonConvert.DeserializeObject<UploadState>(json);
            }

            // True is returned only for a success recorded earlier. A success in this call returns
            // false, so callers rely on numUploadSuccess.
            if (us.Success)
            {
                ++numUploadSuccess;
                return true;
            }

            // The count rises before sending, and maxTriesForAnUpload keeps the highest count
            // among files tried in this pass.
            ++us.Tries;
            maxTriesForAnUpload = Math.Max(us.Tries, maxTriesForAnUpload);
            try
            {
                string filepathBackupFile = filepath + ".cy9";
                // If the .cy9 copy is missing, the plain file at filepath is sent instead.
                if (LogsToDecrypt.Contains(fileToUpload.Name, System.StringComparer.InvariantCultureIgnoreCase) && File.Exists(filepathBackupFile))
                {
                    using (MemoryStream encoded = new MemoryStream(File.ReadAllBytes(filepathBackupFile)))
                    using (MemoryStream decoded = new MemoryStream())
                    {
                        using (Crypt c = new Crypt(encoded, Crypt.Direction.Decrypt, A.C.a, A.C.A))
                        {
                            c.CopyTo(decoded);
                            c.FlushFinal();
                            decoded.Flush();
                            decoded.Seek(0, System.IO.SeekOrigin.Begin);
                            using (StreamContent content = new StreamContent(decoded))
                            {
                                using (HttpRequestMessage requestMessage = ToHTTPRequest(container, content))
                                {
                                    Task<HttpResponseMessage> t = httpClient.SendAsync(requestMessage);
                                    // A timeout or non-success status leaves Success false, so the
                                    // file is tried again on a later run.
                                    if (t.Wait(pendingLogsDataHandle.WebRequestTimeoutMs) && t.Result.IsSuccessStatusCode)// Includes header, body, etc...
                                    {
                                        us.Success = true;
                                        ++numUploadSuccess;
                                    }
                                    else
                                    {
                                        logger("Upload to S3 failed. S3 status= "+t.Result?.StatusCode 
                                            +", S3 message= " + t.Result?.ReasonPhrase
                                            +", S3 content= " + t.Result?.Content);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // If the file is missing, FileMode.Open throws. The catch below logs it, and
                    // the attempt is still recorded.
                    using (StreamContent content = new StreamContent(new FileStream(filepath, FileMode.Open)))
                    {
                        using (HttpRequestMessage requestMessage = ToHTTPRequest(container, content))
                        {
                            Task<HttpResponseMessage> t = httpClient.SendAsync(requestMessage);
                            if (t.Wait(pendingLogsDataHandle.WebRequestTimeoutMs) && t.Result.IsSuccessStatusCode)// Includes header, body, etc...
                            {
                                us.Success = true;
                                ++numUploadSuccess;
                            }
                            else
                            {
                                logger("Upload to S3 failed. S3 status= "+t.Result?.StatusCode 
                                            +", S3 message= " + t.Result?.ReasonPhrase
                                            +", S3 content= " + t.Result?.Content);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger("Unexpected Exception in some step during file upload process  :" + e);
            }
            // Save state state of upload for next attempt if next attempt
            File.WriteAllText(filepathStateFile, JsonConvert.SerializeObject(us));
            return false;
        }

        private HttpRequestMessage ToHTTPRequest(PresignedUploadRequestContainer container, StreamContent content)
        {
            // This builds a PUT of the body to the presigned URL, typed as
            // application/octet-stream.
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(container.PresignedRequest.URL),
                Content = content
            };

            // NOTE: Careful! if we try to set headers on request.Headers, HttpClient will complain about duplicate headers.
            // For example, Microsoft.Extensions.Primitives.StringValues [] headers will contain for the key Content-Type, the value
            // of HttpContent Header "application/octet-stream", so it's important to avoid adding all of headers hard-blindly... 
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");

            foreach (var header in container.PresignedRequest.SignedHeader.Headers)
            {
                // Names starting with Content, in any case, go on the content headers, since
                // HttpClient rejects content headers on the request. Content-MD5 goes to
                // content.Headers; Host goes to request.Headers.
                if (header.Key.StartsWith(HttpContentHeadersPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    content.Headers.Add(header.Key, header.Value.AsEnumerable());
                }
                else
                {
                    request.Headers.Add(header.Key, header.Value.AsEnumerable());
                }
            }

            return request;
        }

        // Wait for upload-thread to complete all upload attempts
        // Return true if the upload thread finished within the timeout
        // Return false otherwise
        public bool WaitForUploads(int timeoutMs)
        {
            bool result = false;
            try
            {
                // Join on a thread that has already ended returns true at once. With no thread,
                // false is returned.
                if (uploaderThread != null)
                {
                    result = uploaderThread.Join(timeoutMs);
                }
            }
            catch (Exception e)
            {
                logger("Error joining upload thread when waiting for uploads: " + e);
            }

            return result;
        }

        public void Dispose()
        {
            logger("Calling Debrief Uploader Dispose...");
            // Aborting raises ThreadAbortException inside UploadThread, which logs it before the
            // client is disposed.
            if (uploaderThread != null && uploaderThread.IsAlive)
            {
                uploaderThread.Abort();
            }
            if (httpClient != null)
            {
                httpClient.Dispose();   // Make sure it is executed last
            }
        }

        private const string DEBRIEF_UPLOAD_REQUEST_FILENAME = "request.data";
        private const string UPLOAD_REQUEST_RESPONSE_FILENAME = "upload.data";
        private const string STATE_FILENAME_SUFFIX = ".state.json";
        private const string ENCRYPTED_FILE_SUFFIX = ".cy9";
        /// <summary>
        /// ToHTTPRequest matches this prefix ignoring case to route signed headers onto the
        /// content.
        /// </summary>
        private static string HttpContentHeadersPrefix = "Content";

        /// <summary>
        /// This supplies MaxUploadJobs, MaxUploadTries and WebRequestTimeoutMs.
        /// </summary>
        private readonly IDebriefUploaderConfig pendingLogsDataHandle;
        private readonly string uploadRequestsFolder;

        /// <summary>
        /// This lock guards job folder creation in AddUploadJob against the thread's folder
        /// listing.
        /// </summary>
        private readonly object sharedMUtex;
        private Thread uploaderThread;
        /// <summary>
        /// A new event is created on each Start, and the new thread sets it once it begins.
        /// </summary>
        private AutoResetEvent uploadThreadReadyEvent;
        readonly HttpClient httpClient;

        private readonly Action<string> logger;

        private ITimeouts timeouts;
    }
}
