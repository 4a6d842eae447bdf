/*
 * Tests the CTG library view model with the options view model and the instructor monitor view
 * model that share it. Covers listing patterns from a folder, applying a pattern, advancing time,
 * pausing, and streaming the curves over UDP to a CtgData receiver. The FetalSim collection keeps
 * these tests from running alongside the other fetal-model tests.
 */
namespace Program.Tests.CtgGUI
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using global::CtgStreaming;
    using global::CtgGUI;
    using global::CtgGUI.Ctg;
    using global::ObsaVex;
    using Xunit;

    /// <summary>The CTG the instructor applies from the library: into 004's curves, the EFM editor's view and the EFM stream.</summary>
    [Collection("FetalSim")]
    public class CtgViewModelTests
    {
        [Fact]
        public void AnAppliedPatternRunsIntoTheEditorsViewAndOutToTheEfmMonitors()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CtgStreaming", "TwoPhasePattern.xml"), Path.Combine(folder, "TwoPhase.xml"));
            // A non-pattern file sits next to the pattern; Patterns must list only "TwoPhase".
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a pattern");

            int port;
            // Binding to port 0 lets the system pick a free loopback port, which is released again
            // when the probe is disposed.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }

            var library = new CtgLibraryViewModel { Folder = folder };
            var options = new CtgOptions_VM(library);
            var editor = new CtgInstructorMonitor_VM(library);
            try
            {
                options.SetupParameters();
                Assert.Equal(new[] { "TwoPhase" }, library.Patterns);

                // The receiver is created before streaming starts, on the same address and port.
                using (var efm = new CtgData(new CtgStreamingBase("127.0.0.2", port, true, null)))
                {
                    library.StartStreaming("127.0.0.2", port);
                    library.SelectedPattern = "TwoPhase";

                    // paused: nothing applied, the CTG stands
                    options.Library.IsEnabled = false;
                    // While disabled, Apply returns false and Advance leaves Time at 0. The editor
                    // shows no step (-1) and NaN for FHR.
                    Assert.False(library.Apply());
                    library.Advance();
                    Assert.Equal(0, library.Time);
                    Assert.Equal(-1, editor.Step);
                    Assert.True(double.IsNaN(editor.Fhr));

                    options.Library.IsEnabled = true;
                    Assert.True(library.Apply());
                    Assert.Equal("TwoPhase", library.AppliedPattern);
                    // 80 advances give 20 editor seconds, so each Advance is 250 ms: 80 × 250 =
                    // 20000 ms, the time passed to GetSample.
                    for (int i = 0; i < 80; i++)
                        library.Advance();

                    CurveBuffer fhr = library.Data.GetBuffer("FHR");
                    Assert.Equal(20, editor.Seconds);
                    Assert.Equal(1, editor.Step);
                    Assert.Equal(fhr.GetSample(20000), editor.Fhr);
                    Assert.Equal(library.Data.GetBuffer("UA").GetSample(20000), editor.Ua);
                    Assert.InRange(editor.Fhr, 100, 190);

                    // Receives until 80 FHR samples have arrived or Receive returns false.
                    while (efm.GetBuffer("FHR").Samples.Count < 80 && efm.Receive())
                    {
                    }
                    // The streamed samples must equal the ones buffered locally.
                    Assert.Equal(fhr.Samples, efm.GetBuffer("FHR").Samples);
                }
            }
            finally
            {
                library.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheApplicationsLibraryListsThePatternsOfTheUsersCtgFolder()
        {
            string name = "TwoPhase" + Guid.NewGuid().ToString("N");
            // A unique file name in the user's CTG folder keeps it from clashing with patterns
            // already there.
            string file = Path.Combine(FolderManager.Get().GetUserCtgDirectory(), name + CtgLibraryViewModel.PatternExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CtgStreaming", "TwoPhasePattern.xml"), file);

            var library = new CtgLibraryViewModel(); // as PaneManager creates it
            try
            {
                Assert.Contains(name, library.Patterns);
                // The first 80 samples are produced before any pattern is applied, so they show
                // the default curve. The 160 later ones follow the pattern.
                for (int i = 0; i < 80; i++)
                    library.Advance();
                library.SelectedPattern = name;
                Assert.True(library.Apply());
                for (int i = 0; i < 160; i++)
                    library.Advance();

                // the default curve holds 140 bpm; the pattern's contraction brings a late deceleration
                var fhr = library.Data.GetBuffer("FHR").Samples;
                Assert.InRange(fhr.Take(80).Min(), 135, 145);
                Assert.InRange(fhr.Skip(80).Min(), 100, 130);
            }
            finally
            {
                library.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void ASessionStartRunsTheCtgFromItsBeginningAndAPauseHoldsIt()
        {
            var library = new CtgLibraryViewModel();
            var obstetrics = new Obstetrics_VM(library, null, null);
            try
            {
                library.Advance();
                CtgData before = library.Data;

                library.IsEnabled = false; // the session starts paused
                // SessionStarting replaces Data. Because the library is paused, Time stays 0 while
                // four sample periods pass.
                obstetrics.SessionStarting();
                Assert.NotSame(before, library.Data);
                Thread.Sleep(4 * CtgData.SamplePeriod);
                Assert.Equal(0, library.Time);

                library.IsEnabled = true;
                Thread.Sleep(4 * CtgData.SamplePeriod);
                library.Stop();
                // Once enabled, the library advances on its own. After about four periods Time
                // lies between one and eight periods, and there is one FHR sample per elapsed
                // period.
                Assert.InRange(library.Time, CtgData.SamplePeriod, 8 * CtgData.SamplePeriod);
                Assert.Equal(library.Time / CtgData.SamplePeriod, library.Data.GetBuffer("FHR").Samples.Count);
            }
            finally
            {
                library.Stop();
            }
        }
    }
}
