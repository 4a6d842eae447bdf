/*
 * Checks that LleapSimulationEventHubHandlerService posts its events as JSON to an HTTP endpoint,
 * and that it logs instead of failing when no hub is set or the hub cannot be reached. The first
 * test runs a local HttpListener on a free port, sends three events, and inspects the bodies the
 * listener collected. The hub keeps the manikin context and the training session between calls, so
 * values changed after an event was sent still show up in the end event. The second test captures
 * Trace output to check the log lines.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Lleap.EventHub.Handler.Services;
using Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler;
using Newtonsoft.Json.Linq;
using Xunit;
using Zalrevel.Events.Models;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;

namespace Program.Tests.LleapEventHubHandler
{
    public class EventHubTests
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick a free port, which is read back and released for the
        /// HTTP listener to use.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Trace writes can come from another thread than the test, so every add takes the lock on
        /// Lines.
        /// </summary>
        private class LogCapture : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string message) { lock (Lines) Lines.Add(message); }
            public override void WriteLine(string message) { lock (Lines) Lines.Add(message); }
        }

        [Fact]
        public async Task SimulationEventsReachTheEndpointInTheManikinsContext()
        {
            // HttpListener prefixes must end in "/", so the URL keeps the trailing slash.
            var url = $"http://127.0.0.1:{FreePort()}/events/";
            var bodies = new List<JObject>();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                var serving = Task.Run(async () =>
                {
                    // Serves exactly three requests and answers each with 200, then the task ends,
                    // which is what the wait at the end of the block looks for.
                    while (bodies.Count < 3)
                    {
                        var context = await server.GetContextAsync();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            bodies.Add(JObject.Parse(reader.ReadToEnd()));
                        }
                        context.Response.StatusCode = 200;
                        context.Response.Close();
                    }
                });

                var hub = new LleapSimulationEventHubHandlerService(typeof(EventHubTests).Assembly, EventHubClients.FromSetting(url));
                await hub.SendManikinConnectedEventAsync(new ManikinConnected
                {
                    Context = new Context { ManikinConnectId = "m-1" },
                    Manikin = new Manikin { Name = "SimMan" }
                });
                // Changed after the connect event was sent; the end event must still carry
                // "user-7", so the hub reads the shared context at send time.
                hub.ManikinInfo.Context.ZalrevelConnectUserId = "user-7";   // as the application updates it
                var session = new TrainingSession { Name = "Scenario A", CprProtocol = CprProtocol.Aha_2020 };
                await hub.SendTrainingSessionStartEventAsync(session);
                // The end call gets no session, yet the asserted duration is 5000. The hub
                // therefore sends the session object it kept from the start call, as it stands
                // now.
                session.DurationMs = 5000;   // set by the application when the session ends
                await hub.SendTrainingSessionEndEventAsync(null, null, new CprScore { TotalScorePercentage = 80 }, null);
                // Gives the server up to 10 seconds; if the delay wins, Assert.Same fails instead
                // of the test hanging.
                Assert.Same(serving, await Task.WhenAny(serving, Task.Delay(10000)));
            }

            Assert.Equal(new[] { "ManikinConnected", "TrainingSessionStart", "TrainingSessionEnd" }, bodies.Select(b => (string)b["type"]));
            // All three events must share a single application session id.
            Assert.Single(bodies.Select(b => (string)b["application_session_id"]).Distinct());
            var end = bodies[2];
            Assert.Equal("user-7", (string)end["context"]["zalrevel_connect_user_id"]);
            Assert.Equal("m-1", (string)end["context"]["manikin_connect_id"]);
            Assert.Equal("SimMan", (string)end["data"]["manikin"]["name"]);
            Assert.Equal(5000, (long)end["data"]["training_session"]["duration_ms"]);
            // The enum is serialized by its name, not its number.
            Assert.Equal("Aha_2020", (string)end["data"]["training_session"]["cpr_protocol"]);
            Assert.Equal(80, (int)end["data"]["cpr_score"]["total_score_percentage"]);
        }

        [Fact]
        public async Task WithoutAReachableHubEventsGoToTheLogAndNoSendFails()
        {
            var log = new LogCapture();
            Trace.Listeners.Add(log);
            try
            {
                // With a null setting, the event is written to the trace log instead of being
                // sent.
                var logged = new LleapSimulationEventHubHandlerService(null, EventHubClients.FromSetting(null));
                await logged.SendGenericLogEventAsync(LogLevel.Critical, "disk full", null);

                // Nothing listens on a freshly freed port, so the send must fail quietly and log
                // that the event was not sent.
                var unreachable = new LleapSimulationEventHubHandlerService(null, EventHubClients.FromSetting($"http://127.0.0.1:{FreePort()}/"));
                await unreachable.SendApplicationSessionEndEventAsync(AppEndCause.OOPS);
            }
            finally
            {
                // Trace.Listeners is process-wide, so the capture is removed even if a send
                // throws.
                Trace.Listeners.Remove(log);
            }

            Assert.Contains(log.Lines, l => l.Contains("EventHub GenericLog") && l.Contains("\"message\":\"disk full\"") && l.Contains("\"level\":\"Critical\""));
            Assert.Contains(log.Lines, l => l.Contains("ApplicationSessionEnd not sent"));
        }
    }
}
