/*
 * A single shared instance watches five vital signs, each with a tolerance in its own unit.
 * StartAnalyzing clears the history and starts a thread-pool timer that samples at once and then
 * every five seconds. Each sample passes every connected vital to Observe, and if any of them
 * turned, NeedAttention is raised through ParameterSet.OnUiThread. Setup has the parameter set
 * mirror the vitals.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ElteNoWPF;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Zalrevel.ScenarioFileLib;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;

namespace ElteNo
{
    /// <summary>
    /// Watches the patient's vital signs while a session runs and asks for the prediction pane's attention when one
    /// of them turns: starts rising or falling, or changes direction (beyond its tolerance).
    /// </summary>
    public class PredictionTrendChangeAnalyzer : INeedAttentionInterface
    {
        public enum Direction
        {
            Steady,
            Rising,
            Falling,
        }

        public const int SampleIntervalMs = 5000;

        private static PredictionTrendChangeAnalyzer instance;

        private readonly ParameterSet parameters = new ParameterSet();
        private readonly Dictionary<string, ServerParameter> vitals = new Dictionary<string, ServerParameter>();
        private readonly Dictionary<string, double> tolerances = new Dictionary<string, double>();
        /// <summary>
        /// Per vital, these hold the last value that moved beyond the tolerance and the direction
        /// of that move; no entry means not yet sampled since the last start.
        /// </summary>
        private readonly Dictionary<string, double> lastValues = new Dictionary<string, double>();
        private readonly Dictionary<string, Direction> lastDirections = new Dictionary<string, Direction>();
        private Timer timer;

        public event EventHandler<NeedAttentionArgs> NeedAttention;

        private PredictionTrendChangeAnalyzer(LleapEventHubHandlerService hub)
        {
            Vital(R.ZalrevelResponseEcgHeartRate_bpm, 5);
            Vital(R.ZalrevelResponseSpO2Value_Percent, 2);
            Vital(R.ZalrevelResponseBloodPressureSystolic_mmHg, 5);
            Vital(R.ZalrevelResponseRespirationRR_BreathsPerMinute, 2);
            Vital(R.ZalrevelResponseetCO2Value_mmHg, 3);
        }

        public static PredictionTrendChangeAnalyzer get(LleapEventHubHandlerService hub)
        {
            // The first call creates the instance; later calls return it whatever hub they pass.
            return instance ?? (instance = new PredictionTrendChangeAnalyzer(hub));
        }

        private void Vital(R response, double tolerance)
        {
            string name = Enumerations.AllResponsesEnumToString(response);
            vitals[name] = parameters.Parameter(name);
            tolerances[name] = tolerance;
        }

        /// <summary>Mirrors the vital signs.</summary>
        public void Setup()
        {
            parameters.Setup();
        }

        public bool IsAnalyzing => timer != null;

        public void StartAnalyzing()
        {
            StopAnalyzing();
            lastValues.Clear();
            lastDirections.Clear();
            timer = new Timer(_ => Sample(), null, 0, SampleIntervalMs);
        }

        public void StopAnalyzing()
        {
            timer?.Dispose();
            timer = null;
        }

        private void Sample()
        {
            bool turned = false;
            foreach (var vital in vitals)
                if (vital.Value.IsConnected)
                    turned |= Observe(vital.Key, vital.Value.Double);
            if (turned)
                ParameterSet.OnUiThread(() => NeedAttention?.Invoke(this, new NeedAttentionArgs()));
        }

        /// <summary>Takes a sample of the vital sign; true when its trend turned.</summary>
        public bool Observe(string name, double value)
        {
            // The first sample only sets the baseline, as Steady, and never reports a turn.
            if (!lastValues.TryGetValue(name, out double last))
            {
                lastValues[name] = value;
                lastDirections[name] = Direction.Steady;
                return false;
            }
            double tolerance = tolerances.TryGetValue(name, out double t) ? t : 0;
            var direction = Math.Abs(value - last) <= tolerance ? Direction.Steady : value > last ? Direction.Rising : Direction.Falling;
            // A steady sample keeps the old baseline, so slow drift adds up: heart rate 80, then
            // 83 (steady, within 5), then 86, which is 6 above 80 and counts as Rising.
            if (direction == Direction.Steady)
                return false;
            lastValues[name] = value;
            var previous = lastDirections[name];
            lastDirections[name] = direction;
            // A turn is a change from the last direction: with baseline 80, 86 turns to Rising
            // (true), 92 stays Rising (false), and 85 turns to Falling (true).
            return direction != previous;
        }
    }
}
