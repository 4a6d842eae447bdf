/*
 * Captures what the event hub handler writes to System.Diagnostics tracing and checks the
 * session-end event it builds. EventHubLog registers itself as a trace listener for its lifetime
 * and keeps each line written to it. Last finds the newest line of an event type and parses its
 * JSON data. The test sends a session end built from an event list and guideline settings under
 * Data/ZalrevelUnifiedLogLib. It then reads the guidelines, settings, score and compression
 * statistics back from that event.
 */
namespace Program.Tests.InstructorApplication
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using global::InstructorApplication.Misc;
    using Newtonsoft.Json.Linq;
    using Xunit;

    /// <summary>Captures the events the event hub handler writes to the log (no hub endpoint is set in the tests).</summary>
    internal sealed class EventHubLog : TraceListener
    {
        /// <summary>
        /// Guarded by locking the list itself, since lines may arrive while Last reads.
        /// </summary>
        private readonly List<string> lines = new List<string>();

        public EventHubLog()
        {
            // Added to the global Trace listeners, so every trace in the process lands here until
            // Dispose removes it.
            Trace.Listeners.Add(this);
        }

        /// <summary>
        /// Partial writes are ignored; only whole lines are kept.
        /// </summary>
        public override void Write(string message) { }

        public override void WriteLine(string message)
        {
            lock (lines) lines.Add(message);
        }

        /// <summary>The data of the last event of that type.</summary>
        public JObject Last(string type)
        {
            // Lines read EventHub <type>: <json>, and the payload is the json's data member. With
            // no matching line the result is null.
            string prefix = "EventHub " + type + ": ";
            lock (lines)
            {
                string line = lines.LastOrDefault(l => l.StartsWith(prefix));
                return line == null ? null : (JObject)JObject.Parse(line.Substring(prefix.Length))["data"];
            }
        }

        /// <summary>
        /// Trace events are formatted with their arguments and kept as lines too.
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            WriteLine(string.Format(format, args));
        }

        /// <summary>
        /// Removed from the listeners before disposing, so later traces don't reach a disposed
        /// listener.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }
    }

    public class SimulationEventsHandlerTests
    {
        /// <summary>
        /// Reads a data file from under the test's base folder.
        /// </summary>
        private static string Data(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ZalrevelUnifiedLogLib", name));

        [Fact]
        public async Task TheSessionsCprEventsAndGuidelinesAreSentWithTheSessionEnd()
        {
            using (var log = new EventHubLog())
            {
                await new SimulationEventsHandler().SendTrainingSessionEndEventAsync(Data("EventList.xml"), Data("GuideLineSettings.xml"));

                var end = log.Last("TrainingSessionEnd");
                Assert.NotNull(end);
                var guidelines = end["cpr_scoring_guidelines"];
                // The expected limits come from GuideLineSettings.xml: depth 50 to 60 mm, rate 100
                // to 120 per minute, too-deep check on.
                Assert.Equal((50, 60, 100, 120, true), ((int)guidelines["compressions"]["min_depth_mm"], (int)guidelines["compressions"]["max_depth_mm"],
                    (int)guidelines["compressions"]["min_rate_comp_per_minute"], (int)guidelines["compressions"]["max_rate_comp_per_minute"],
                    (bool)guidelines["compressions"]["too_deep_compression_active"]));
                Assert.Equal((500, 600, 8, 10), ((int)guidelines["ventilations"]["min_volume_ml"], (int)guidelines["ventilations"]["max_volume_ml"],
                    (int)guidelines["ventilations"]["min_rate_vent_per_minute"], (int)guidelines["ventilations"]["max_rate_vent_per_minute"]));
                Assert.True((bool)end["cpr_settings"]["is_handposition_active"]);
                // The expected scores and statistics come from EventList.xml.
                Assert.Equal((91, 87), ((int)end["cpr_score"]["total_score_percentage"], (int)end["cpr_score"]["compression_score_percentage"]));
                var compressions = end["cpr_training_statistics"]["compressions"];
                Assert.Equal(54.505, (double)compressions["average_depth_mm"], 3);
                Assert.Equal(212, (int)compressions["compression_count"]);
                // the event list has no longest hands-off time: the pause is left out, the event is still sent
                Assert.Null(compressions["average_pause_time_ms"]);
            }
        }
    }
}
