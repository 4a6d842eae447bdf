/*
 * Holds the manikin's airway state on the simulator side. AirwayStatusManager has one shared
 * instance; it wraps one server parameter per value and turns each parameter's change action into
 * an event carrying the current value. The eight airway issues share one action that sends a whole
 * AirwayIssueEventArgs snapshot. The two resistances share another that sends both sides together.
 * Callers write through the Param properties, Preset or ApplyPreset; the two event-args classes
 * carry values to listeners such as SlidersAndControls.
 */
using System;
using NetParamLibCS;
using Zalrevel.ScenarioFileLib;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;

namespace ElteNoWPF
{
    /// <summary>The airway issues of the manikin, as the airway view shows and sets them.</summary>
    public class AirwayIssueEventArgs : EventArgs
    {
        /// <summary>Pneumothorax of each side, as PneumothoraxEnum strings (Off, Simple, Tension).</summary>
        public string pneumoLeft;
        public string pneumoRight;
        /// <summary>Percentages: 0 none to 100 full.</summary>
        public int laryngospasm;
        /// <summary>
        /// Like laryngospasm: the airway view sends 0, 50 or 100, while the presets send only 0 or
        /// 100.
        /// </summary>
        public int tongueEdema;
        /// <summary>Opening of the tracheostoma in percent (0 closed).</summary>
        public int stoma;
        /// <summary>
        /// These five are true while their issue is present.
        /// </summary>
        public bool pharyngeal;
        public bool cervical;
        public bool trismus;
        public bool fbao;
        public bool airflowBlocked;
    }

    /// <summary>
    /// Always carries both sides together, whichever side changed.
    /// </summary>
    public class ResistanceComplianceEventArgs : EventArgs
    {
        /// <summary>Lung resistance of each side in percent.</summary>
        public int resistanceLeft;
        public int resistanceRight;
    }

    /// <summary>
    /// The manikin's airway on the simulator: the airway issues (the 005 response parameters of the airway),
    /// the lung resistances, what the simulator detects (stomach inflation, right stem intubation, bag-mask
    /// ventilation, the breath animation step, lung recruitment) and the airway preset chosen.
    /// </summary>
    public class AirwayStatusManager : Base_VM
    {
        /// <summary>
        /// None (0) is what Preset falls back to for any stored number that is not a member; the
        /// others are stored as 1 to 4 in declaration order.
        /// </summary>
        public enum AirwayPresetEnum
        {
            None,
            Normal,
            CannotIntubate,
            CannotVentilate,
            CannotIntubateCannotVentilate,
        }

        public delegate void AirwayIssueChangeHandler(object handler, AirwayIssueEventArgs args);
        public delegate void BreathAnimationStepChangeHandler(object handler, int currentStep);
        public delegate void ResistanceComplianceChangeHandler(object sender, ResistanceComplianceEventArgs args);
        public delegate void presetChangedEventHandler(object sender, AirwayPresetEnum val);
        public delegate void tongueFallbackChangedEventHandler(object sender, bool val);
        public delegate void StomachInflationDetectedChangeHandler(object sender, bool inflated);
        public delegate void RightStremIntubationDetectedChangeHandler(object sender, bool intubated);
        public delegate void BagMaskVentilationRunningChangeHandler(object sender, bool venting);

        /// <summary>
        /// The constructor is private, so this is the only instance, and every reader of Instance
        /// shares its parameters and events.
        /// </summary>
        public static AirwayStatusManager Instance { get; } = new AirwayStatusManager();

        public event AirwayIssueChangeHandler AirwayIssueChange;
        public event BreathAnimationStepChangeHandler BreathAnimationStepChange;
        public event ResistanceComplianceChangeHandler ResistanceComplianceChange;
        public event presetChangedEventHandler presetChangedEvent;
        public event tongueFallbackChangedEventHandler tongueFallbackChangedEvent;
        public event StomachInflationDetectedChangeHandler StomachInflationDetectedChange;
        public event RightStremIntubationDetectedChangeHandler RightStemIntubationDetectedChange;
        public event BagMaskVentilationRunningChangeHandler BagMaskVentilationRunningChange;
        /// <summary>
        /// These four differ from the delegates above: EventHandler&lt;bool&gt; passes the sender,
        /// while the Action events pass only the value.
        /// </summary>
        public event EventHandler<bool> AirFlowBlockedChanged;
        public event Action<int> StomaChanged;
        public event Action<int> LungRecruitmentChange;
        public event Action<int> LungRecruitment2Change;

