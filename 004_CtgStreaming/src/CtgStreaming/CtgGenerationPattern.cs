/*
 * Parses a CTG pattern from XML and steps through its phases as time passes. The constructor sorts
 * the pattern by the parameter ids its phases contain: FHR, BV or UA, or combined when more than
 * one of these groups appears. Tick is called again and again with a timestamp, and its first call
 * goes through Init, which selects phase 0 and gives it a random expiry between the phase's
 * MinDuration and MaxDuration seconds. Later calls return the next phase, wrapping to 0, only once
 * that expiry has passed or when Step was set; otherwise they return null. A single-phase pattern
 * gets expiry 0 and never advances.
 */
using System;
using Zalrevel.ScenarioFileLib;

namespace CtgStreaming
{
    /// <summary>
    /// CTG pattern class
    /// </summary>
    class CtgGenerationPattern
    {
        /// <summary>
        /// Parsed pattern; its PhaseCol is indexed by currentPhase.
        /// </summary>
        private CtgPatternType patt;

        /// <summary>
        /// -1 means Tick has not run Init yet, 0 marks a pattern with a single phase that never
        /// changes, and any other value is the timestamp at which the current phase ends.
        /// </summary>
        private int                  expiresAt  = -1;
        private int                  currentPhase = 0;
        /// <summary>
        /// -1 means no phase change is pending; the Step setter queues one here and the next Tick
        /// consumes it.
        /// </summary>
        private int                  overridePhase = -1;
        private Random               rnd = new Random();
        
        /// <summary>
        /// Property to get current phase
        /// </summary>
        public int Step { 
            get
            {
                return currentPhase;
            }
            // Setting Step does not change the phase at once: the getter still returns the old
            // phase until the next Tick applies the value modulo the phase count.
            set
            {
                this.overridePhase = value;
            }
        }

        public bool IsCombined
        {
            get;
            set;
        }

        public bool IsFHR
        {
            get;
            set;
        }

        public bool IsBV
        {
            get;
            set;
        }

        public bool IsUA
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor for the CTG generation pattern
        /// </summary>
        /// <param name="xml">Xml of the pattern</param>
        public CtgGenerationPattern(string xml)
        {
            this.patt = new CtgPatternType();
            this.patt.FromXml(xml);

            this.IsCombined = false;
            this.IsFHR = false;
            this.IsBV = false;
            this.IsUA = false;

            foreach (CtgPhase ctgPhase in this.patt.PhaseCol)
            {
                foreach (CtgParam ctgParam in ctgPhase.ParamCol)
                {
                    // The first group seen sets its own flag, and a parameter from a different
                    // group sets IsCombined. For example, FhrBaseline followed by UaHeight sets
                    // IsFHR and then IsCombined. Ids not listed leave all flags unchanged.
                    switch (ctgParam.Id) {                  // ignore PhaseLength - if we have more than one phase it is always set explicitly
                        case "FhrBaseline":
                        case "FhrSinusoid":
                        case "FhrOffset":
                        case "FhrAcc":
                        case "FhrLateDecel":
                        case "FhrVariableDecel":
                        case "FhrSynchedDecel":
                        case "FhrEarlyDecel":

                        case "FhrCustomDecelInUse":
                        case "FhrCustomDecelDepth":
                        case "FhrCustomDecelSlope":
                        case "FhrCustomDecelSmooth":
                        case "FhrCustomDecelAccTime":
                        case "FhrCustomDecelDecTime":
                        case "FhrCustomDecelPreTime":
                        case "FhrCustomDecelDuration":
                            if(this.IsUA || this.IsBV) this.IsCombined = true; else this.IsFHR = true;
                            break;
                        case "LTVGain":
                        case "LTVFreq":
                        case "STVGain":
                            if (this.IsUA || this.IsFHR) this.IsCombined = true; else this.IsBV = true;
                            break;
                        case "UaBaseline":
                        case "UaDuration":
                        case "UaInterval":
                        case "UaOffset":
                        case "UaHeight":
                            if(this.IsFHR || this.IsBV) this.IsCombined = true; else this.IsUA = true;
                            break;
                    }
                    // Clearing the group flags here means at most one of the four flags is true;
                    // if no listed id appears, all four stay false.
                    if (this.IsCombined)
                    { // reset all others
                        this.IsFHR = false;
                        this.IsBV = false;
                        this.IsUA = false;
                        break;
                    }
                }

                // Stops the outer loop as well, because a combined pattern needs no further
                // scanning.
                if (this.IsCombined) break;
            }
        }


        public CtgPhase Init(int timestamp)
        {
            this.currentPhase = 0;

            CtgPhase ret = this.patt.PhaseCol[this.currentPhase];

            if (this.patt.PhaseCol.Count > 1)
            {
                // Integer arithmetic: with MinDuration 10, MaxDuration 30 and rnd.Next(1000) =
                // 500, (20 * 500 / 1000) + 10 = 20 seconds, so expiresAt = timestamp + 20000.
                // Since Next(1000) is 0..999, the duration lies in Min..Max-1 when Max > Min.
                this.expiresAt = timestamp + 1000 * (((ret.MaxDuration - ret.MinDuration) * this.rnd.Next(1000) / 1000) + ret.MinDuration);
            }
            else
            {
                // 0 makes every later Tick return null, so a single-phase pattern stays on phase
                // 0.
                this.expiresAt = 0;
            }

            return ret;
        }

        /// <summary>
        /// Steps the parameters
        /// </summary>
        /// <param name="timestamp">Current timestamp</param>
        /// <param name="blockPhaseChange">Used if the current phase should be repeated</param>
        /// <returns>Returns a CTG Phase if it is allowed to advance phase or step is called explicitly</returns>
        public CtgPhase Tick(int timestamp, bool blockPhaseChange=false)
        {
            if (this.expiresAt == -1)
            { // init
                return Init(timestamp);
            }
            else if (this.expiresAt == 0 || blockPhaseChange)
            { // pattern is done, repeating last plot, or phase progression is blocked       
                return null;
            }

            // A pending Step override wins over expiry; for example, Step = 5 with 3 phases
            // selects phase 2.
            if (this.overridePhase != -1)
            {
                this.currentPhase = this.overridePhase % this.patt.PhaseCol.Count;
                this.overridePhase = -1;
            }
            else if (this.expiresAt <= timestamp)
            { // only change phase when current has expired
                // Wraps around: with 3 phases, phase 2 is followed by phase 0.
                this.currentPhase = (this.currentPhase + 1) % this.patt.PhaseCol.Count;
            }
            else
            { // no change
                return null;
            }

            CtgPhase ret = this.patt.PhaseCol[this.currentPhase];

            // The new expiry counts from this tick's timestamp and not from the old expiry, so
            // late ticks shift the whole schedule.
            this.expiresAt = timestamp + 1000 * (((ret.MaxDuration - ret.MinDuration) * this.rnd.Next(1000) / 1000) + ret.MinDuration);

            return ret;
        }
    }
}
