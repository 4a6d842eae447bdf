/*
 * Defines the FetalSim collection, whose members run one after another because they share one
 * fetal-model state. Tests CtgGeneration: patterns are added as XML, Tick is driven with times in
 * milliseconds, and the phase steps, contraction phases and string parameters are checked. The
 * helpers build small patterns in code, with one phase per duration and "Id=value" parameters.
 */
namespace Program.Tests.CtgStreaming
{
    using System;
    using System.IO;
    using System.Linq;
    using global::CtgStreaming;
    using Xunit;

    /// <summary>The fetal model (stubs/FetalSim) keeps one state per process: its users don't run in parallel.</summary>
    [CollectionDefinition("FetalSim", DisableParallelization = true)]
    public class FetalSimCollection
    {
    }

    [Collection("FetalSim")]
    public class CtgGenerationTests
    {
        /// <summary>
        /// The pattern file is read again on each access.
        /// </summary>
        internal static string Pattern => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CtgStreaming", "TwoPhasePattern.xml"));

        /// <summary>
        /// MinDuration and MaxDuration are both set to seconds, so the phase lasts exactly that
        /// long. Each "Id=value" becomes a Param, using the text before the first '=' and the text
        /// between the first and second '='.
        /// </summary>
        internal static string Phase(int seconds, params string[] parameters)
        {
            return "<Phase MinDuration=\"" + seconds + "\" MaxDuration=\"" + seconds + "\">"
                + string.Concat(parameters.Select(p => "<Param Id=\"" + p.Split('=')[0] + "\">" + p.Split('=')[1] + "</Param>")) + "</Phase>";
        }

        internal static string PatternOf(params string[] phases)
        {
            return "<s:CtgPattern xmlns:s=\"http://www.zalrevel.com/Scenario\" Id=\"p\" Type=\"COMBINED\">" + string.Concat(phases) + "</s:CtgPattern>";
        }

        [Fact]
        public void TwoPhasePatternGeneratesBaselineThenContractions()
        {
            var generation = new CtgGeneration();
            generation.AddPattern(Pattern);

            // Ticks run from 250 to 9000 ms. Each returns FHR, UA and contraction phase as Item1
            // to Item3.
            var calm = Enumerable.Range(1, 36).Select(i => generation.Tick(i * 250)).ToList();
            Assert.Equal(0, generation.CombinedStep);
            Assert.All(calm, s => Assert.InRange(s.Item1, 130, 150));
            Assert.All(calm, s => Assert.Equal(15, s.Item2, 3));
            Assert.Equal("140", generation.FhrBaseline);

            // Ticks run from 10250 to 60000 ms, so they cross into the second phase.
            var contracting = Enumerable.Range(41, 200).Select(i => generation.Tick(i * 250)).ToList();
            Assert.Equal(1, generation.CombinedStep);
            Assert.Equal("150", generation.FhrBaseline);
            Assert.InRange(contracting.Max(s => s.Item2), 60, 65.01);
            // Merges consecutive equal phases so only the order of phase changes is left.
            var phases = contracting.Select(s => s.Item3).Where((p, i) => i == 0 || p != contracting[i - 1].Item3).ToArray();
            Assert.Equal(new[] { CONTRACT_PHASE.CONTRACTING, CONTRACT_PHASE.CONTRACTED, CONTRACT_PHASE.RELAXING, CONTRACT_PHASE.RELAXED }, phases);

            // After ClearPatterns the step is -1 and the contraction phase RELAXED. A later tick
            // does not start a phase again.
            generation.ClearPatterns();
            Assert.Equal(-1, generation.CombinedStep);
            Assert.Equal(ContractionPhase.RELAXED, generation.ContractionPhase);
            generation.Tick(100000);
            Assert.Equal(-1, generation.CombinedStep);
        }

        [Fact]
        public void PhaseChangeWaitsForTheContractionToEnd()
        {
            var generation = new CtgGeneration();
            generation.AddPattern(PatternOf(Phase(15, "UaDuration=60", "UaInterval=120", "UaHeight=50"), Phase(15, "UaHeight=40")));

            // 20 seconds of ticks take the generator past the first 15-second phase while its
            // 60-second contraction is still running.
            for (int t = 250; t <= 20000; t += 250)
            {
                generation.Tick(t);
            }

            Assert.NotEqual(ContractionPhase.RELAXED, generation.ContractionPhase);
            Assert.Equal(0, generation.UaStep);
        }

        [Fact]
        public void SetParameterChangesOneValue()
        {
            var generation = new CtgGeneration();
            string offset = generation.FhrOffset;

            // SetParameter changes only the baseline: the offset keeps its earlier value, and
            // after 25 s FHR lies within 5 bpm of 120.
            generation.SetParameter("FhrBaseline", "120");
            for (int t = 250; t <= 25000; t += 250)
            {
                generation.Tick(t);
            }

            Assert.Equal("120", generation.FhrBaseline);
            Assert.Equal(offset, generation.FhrOffset);
            Assert.InRange(generation.FHR, 115, 125);
        }

        [Fact]
        public void EmptyCustomDecelDepthTurnsTheCustomDecelOff()
        {
            var generation = new CtgGeneration();
            generation.FhrCustomDecelDepth = "0.5";
            Assert.Equal("1", generation.FhrCustomDecelInUse);

            // An empty depth sets both the depth and the in-use flag to "0".
            generation.FhrCustomDecelDepth = "";

            Assert.Equal("0", generation.FhrCustomDecelInUse);
            Assert.Equal("0", generation.FhrCustomDecelDepth);
        }

        [Fact]
        public void CustomDecelPatternIsAnFhrPattern()
        {
            var generation = new CtgGeneration();
            // A pattern whose only parameter is an FHR one moves FhrStep to 0 but leaves
            // CombinedStep at -1, even though its type is COMBINED.
            generation.AddPattern(PatternOf(Phase(5, "FhrCustomDecelInUse=1")));

            generation.Tick(250);

            Assert.Equal(0, generation.FhrStep);
            Assert.Equal(-1, generation.CombinedStep);
            Assert.Equal("1", generation.FhrCustomDecelInUse);
        }
    }
}
