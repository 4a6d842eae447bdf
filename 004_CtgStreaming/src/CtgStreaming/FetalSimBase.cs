/*
 * Keeps the simulator's parameter set as named numbers, turns it into the native input structure,
 * and reads samples from the native output; subclasses supply start, poll and stop. Construction
 * fills in defaults, maps them to inputs and starts the backend via Reset. Parameters change
 * through SetValue or Update, but only ApplyCurrentPattern copies them into input, so Update and
 * the callers of SetValue call it afterwards. Tick polls once and packs FHR, pressure and phase
 * from output.
 */
using System;
using Zalrevel.ScenarioFileLib;
using System.Globalization;

namespace CtgStreaming
{
    abstract class FetalSimBase
    {
        /// <summary>
        /// Native structures passed by reference on each poll. input is rebuilt from
        /// currentPattern, and Tick reads output.
        /// </summary>
        protected FETAL_INPUT input;
        protected FETAL_OUTPUT output;

        CtgPatternItem currentPattern;

        protected FetalSimBase()
        {
            currentPattern = new CtgPatternItem();

            input = new FETAL_INPUT();
            output = new FETAL_OUTPUT();


            Reset();
        }

        /// <summary>
        /// Order matters: defaults must exist before ApplyCurrentPattern reads every key, and
        /// inputs must be set before the backend starts. Values already stored are kept.
        /// </summary>
        public void Reset()
        {
            EnsureAllParametersExist();
            ApplyCurrentPattern();
            StartDll();
        }


        public event Action<string> Trace;

        private void DoTrace(string msg)
        {
            if (Trace != null)
                Trace(msg);
        }

        public Tuple<double, double, CONTRACT_PHASE> Tick()
        {
            PollDll();


            // A NaN pressure is reported as -1 so callers that average it do not get NaN.
            if (double.IsNaN(output.contractionPressure))
                output.contractionPressure = -1;

            return new Tuple<double, double, CONTRACT_PHASE>(output.FHR, output.contractionPressure, output.phase);
        }

        /// <summary>
        /// Adds each known parameter only when it is absent, so it never overwrites a value.
        /// GetValue and ApplyCurrentPattern throw for any key missing from this list.
        /// </summary>
        public void EnsureAllParametersExist()
        {
            currentPattern.AddValueIfNotExists("FhrBaseline", 140);
            currentPattern.AddValueIfNotExists("FhrOffset", 0);
            currentPattern.AddValueIfNotExists("FhrAcc", 0);
            currentPattern.AddValueIfNotExists("FhrLateDecel", 0);
            currentPattern.AddValueIfNotExists("FhrVariableDecel", 0);
            currentPattern.AddValueIfNotExists("FhrSynchedDecel", 0);
            currentPattern.AddValueIfNotExists("FhrEarlyDecel", 0);
            currentPattern.AddValueIfNotExists("FhrSinusoid", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelInUse", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelPreTime", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelSmooth", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelDecTime", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelDuration", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelAccTime", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelDepth", 0);
            currentPattern.AddValueIfNotExists("FhrCustomDecelSlope", 0);
            currentPattern.AddValueIfNotExists("LTVGain", 1.4);
            currentPattern.AddValueIfNotExists("LTVFreq", 0.1);
            currentPattern.AddValueIfNotExists("STVGain", 1.2);
            currentPattern.AddValueIfNotExists("UaBaseline", 15);
            currentPattern.AddValueIfNotExists("UaOffset", 0);
            currentPattern.AddValueIfNotExists("UaDuration", 0);
            currentPattern.AddValueIfNotExists("UaHeight", 45);
            currentPattern.AddValueIfNotExists("UaInterval", 60);
        }



        /// <summary>
        /// Depth doubles as the switch for custom decelerations: "0.5" stores InUse 1 and depth
        /// 0.5, while empty, null, zero or negative input stores 0 for both. Other ids try an
        /// invariant float first, then a bool ("true" becomes 1). A value that is neither is
        /// ignored and the old value stays.
        /// </summary>
        public void SetValue(string id, string value)
        {
            if (id == "FhrCustomDecelDepth")
            {
                bool isInUse = (value != null && value.Trim() != "" && double.Parse(value, CultureInfo.InvariantCulture) > 0);
                currentPattern.AddValue("FhrCustomDecelInUse", isInUse ? 1 : 0);
                currentPattern.AddValue("FhrCustomDecelDepth", isInUse ? double.Parse(value, CultureInfo.InvariantCulture) : 0);
            }
            else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float convertedValue))
            {
                currentPattern.AddValue(id, convertedValue);
            }
            else if (bool.TryParse(value, out bool convertedBool))
            {
                currentPattern.AddValue(id, convertedBool ? 1 : 0);
            }
        }



