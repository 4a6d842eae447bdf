/*
 * Tests of DebriefUploader against an in-process HttpListener that serves as the internet test,
 * the upload-URL service and the upload target at once. A background thread answers each request.
 * A POST to /debrief/upload-url gets a JSON list of presigned PUT requests, one for each session
 * file. Each PUT stores its body and its x-amz-meta-session header under the request path and is
 * answered with uploadStatus. Any other request gets an empty reply. Each test waits once with
 * WaitForUploads before queuing a session folder with AddUploadJob, then waits again for that job.
 */
namespace Program.Tests.ObsaVex
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using Lleap.Common.Configs.SharedConfigurations;
    using global::ObsaVex.ConfigService;
    using global::ObsaVex.Debrief;
    using Simbox;
    using Xunit;

    /// <summary>
    /// The debrief upload through a small HTTP listener on 127.0.0.1:15080 that answers the uploader's internet test,
    /// serves the scenario cloud's upload-URL service and takes the uploads (App.config points the settings
    /// TestRequestURL and ScenarioCloudServiceUrl here).
    /// </summary>
    public class DebriefUploaderTests : IDisposable
    {
        private class Timeouts : ITimeouts
        {
            /// <summary>
            /// Web requests from the uploader time out after 5000 ms.
            /// </summary>
            public int WebRequestTimeoutMs { get; set; } = 5000;
        }

        private const string EventLogText = "2024-05-06 07:08:09 session started\n";
        private readonly HttpListener listener = new HttpListener();
        private readonly string baseUrl;
        /// <summary>
        /// Uploaded bodies and session headers, keyed by request path. The server thread writes
        /// them and the test thread reads them.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> uploads = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> headers = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// The status every PUT is answered with. It is volatile so the server thread sees a test's
        /// change. xUnit makes a new instance per test, so it stays 200 unless a test sets it.
        /// </summary>
        private volatile int uploadStatus = 200;

        public DebriefUploaderTests()
        {
            baseUrl = "http://127.0.0.1:15080/";
            listener.Prefixes.Add(baseUrl);
            // The listener is started before the serving thread. The thread is a background
            // thread, so it cannot keep the test process alive.
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, and the thread then returns.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                // The body is read in full for every request, though only PUT bodies are kept.
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                string answer = "";
                if (context.Request.HttpMethod == "POST" && path == "/debrief/upload-url")
                {
                    // Two presigned requests, one for each file the session folder holds. The
                    // backslashes in the event log name are doubled so the name stays valid inside
                    // the JSON string.
                    answer = "{\"presigned_requests\":[" +
                        Presigned("sessionData1.xml", "data") + "," +
                        Presigned(DebriefCollector.EVENT_LOG.Replace("\\", "\\\\"), "log") + "]}";
                }
                else if (context.Request.HttpMethod == "PUT")
                {
                    uploads[path] = body;
                    headers[path] = context.Request.Headers["x-amz-meta-session"];
                    // The status is set before anything is written to the response body.
                    context.Response.StatusCode = uploadStatus;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Presigned(string name, string target)
        {
            // Each presigned request points its PUT at baseUrl followed by upload/ and the target,
            // and signs the x-amz-meta-session header with s-1.
            return "{\"file_to_upload\":{\"name\":\"" + name + "\"},\"presigned_request\":{\"url\":\"" + baseUrl + "upload/" + target +
                "\",\"method\":\"PUT\",\"signed_header\":{\"x-amz-meta-session\":[\"s-1\"]}}}";
        }

        private static string SessionFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "obsavex-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The folder holds the plain session data and the event log encrypted with the Crypt
            // arguments used elsewhere, so the uploader has to decrypt the log before sending it.
            File.WriteAllText(Path.Combine(folder, "sessionData1.xml"), "<data/>");
            using (var file = File.Create(Path.Combine(folder, DebriefCollector.EVENT_LOG + ".cy9")))
            using (var crypt = new Crypt(file, Crypt.Direction.Encrypt, A.C.a, A.C.A))
            {
                byte[] text = Encoding.UTF8.GetBytes(EventLogText);
                crypt.Write(text, 0, text.Length);
                crypt.FlushFinal();
            }
            return folder;
        }

        private static PostDebriefUploadUrlRequestContent Request()
        {
            return new PostDebriefUploadUrlRequestContent
            {
                ScenarioID = "sc-1", ScenarioName = "Cardiac", ScenarioVersion = "1", OrganizationID = "org", SessionID = "s-1",
                ScenarioFiles = new FileMetaInfo[0], SessionFiles = new[] { new FileMetaInfo { Name = "sessionData1.xml" } }
            };
        }

        /// <summary>
        /// Pending jobs are folders under Data/_pending_logs, relative to the working directory. A
        /// missing folder counts as no jobs.
        /// </summary>
        private static string[] PendingJobs()
        {
            string pending = Path.Combine("Data", "_pending_logs");
            return Directory.Exists(pending) ? Directory.GetDirectories(pending) : new string[0];
        }

        [Fact]
        public void UploadsTheSessionFilesToTheUrlsOfTheConfigService()
        {
            var log = new ConcurrentQueue<string>();
            using (var uploader = new DebriefUploader(log.Enqueue, new Timeouts()))
            {
                Assert.True(uploader.WaitForUploads(10000));
                uploader.AddUploadJob(SessionFolder(), Request(), null);
                // The uploader's log is joined into the assert message, so a timeout shows what it
                // reported.
                Assert.True(uploader.WaitForUploads(20000), string.Join("\n", log));
            }

            Assert.Equal("<data/>", uploads["/upload/data"]);
            Assert.Equal(EventLogText, uploads["/upload/log"]);   // the encrypted log goes up decrypted
            Assert.Equal("s-1", headers["/upload/data"]);
            // A job whose uploads all succeed leaves no pending folder.
            Assert.Empty(PendingJobs());
        }

        [Fact]
        public void AFailedUploadKeepsTheJobWithItsPresignedUrls()
        {
            // Every PUT is now answered with 500.
            uploadStatus = 500;
            var log = new ConcurrentQueue<string>();
            using (var uploader = new DebriefUploader(log.Enqueue, new Timeouts()))
            {
                Assert.True(uploader.WaitForUploads(10000));
                uploader.AddUploadJob(SessionFolder(), Request(), null);
                Assert.True(uploader.WaitForUploads(20000), string.Join("\n", log));
            }

            // The failed job stays as exactly one pending folder. Its response.data, encrypted
            // like the event log, holds the upload-URL answer with its presigned URLs.
            string job = PendingJobs().Single();
            try
            {
                Assert.True(File.Exists(Path.Combine(job, "response.data")), string.Join("\n", log));
                using (var encoded = File.OpenRead(Path.Combine(job, "response.data")))
                using (var crypt = new Crypt(encoded, Crypt.Direction.Decrypt, A.C.a, A.C.A))
                {
                    string json = new StreamReader(crypt).ReadToEnd();
                    Assert.Contains(baseUrl + "upload/data", json);
                }
            }
            finally
            {
                // The job folder is removed so later runs start with nothing pending.
                Directory.Delete(job, true);
            }
        }

        public void Dispose()
        {
            // Closing the listener also ends the serving thread.
            listener.Close();
        }
    }
}
