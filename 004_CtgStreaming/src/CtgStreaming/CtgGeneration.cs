/*
 * Drives a fetal simulator to produce a stream of heart-rate and uterine-activity samples,
 * steering it with timed patterns and with direct parameter writes. Pattern strings arrive through
 * AddPattern and are queued, then parsed into either one combined pattern or up to three separate
 * FHR, BV and UA patterns. On every Tick, each active pattern may return a phase whose parameters
 * are pushed into the simulator before one sample is drawn. Each sample then updates two running
 * averages and the ContractionPhase property. The string properties read and write named
 * parameters held by the simulator object, and every write reapplies the whole parameter set at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zalrevel.ScenarioFileLib;


namespace CtgStreaming
{
    public class CtgGeneration
    {
        /// <summary>
        /// Simulator backend that holds the parameter set and produces samples. The Live setter
        /// replaces it, so every member reaches it through this field rather than keeping its own
        /// reference.
        /// </summary>
        private FetalSimBase dll;

        /// <summary>
        /// Active patterns. ParsePattern keeps the combined pattern and the three separate ones
        /// mutually exclusive, and Tick skips any slot that is null.
        /// </summary>
        private CtgGenerationPattern _FHR = null;
        private CtgGenerationPattern _BV = null;
        private CtgGenerationPattern _UA = null;
        private CtgGenerationPattern _Combined = null;

        /// <summary>
        /// Running averages seeded by the first sample; a value of 0 doubles as the "no sample yet"
        /// marker.
        /// </summary>
        private double averageFHR = 0;
        private double averageUA = 0;

        /// <summary>
        /// Lowest normalised UA seen since the contraction peak, used by HandleContractionPhase to
        /// detect a renewed rise while relaxing.
        /// </summary>
        private double bottom = 0;

        public event Action<string> Trace;

        private void DoTrace(string msg)
        {
            if (Trace != null)
                Trace(msg);
        }

        private Queue<Tuple<double, double>> _sampleBacklog = new Queue<Tuple<double, double>>();

        /// <summary>
        /// Pattern strings waiting to be parsed, drained first-in first-out by
        /// HandleBufferedPatterns.
        /// </summary>
        private Queue<string> appliedPatterns = new Queue<string>();

        /// <summary>
        /// Starts with a live simulator and forwards its Trace messages through this object's Trace
        /// event.
        /// </summary>
        public CtgGeneration()
        {
            dll = new FetalSimLive();
            dll.Trace += dll_Trace;
        }

        void dll_Trace(string obj)
        {
            DoTrace(obj);
        }

        /// <summary>
        /// Write-only switch between backends. Switching to preview stops the current backend and
        /// builds a new one. Every other path ends in Reset, including the one right after a new
        /// live backend is built; Reset refills missing defaults, reapplies parameters and starts
        /// the backend. The phase is forced back to RELAXED in all cases.
        /// </summary>
        public bool Live
        {
            set
            {
                if (value == true && dll is FetalSimPreview)
                {
                    dll.StopDll();
                    dll = new FetalSimLive();
                }
                if (value == false && dll is FetalSimLive)
                {
                    dll.StopDll();
                    dll = new FetalSimPreview();
                }
                else
                {
                    dll.Reset();
                }
                ContractionPhase = ContractionPhase.RELAXED;
            }
        }

        /// <summary>
        /// Advances the simulator one step without applying patterns, filtering or phase tracking.
        /// The sample is discarded and timestamp is not used.
        /// </summary>
        public void PrepTick(int timestamp)
        {
            dll.Tick();
        }

        /// <summary>
        /// Produces one sample as (FHR, contraction pressure, contraction phase). Patterns tick
        /// first so their parameter changes shape this sample. The sample then updates the averages
        /// and the phase, and queued pattern strings are parsed last, so they first act on the next
        /// call.
        /// </summary>
        public Tuple<double, double, CONTRACT_PHASE> Tick(int timestamp)
        {
            // A pattern step counts as done once a contraction phase is under way and UaOffset
            // reads back as "0". GetValue formats with invariant "G", so only an exact zero
            // matches.
            bool done = ContractionPhase != ContractionPhase.RELAXED && dll.GetValue("UaOffset") == "0";

            CtgPhase newPhase;
            // Patterns are applied in the order combined, FHR, BV, UA. If two phases set the same
            // parameter, the later one wins, because each Update overwrites values and reapplies
            // them.
            if (_Combined != null)
            {
                newPhase = _Combined.Tick(timestamp, done);
                if (newPhase != null)
                {
                    DoTrace("Combined PhaseUpdate");
                    dll.Update(newPhase);
                }
            }
            if (_FHR != null)
            {
                newPhase = _FHR.Tick(timestamp, done);
                if (newPhase != null)
                {
                    DoTrace("FHR PhaseUpdate");
                    dll.Update(newPhase);
                }
            }
            if (_BV != null)
            {
                newPhase = _BV.Tick(timestamp, done);
                if (newPhase != null)
                {
                    DoTrace("BV PhaseUpdate");
                    dll.Update(newPhase);
                }
            }
            if (_UA != null)
            {
                newPhase = _UA.Tick(timestamp, done);
                if (newPhase != null)
                {
                    DoTrace("UA PhaseUpdate");
                    dll.Update(newPhase);
                }
            }

            // Pressure arrives as -1 instead of NaN (see FetalSimBase.Tick), so NaN never enters
            // the UA average, though -1 values do.
            var sample = dll.Tick();


            FilterSamples(sample);

            // Mirrors the simulator's phase onto this class's own ContractionPhase enum. A value
            // outside the four cases leaves the previous phase unchanged.
            switch (sample.Item3)
            {
                case CONTRACT_PHASE.RELAXED:
                    ContractionPhase = ContractionPhase.RELAXED;
                    break;
                case CONTRACT_PHASE.CONTRACTING:
                    ContractionPhase = ContractionPhase.CONTRACTING;
                    break;
                case CONTRACT_PHASE.CONTRACTED:
                    ContractionPhase = ContractionPhase.CONTRACTED;
                    break;
                case CONTRACT_PHASE.RELAXING:
                    ContractionPhase = ContractionPhase.RELAXING;
                    break;
            }

            HandleBufferedPatterns();
                      

            return sample;
        }

        public double FHR
        {
            get { return averageFHR; }
        }

        public double UA
        {
            get { return averageUA; }
        }


        /// <summary>
        /// Exponential smoothing that gives the new value a weight of 1/20: an FHR average of 140
        /// and a sample of 160 give (19*140+160)/20 = 141. An average that is exactly 0 is
        /// re-seeded from the next sample instead of being smoothed.
        /// </summary>
        private void FilterSamples(Tuple<double, double, CONTRACT_PHASE> sample)
        {
            if (sample == null)
                return;

            if (averageFHR == 0)
                averageFHR = sample.Item1;
            else
                averageFHR = (19 * averageFHR + sample.Item1) / 20;

            if (averageUA == 0)
                averageUA = sample.Item2;
            else
                averageUA = (19 * averageUA + sample.Item2) / 20;


        }

        public ContractionPhase ContractionPhase { get; private set; }


        /// <summary>
        /// Phase detector that works from the UA average alone. norm scales the UA above baseline
        /// by UaOffset plus UaHeight: with values 15, 0 and 45, a UA average of 20 gives 5/45 ≈
        /// 0.11, which moves RELAXED to CONTRACTING. The entry and fall-back thresholds differ
        /// (0.05 up, 0.04 back), so small noise does not flip the phase.
        /// </summary>
        private void HandleContractionPhase()
        {
            double min = double.Parse(UaOffset, CultureInfo.InvariantCulture);
            double max = double.Parse(UaHeight, CultureInfo.InvariantCulture);
            double baseline = double.Parse(UaBaseline, CultureInfo.InvariantCulture);

            double norm = (UA - baseline) / (min + max);

            // The division has already run; a zero sum gives infinity or NaN there, which is
            // replaced by 0 here so the comparisons below stay meaningful.
            if (min + max == 0)
                norm = 0;

            switch (ContractionPhase)
            {
                // Ignore.
                default:
                    return;

                case ContractionPhase.RELAXED:
                    {
                        if (norm > 0.05)
                            ContractionPhase = ContractionPhase.CONTRACTING;
                    }

                    return;
                case ContractionPhase.CONTRACTING:
                    {
                        if (norm > 0.85)
                            ContractionPhase = ContractionPhase.CONTRACTED;
                        else if (norm < 0.04)
                            ContractionPhase = ContractionPhase.RELAXED;
                    }
                    return;

                case ContractionPhase.CONTRACTED:
                    {
                        if (norm < 0.85)
                            ContractionPhase = ContractionPhase.RELAXING;

                        // Tracks norm while contracted so the relaxing branch starts its minimum
                        // from the last contracted value.
                        bottom = norm;
                    }
                    return;

                case ContractionPhase.RELAXING:
                    {
                        if (norm < 0.02)
                            ContractionPhase = ContractionPhase.RELAXED;

                        // Relaxing ends either near baseline or when norm climbs more than 0.02
                        // above its lowest point, e.g. bottom 0.30 and norm 0.33.
                        if (bottom > norm)
                            bottom = norm;
                        else if (norm > bottom + 0.02)
                            ContractionPhase = ContractionPhase.RELAXED;


                    }
                    return;
            }
        }

        /// <summary>
        /// Stores the value in the simulator's parameter set and immediately pushes the full set to
        /// its inputs. Most unparsable strings are dropped without error (see
        /// FetalSimBase.SetValue).
        /// </summary>
        public void SetParameter(string id, string value)
        {
            dll.SetValue(id, value);
            dll.ApplyCurrentPattern();
        }

        /// <summary>
        /// Drops all patterns, restarts the simulator, then runs it 6000 steps with the samples
        /// discarded before the next Tick. Stored parameter values and the running averages are
        /// left as they are.
        /// </summary>
        public void ClearPatterns()
        {
            _FHR = null;
            _BV = null;
            _UA = null;
            _Combined = null;

            ContractionPhase = ContractionPhase.RELAXED;
            dll.Reset();

            for (int i = 0; i < 6000; i++)
                dll.Tick();

        }

        private void HandleBufferedPatterns()
        {
            while (appliedPatterns.Count > 0)
            {
                ParsePattern(appliedPatterns.Dequeue());
            }
        }

        /// <summary>
        /// Queues the string and parses it at once, so the pattern is active before the next Tick.
        /// </summary>
        public void AddPattern(string newPattern)
        {
            appliedPatterns.Enqueue(newPattern);

            HandleBufferedPatterns();
        }

        /// <summary>
        /// Any construction failure is reported on the console and the string is discarded, leaving
        /// the current patterns untouched. A combined pattern replaces all three separate ones. A
        /// separate pattern replaces only its own slot; if a combined pattern was active, it ends
        /// that pattern and refills any missing parameter defaults.
        /// </summary>
        private void ParsePattern(string newPattern)
        {
            CtgGenerationPattern incoming;
            try
            {
                incoming = new CtgGenerationPattern(newPattern);
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to create CtgGenerationPattern");
                return;
            }

            if (incoming.IsCombined)
            {
                _FHR = null;
                _BV = null;
                _UA = null;
                _Combined = incoming;
            }
            else if (incoming.IsFHR)
            {
                _FHR = incoming;
                if (_Combined != null)
                {
                    _Combined = null;

                    dll.EnsureAllParametersExist();
                }
            }
            else if (incoming.IsBV)
            {
                _BV = incoming;
                if (_Combined != null)
                {
                    _Combined = null;
                    dll.EnsureAllParametersExist();
                }
            }
            else if (incoming.IsUA)
            {
                _UA = incoming;
                if (_Combined != null)
                {
                    _Combined = null;
                    dll.EnsureAllParametersExist();
                }
            }
        }


        /// <summary>
        /// Step of the active pattern, or -1 when none is loaded; setting it without a pattern does
        /// nothing. The three properties below follow the same rule.
        /// </summary>
        public int CombinedStep
        {
            get
            {
                if (_Combined != null)
                    return _Combined.Step;
                else
                    return -1;
            }
            set
            {
                if (_Combined != null)
                    _Combined.Step = value;
            }
        }
        public int FhrStep
        {
            get
            {
                if (_FHR != null)
                    return _FHR.Step;
                else
                    return -1;
            }
            set
            {
                if (_FHR != null)
                    _FHR.Step = value;
            }
        }
        public int BvStep
        {
            get
            {
                if (_BV != null)
                    return _BV.Step;
                else
                    return -1;
            }
            set
            {
                if (_BV != null)
                    _BV.Step = value;
            }
        }
        public int UaStep
        {
            get
            {
                if (_UA != null)
                    return _UA.Step;
                else
                    return -1;
            }
            set
            {
                if (_UA != null)
                    _UA.Step = value;
            }
        }

        /// <summary>
        /// Each parameter property reads the stored value as an invariant string and writes through
        /// SetParameter, so every set reapplies all simulator inputs.
        /// </summary>
        public string FhrBaseline
        {
            get { return dll.GetValue("FhrBaseline"); }
            set { SetParameter("FhrBaseline", value); }
        }

        public string FhrOffset
        {
            get { return dll.GetValue("FhrOffset"); }
            set { SetParameter("FhrOffset", value); }
        }

        public string FhrAcc
        {
            get { return dll.GetValue("FhrAcc"); }
            set { SetParameter("FhrAcc", value); }
        }

        public string FhrLateDecel
        {
            get { return dll.GetValue("FhrLateDecel"); }
            set { SetParameter("FhrLateDecel", value); }
        }

        public string FhrVariableDecel
        {
            get { return dll.GetValue("FhrVariableDecel"); }
            set { SetParameter("FhrVariableDecel", value); }
        }

        public string FhrSynchedDecel
        {
            get { return dll.GetValue("FhrSynchedDecel"); }
            set { SetParameter("FhrSynchedDecel", value); }
        }

        public string FhrEarlyDecel
        {
            get { return dll.GetValue("FhrEarlyDecel"); }
            set { SetParameter("FhrEarlyDecel", value); }
        }

        /// <summary>
        /// Reads back as "true" or "false" rather than a number (see FetalSimBase.GetValue), while
        /// a write accepts either form.
        /// </summary>
        public string FhrSinusoid
        {
            get { return dll.GetValue("FhrSinusoid"); }
            set { SetParameter("FhrSinusoid", value); }
        }

        public string FhrCustomDecelInUse
        {
            get { return dll.GetValue("FhrCustomDecelInUse"); }
            set { SetParameter("FhrCustomDecelInUse", value); }
        }

        public string FhrCustomDecelPreTime
        {
            get { return dll.GetValue("FhrCustomDecelPreTime"); }
            set { SetParameter("FhrCustomDecelPreTime", value); }
        }

        public string FhrCustomDecelSmooth
        {
            get { return dll.GetValue("FhrCustomDecelSmooth"); }
            set { SetParameter("FhrCustomDecelSmooth", value); }
        }

        public string FhrCustomDecelDecTime
        {
            get { return dll.GetValue("FhrCustomDecelDecTime"); }
            set { SetParameter("FhrCustomDecelDecTime", value); }
        }

        public string FhrCustomDecelDuration
        {
            get { return dll.GetValue("FhrCustomDecelDuration"); }
            set { SetParameter("FhrCustomDecelDuration", value); }
        }

        public string FhrCustomDecelAccTime
        {
            get { return dll.GetValue("FhrCustomDecelAccTime"); }
            set { SetParameter("FhrCustomDecelAccTime", value); }
        }

        public string FhrCustomDecelDepth
        {
            get { return dll.GetValue("FhrCustomDecelDepth"); }
            set { SetParameter("FhrCustomDecelDepth", value); }
        }

        public string FhrCustomDecelSlope
        {
            get { return dll.GetValue("FhrCustomDecelSlope"); }
            set { SetParameter("FhrCustomDecelSlope", value); }
        }

        public string LTVGain
        {
            get { return dll.GetValue("LTVGain"); }
            set { SetParameter("LTVGain", value); }
        }

        public string LTVFreq
        {
            get { return dll.GetValue("LTVFreq"); }
            set { SetParameter("LTVFreq", value); }
        }

        public string STVGain
        {
            get { return dll.GetValue("STVGain"); }
            set { SetParameter("STVGain", value); }
        }

        public string UaBaseline
        {
            get { return dll.GetValue("UaBaseline"); }
            set { SetParameter("UaBaseline", value); }
        }

        public string UaDuration
        {
            get { return dll.GetValue("UaDuration"); }
            set { SetParameter("UaDuration", value); }
        }

        public string UaInterval
        {
            get { return dll.GetValue("UaInterval"); }
            set { SetParameter("UaInterval", value); }
        }

        /// <summary>
        /// Also read on every Tick to decide whether the running pattern step is done.
        /// </summary>
        public string UaOffset
        {
            get { return dll.GetValue("UaOffset"); }
            set { SetParameter("UaOffset", value); }
        }

        public string UaHeight
        {
            get { return dll.GetValue("UaHeight"); }
            set { SetParameter("UaHeight", value); }
        }



    }
}
