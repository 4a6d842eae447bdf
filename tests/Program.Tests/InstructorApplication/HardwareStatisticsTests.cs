/*
 * Exercises two hardware statistics paths. The first parses a manikin's statistics XML into
 * integer values, texts, limits and an RTF report. The second seeds the JSON document the handler
 * reads and connects a client. It then calls ConnectionObtained before sending the lifetime event,
 * and reads that event back through EventHubLog.
 */
namespace Program.Tests.InstructorApplication
{
    using System.Threading.Tasks;
    using global::InstructorApplication.Misc;
    using Program.Tests.ObsaVex;
    using Program.Tests.SimulatorServer;
    using Xunit;

    [Collection(SimulatorCollection.Name)]
    public class HardwareStatisticsTests
    {
        private readonly SimulatorFixture simulator;

        public HardwareStatisticsTests(SimulatorFixture simulator)
        {
            this.simulator = simulator;
        }

        [Fact]
        public void TheSimMan3GStatisticsAreParsedIntoValuesTextsAndLimits()
        {
            var statistics = new HardwareStatistics();
            // A limit attribute is stored under the element name plus .limit, beside the element's
            // own value.
            statistics.Parse3GData("<Statistics><CompNum limit=\"500000\">2345</CompNum><OnTimeBatt>120</OnTimeBatt><Serial>SM3G-0042</Serial></Statistics>");

            Assert.Equal(2345, statistics.ValueIntOrNull("CompNum"));
            Assert.Equal(500000, statistics.ValueIntOrNull("CompNum.limit"));
            Assert.Equal(120, statistics.ValueIntOrNull("OnTimeBatt"));
            // A counter absent from the XML gives null, not zero.
            Assert.Null(statistics.ValueIntOrNull("VentNum"));
            Assert.Equal("SM3G-0042", statistics.Texts["Serial"]);
            // Each report line pairs the value with its limit in parentheses and ends with the RTF
            // paragraph mark.
            Assert.Contains("Number of compressions=2345 (500000)\\par ", statistics.Rtf);

            // the requests the manikin answers with no data leave the last statistics as they were
            statistics.Parse3GData("?");
            // The reply ? is ignored, so CompNum still reads 2345.
            Assert.Equal(2345, statistics.ValueIntOrNull("CompNum"));
        }

        [Fact]
        public async Task TheLinkBoxsLifetimeDataIsSentAsTheManikinsLifetimeMetrics()
        {
            // The lifetime counters here reach the metrics under the same names without the
            // lifetime_ prefix.
            ObsaVexServer.SetDoc(simulator, "MM manikinLifetimeData",
                "{\"manikin_lifetime_data\": {\"lifetime_compression_counter\": 1200, \"lifetime_ventilation_counter\": 300, " +
                "\"lifetime_uptime_s\": 3600, \"lifetime_training_session_time_s\": 900, \"lifetime_training_session_compression_counter\": 800}}");
            using (new SimulatorClient(simulator))
            using (var log = new EventHubLog())
            {
                var handler = new SimulationEventsHandler();
                handler.ConnectionObtained(null);
                await handler.SendManikinLifetimeEventAsync();

                var metrics = log.Last("ManikinLifetime")["metrics"];
                // No training-session ventilation counter is given, and it is expected as 0, while
                // power_on_counter, also absent, is expected to be null.
                Assert.Equal((1200, 300, 3600, 900, 800, 0), ((int)metrics["compression_counter"], (int)metrics["ventilation_counter"], (int)metrics["uptime_s"],
                    (int)metrics["training_session_time_s"], (int)metrics["training_session_compression_counter"], (int)metrics["training_session_ventilation_counter"]));
                Assert.Null(metrics["power_on_counter"]);
            }
        }
    }
}