        /// <summary>
        /// One server parameter per simulator value, each created once in the constructor and read
        /// or written through the properties below.
        /// </summary>
        private readonly ServerParameter pneumoLeft, pneumoRight, laryngospasm, pharyngeal, tongueEdema, cervical, trismus, fbao,
            airFlowBlocked, stoma, tongueFallback, resistanceLeft, resistanceRight, stomachDistension, rightStemIntubation,
            bagMaskVentilation, breathStep, preset, lungRecruitment, lungRecruitment2;

        /// <summary>
        /// Turns a response enum into its parameter name through the scenario library's
        /// Enumerations; the parameters not tied to a response use literal names.
        /// </summary>
        private static string N(R response) => Enumerations.AllResponsesEnumToString(response);

        /// <summary>
        /// Each Parameter call pairs a name with the action that raises the matching event, reading
        /// the parameter's value when the action runs; breathAnimationStep alone passes
        /// ParameterType.Variable.
        /// </summary>
        private AirwayStatusManager()
        {
            pneumoLeft = Parameter(N(R.ZalrevelResponseAirwayPneumothoraxLeft), RaiseAirwayIssue);
            pneumoRight = Parameter(N(R.ZalrevelResponseAirwayPneumothoraxRight), RaiseAirwayIssue);
            laryngospasm = Parameter(N(R.ZalrevelResponseAirwayLaryngospasm_Percent), RaiseAirwayIssue);
            pharyngeal = Parameter(N(R.ZalrevelResponseAirwayPharyngealObstruction), RaiseAirwayIssue);
            tongueEdema = Parameter(N(R.ZalrevelResponseAirwayTongueEdema_Percent), RaiseAirwayIssue);
            cervical = Parameter(N(R.ZalrevelResponseAirwayDecreasedCervicalMotion), RaiseAirwayIssue);
            trismus = Parameter(N(R.ZalrevelResponseAirwayTrismus), RaiseAirwayIssue);
            fbao = Parameter(N(R.ZalrevelResponseAirwayFBAO), RaiseAirwayIssue);
            // Air flow and stoma have their own events, though both values are also part of the
            // issue snapshot.
            airFlowBlocked = Parameter(N(R.ZalrevelResponseAirwayAirFlowBlocked), () => AirFlowBlockedChanged?.Invoke(this, airFlowBlocked.Bool));
            stoma = Parameter(N(R.ZalrevelResponseAirwayTracheostomaOpening_Percent), () => StomaChanged?.Invoke(stoma.Int));
            tongueFallback = Parameter(N(R.ZalrevelResponseAirwayTongueFallback), () => tongueFallbackChangedEvent?.Invoke(this, tongueFallback.Bool));
            // Both resistances share RaiseResistance, so a change on one side reports both sides.
            resistanceLeft = Parameter(N(R.ZalrevelResponseAirwayLungResistanceLeft_Percent), RaiseResistance);
            resistanceRight = Parameter(N(R.ZalrevelResponseAirwayLungResistanceRight_Percent), RaiseResistance);
            stomachDistension = Parameter(N(R.ZalrevelResponseAirwayStomachDistension), () => StomachInflationDetectedChange?.Invoke(this, stomachDistension.Bool));
            // These four are named by literal strings, not by a response enum.
            rightStemIntubation = Parameter("rightStemIntubationDetected", () => RightStemIntubationDetectedChange?.Invoke(this, rightStemIntubation.Bool));
            bagMaskVentilation = Parameter("bagMaskVentilationRunning", () => BagMaskVentilationRunningChange?.Invoke(this, bagMaskVentilation.Bool));
            breathStep = Parameter("breathAnimationStep", () => BreathAnimationStepChange?.Invoke(this, breathStep.Int), ParameterType.Variable);
            preset = Parameter("airwayPreset", () => presetChangedEvent?.Invoke(this, Preset));
            lungRecruitment = Parameter("lungRecruitment", () => LungRecruitmentChange?.Invoke(lungRecruitment.Int));
            lungRecruitment2 = Parameter("lungRecruitment2", () => LungRecruitment2Change?.Invoke(lungRecruitment2.Int));
        }

