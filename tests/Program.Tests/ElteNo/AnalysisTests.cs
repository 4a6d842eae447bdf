/*
 * Makes three separate checks. PredictionTrendChangeAnalyzer.Observe reports when a vital's trend
 * turns. StatisticsDialog.Parse turns counter XML into (name, value, limit) tuples. WarningManager
 * shows instructor warnings through a dialog factory and a dimming callback that can both be
 * replaced. The nested Dialog stub counts ShowDialog calls and keeps the text it was set up with.
 */
namespace Program.Tests.ElteNo
{
    using global::ElteNo;
    using global::ElteNoWPF.WarningManager;
    using Xunit;

    public class AnalysisTests
    {
        [Fact]
        public void ATrendTurnsWhenAVitalStartsMovingOrChangesDirection()
        {
            // The analyzer is started and stopped first, and then Observe is fed values by hand.
            var analyzer = PredictionTrendChangeAnalyzer.get(null);
            const string heartRate = "Zalrevel.Response.Ecg.HeartRate_bpm";
            analyzer.StartAnalyzing();
            analyzer.StopAnalyzing();

            // Worked sequence: 80 is the first value and 83 is a small rise, so neither reports a
            // turn. 90 starts a clear rise (true), 100 continues it (false), and 70 reverses it
            // (true).
            Assert.False(analyzer.Observe(heartRate, 80));
            Assert.False(analyzer.Observe(heartRate, 83));
            Assert.True(analyzer.Observe(heartRate, 90));
            Assert.False(analyzer.Observe(heartRate, 100));
            Assert.True(analyzer.Observe(heartRate, 70));
        }

        [Fact]
        public void StatisticsAreTheManikinsCountersWithTheirLimits()
        {
            // Text that is not XML and unclosed XML both give null instead of throwing.
            Assert.Null(StatisticsDialog.Parse("?"));
            Assert.Null(StatisticsDialog.Parse("<stats><CompNum>"));
            var counters = StatisticsDialog.Parse("<stats><CompNum limit=\"100000\">1234</CompNum><VentNum>56</VentNum></stats>");
            Assert.Equal(("CompNum", "1234", "100000"), (counters[0].Item1, counters[0].Item2, counters[0].Item3));
            // A counter with no limit attribute gets a null limit.
            Assert.Null(counters[1].Item3);
        }

        private class Dialog : ICustomMessageDialog
        {
            public bool IsDisabled { get; set; }
            public int Shown;
            public string Text;
            public CustomDialogResult DialogResult => CustomDialogResult.First;
            public CustomDialogResult? LastChoice => null;
            public System.Drawing.Icon Icon { get; set; }
            public void SetupButtons(string title, string text, string button1, string tooltip1, string button2, string tooltip2,
                string button3 = "", string tooltip3 = "", string button4 = "", string tooltip4 = "") => Text = text;
            public bool? ShowDialog() { Shown++; return true; }
            public void Show(System.Action<CustomDialogResult> buttonPressed) { }
            public void Close() { }
        }

        [Fact]
        public void AWarningShowsOverTheDimmedWindowUnlessTheInstructorDisabledIt()
        {
            var dims = new System.Collections.Generic.List<bool>();
            // The second argument is called with true before the dialog shows and with false after
            // it. The dims list records that order.
            var manager = new WarningManager(null, dim => { dims.Add(dim); return null; });
            var dialog = new Dialog();
            // Every warning id gets the same stub, so Shown counts all dialogs the manager opens.
            manager.CreateDialog = (id, canDisable) => dialog;

            // The part after '|' becomes the dialog text.
            Assert.True(manager.Show(InstructorWarning.FromSimulator("Battery|The manikin's battery is low")));
            Assert.Equal(1, dialog.Shown);
            Assert.Equal("The manikin's battery is low", dialog.Text);
            Assert.Equal(new[] { true, false }, dims);

            // Once the dialog reports itself disabled, neither a simulator warning nor the
            // compressor alarm is shown, and both calls return false.
            dialog.IsDisabled = true;
            Assert.False(manager.Show(InstructorWarning.FromSimulator("Check the hoses")));
            Assert.False(manager.ShowCompressorLeakageAlarmIfTriggered());
            Assert.Equal(1, dialog.Shown);
        }
    }
}