        /// <summary>
        /// Sinusoid is reported as a bool string; any other id is returned as the stored float in
        /// invariant "G" form. An unknown id throws ArgumentException.
        /// </summary>
        public string GetValue(string id)
        {
            if (id == "FhrSinusoid")
            {
                if (currentPattern.GetValue(id) != 0)
                    return "true";
                else
                    return "false";
            }
            else
            {
                return currentPattern.GetValue(id).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes all parameters of one phase, then reapplies once, so the inputs change together.
        /// </summary>
        public void Update(CtgPhase phase)
        {
            foreach (var pair in phase.ParamCol)
            {
                SetValue(pair.Id, pair.PrimitiveValue);
            }

            ApplyCurrentPattern();
        }

        public void ApplyCurrentPattern()
        {
            input.baseHR = currentPattern.GetValue("FhrBaseline") + currentPattern.GetValue("FhrOffset");
            input.fHypotension = currentPattern.GetValue("FhrAcc");
            input.LTVBaseGain = currentPattern.GetValue("LTVGain");
            input.LTVBaseFreq = currentPattern.GetValue("LTVFreq");
            input.STVBaseGain = currentPattern.GetValue("STVGain");


            // Any positive value x becomes 0.5 + 0.5x (e.g. 0.4 becomes 0.7), so a nonzero setting
            // starts at half strength; zero and negative values pass through unchanged.
            float latedecel = currentPattern.GetValue("FhrLateDecel");

            if (latedecel > 0)
                latedecel = 0.5f + latedecel * 0.5f;

            input.PlacentalInsuff = latedecel;
            input.CordCompress = currentPattern.GetValue("FhrVariableDecel");
            input.HeadCompress = currentPattern.GetValue("FhrEarlyDecel");

            input.fSinusoid = (int)currentPattern.GetValue("FhrSinusoid");


            // A duration of 0 is treated as 1, and 1 selects a flat UA: the gain is baseline plus
            // offset only, and the interval is fixed at 24*60 = 1440. Otherwise the height is
            // added on top (45+15+0 = 60), and UaInterval is divided by 60, so 60 becomes 1.
            input.contractCT = currentPattern.GetValue("UaDuration");
            if (input.contractCT == 0)
                input.contractCT = 1;
            if (input.contractCT == 1)
            {
                input.contractBaseGain = currentPattern.GetValue("UaBaseline") + currentPattern.GetValue("UaOffset");
                input.contractInterval = 24 * 60;
            }
            else
            {
                input.contractBaseGain = currentPattern.GetValue("UaHeight") + currentPattern.GetValue("UaBaseline") + currentPattern.GetValue("UaOffset");
                input.contractInterval = currentPattern.GetValue("UaInterval") / 60;
            }

            // Synched decels scale with the contraction: with contractCT 1.5 and factor 1,
            // duration is 1.2, depth is 60 and onset is (1.5-1.2)/2 = 0.15, which centres the
            // decel in the contraction.
            float isSynchedDecel = currentPattern.GetValue("FhrSynchedDecel");

            if (isSynchedDecel != 0)
            {
                input.ControlledDecels = 1;
                input.DecelDuration = 0.8f * input.contractCT * isSynchedDecel;
                input.DecelHRDepth = 60 * isSynchedDecel;
                input.DecelOnset = (input.contractCT - input.DecelDuration) / 2;
            }
            else
            {
                input.ControlledDecels = 0;
            }

            // Runs after the synched branch, so a custom decel overrides its onset, duration and
            // depth. The custom times are fractions of contractCT.
            if (currentPattern.GetValue("FhrCustomDecelInUse") != 0)
            {
                input.CustomDecelInUse = 1;
                input.ControlledDecels = 1;
                input.DecelOnset = currentPattern.GetValue("FhrCustomDecelPreTime") * input.contractCT;
                input.DecelCustomDecTime = currentPattern.GetValue("FhrCustomDecelDecTime") * input.contractCT;
                input.DecelDuration = currentPattern.GetValue("FhrCustomDecelDuration") * input.contractCT;
                input.DecelCustomAccTime = currentPattern.GetValue("FhrCustomDecelAccTime") * input.contractCT;
                input.DecelHRDepth = 60 * currentPattern.GetValue("FhrCustomDecelDepth");
                input.DecelCustomSlope = currentPattern.GetValue("FhrCustomDecelSlope");
                input.DecelCustomSmooth = currentPattern.GetValue("FhrCustomDecelSmooth");
            }
            else
            {
                input.CustomDecelInUse = 0;
            }

            input.tonus = currentPattern.GetValue("UaBaseline") + currentPattern.GetValue("UaOffset");

            // The remaining inputs are rewritten to the same fixed values on every apply.
            input.inLabor = 1;

            input.fStimulation = 0;
            input.BasefSPO2 = 0;
            input.dilatation = 6.5f;
            input.MomPosition = MOM_POSITION.SUPINE;
            input.effacement = 0;
            input.station = 0;
            input.pushing = 0;
            input.MomOnO2 = 0;
            input.Amnioinfusion = 0;

            input.InhibitRandom = 1;
            input.UARef = 0;
            input.Oxytocin = 0;
            input.Terbutaline = 0;
            input.MagnesiumSulfate = 0;
            input.Nifedipine = 0;
            input.OpenIV = 0;
            input.ProlapsedCord = 0;
        }

        public abstract int StartDll();
        public abstract int PollDll();
        public abstract int StopDll();

    }
}