        /// <summary>
        /// Each property reads and writes its parameter directly: pneumothorax sides as text,
        /// percentages as ints, flags as bools.
        /// </summary>
        public string PneumothoraxLeftParam { get => pneumoLeft.Text; set => pneumoLeft.Text = value; }
        public string PneumothoraxRightParam { get => pneumoRight.Text; set => pneumoRight.Text = value; }
        public int LaryngospasmParam { get => laryngospasm.Int; set => laryngospasm.Int = value; }
        public bool PharyngObstructParam { get => pharyngeal.Bool; set => pharyngeal.Bool = value; }
        public int TongueEdemaParam { get => tongueEdema.Int; set => tongueEdema.Int = value; }
        public bool CervicalMotionParam { get => cervical.Bool; set => cervical.Bool = value; }
        public bool TrismusParam { get => trismus.Bool; set => trismus.Bool = value; }
        public bool FBAOParam { get => fbao.Bool; set => fbao.Bool = value; }
        public bool AirFlowBlockedParam { get => airFlowBlocked.Bool; set => airFlowBlocked.Bool = value; }
        public int StomaParam { get => stoma.Int; set => stoma.Int = value; }
        public bool TongueFallbackParam { get => tongueFallback.Bool; set => tongueFallback.Bool = value; }
        public int ResistanceLeftParam { get => resistanceLeft.Int; set => resistanceLeft.Int = value; }
        public int ResistanceRightParam { get => resistanceRight.Int; set => resistanceRight.Int = value; }

        /// <summary>The preset last applied (None once an issue was changed by hand).</summary>
        public AirwayPresetEnum Preset
        {
            // A stored 7, for example, is not a defined member and reads as None rather than as an
            // undeclared enum value.
            get { return Enum.IsDefined(typeof(AirwayPresetEnum), preset.Int) ? (AirwayPresetEnum)preset.Int : AirwayPresetEnum.None; }
            set { preset.Int = (int)value; }
        }

        /// <summary>Sets the airway issues the preset stands for, and the preset.</summary>
        public void ApplyPreset(AirwayPresetEnum value)
        {
            var off = Enumerations.PneumothoraxEnumToString(Enumerations.PneumothoraxEnum.OFF);
            // CannotIntubateCannotVentilate sets both flags. cannotIntubate covers pharyngeal
            // obstruction, tongue edema 100, decreased cervical motion and trismus;
            // cannotVentilate covers laryngospasm 100 and blocked air flow.
            bool cannotIntubate = value == AirwayPresetEnum.CannotIntubate || value == AirwayPresetEnum.CannotIntubateCannotVentilate;
            bool cannotVentilate = value == AirwayPresetEnum.CannotVentilate || value == AirwayPresetEnum.CannotIntubateCannotVentilate;
            // None leaves every issue as it is and only records None; Normal clears them all.
            if (value != AirwayPresetEnum.None)
            {
                // Every preset except None clears both pneumothoraces and the foreign body; stoma,
                // tongue fallback and the resistances are never touched here.
                PneumothoraxLeftParam = off;
                PneumothoraxRightParam = off;
                LaryngospasmParam = cannotVentilate ? 100 : 0;
                PharyngObstructParam = cannotIntubate;
                TongueEdemaParam = cannotIntubate ? 100 : 0;
                CervicalMotionParam = cannotIntubate;
                TrismusParam = cannotIntubate;
                FBAOParam = false;
                AirFlowBlockedParam = cannotVentilate;
            }
            // Written after the issues, so by the time Preset changes, every issue parameter
            // already holds the preset's values.
            Preset = value;
        }

        /// <summary>The airway issues as they stand on the simulator.</summary>
        public AirwayIssueEventArgs CurrentIssues => new AirwayIssueEventArgs
        {
            pneumoLeft = pneumoLeft.Text,
            pneumoRight = pneumoRight.Text,
            laryngospasm = laryngospasm.Int,
            pharyngeal = pharyngeal.Bool,
            tongueEdema = tongueEdema.Int,
            stoma = stoma.Int,
            cervical = cervical.Bool,
            trismus = trismus.Bool,
            fbao = fbao.Bool,
            airflowBlocked = airFlowBlocked.Bool,
        };

        /// <summary>
        /// Shared by the eight issue parameters; each call sends a fresh snapshot of all ten
        /// values, not only the one that changed.
        /// </summary>
        private void RaiseAirwayIssue()
        {
            AirwayIssueChange?.Invoke(this, CurrentIssues);
        }

        /// <summary>
        /// Sends both current sides: a change of the left side to 30 while the right stands at 10
        /// sends 30 and 10.
        /// </summary>
        private void RaiseResistance()
        {
            ResistanceComplianceChange?.Invoke(this, new ResistanceComplianceEventArgs { resistanceLeft = resistanceLeft.Int, resistanceRight = resistanceRight.Int });
        }
    }
}
