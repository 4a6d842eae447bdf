/*
 * Tests that CPR guideline settings and an event list load correctly from XML data files. Each
 * test reads a file from Data/ZalrevelUnifiedLogLib under the test output folder through DataFile,
 * passes the text to FromXml on a new object, and then checks the parsed properties. Limits come
 * back as strings, so they are compared as text.
 */
namespace Program.Tests.ZalrevelUnifiedLogLib
{
    using System;
    using System.IO;
    using System.Linq;
    using Xunit;
    using Zalrevel.UnifiedLogLib;
    using static Zalrevel.UnifiedLogLib.Enumerations;

    public class CprSettingsTests
    {
        /// <summary>
        /// The path is built from the application base directory, not the working directory, so the
        /// data files must be copied to the output folder; ReadAllText throws if a file is missing.
        /// </summary>
        static string DataFile(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "ZalrevelUnifiedLogLib", name));

        [Fact]
        public void GuidelinesGiveTheCompressionAndVentilationLimits()
        {
            var settings = new GuideLineSettings();
            settings.FromXml(DataFile("GuideLineSettings.xml"));

            // Arrays are compared element by element, so the expected strings must follow the same
            // order as the properties listed.
            Assert.Equal(new[] { "5000", "6000", "100", "120", "1" }, new[] { settings.CompressionDepthMin.Value,
                settings.CompressionDepthMax.Value, settings.CompressionRateMin.Value, settings.CompressionRateMax.Value,
                settings.CompressionTooDeepSetting.Value });
            Assert.Equal(new[] { "500", "600", "8", "10" }, new[] { settings.VentilationVolumeMin.Value,
                settings.VentilationVolumeMax.Value, settings.VentilationRateMinDuringCPR.Value, settings.VentilationRateMaxDuringCPR.Value });
            Assert.Equal("ERC2021", settings.GuidelinesID.Value);
            // A setting can be present without a valid unit, and a setting the file does not give
            // comes back as null rather than empty.
            Assert.False(settings.CompressionDepthMax.IsValidUnit);
            Assert.Null(settings.VentilationRateMinForVentilationsOnly);
        }

        [Fact]
        public void EventListGivesTheScoreAndStatisticsEvents()
        {
            var events = new EventList();
            events.FromXml(DataFile("EventList.xml"));

            // Single throws on zero or several matches, so these lines also check that each event
            // type appears exactly once.
            var score = events.EvtCol.Single(e => e.Type == TYPEEvent.SCORE.ToString());
            var statistics = events.EvtCol.Single(e => e.Type == TYPEEvent.STATISTICS.ToString());
            // Returns null when the event has no parameter of that type, and throws if two match.
            // Parameter types are matched through TYPEEventParamToString, while event types are
            // matched through the enum's ToString.
            string Param(Evt e, TYPEEventParam type) => e.ParamCol.SingleOrDefault(p => p.Type == TYPEEventParamToString(type))?.Value;

            Assert.Equal((120000L, "QCPR score"), (score.Msecs, score.Caption));
            Assert.False(statistics.IsValidCaption);
            Assert.Equal("87", Param(score, TYPEEventParam.SCORE_NORM_REG_COMP));
            Assert.Equal("91", Param(score, TYPEEventParam.SCORE_AVG_NOR));
            // NR_OF_CPR is on the statistics event but not the score event, which shows that
            // lookups stay within one event.
            Assert.Null(Param(score, TYPEEventParam.NR_OF_CPR));
            Assert.Equal("5450.5", Param(statistics, TYPEEventParam.AVG_CPR_DEPTH));
            Assert.Equal("212", Param(statistics, TYPEEventParam.NR_OF_CPR));
        }
    }
}
