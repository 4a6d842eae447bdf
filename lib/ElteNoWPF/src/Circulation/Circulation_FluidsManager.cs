/*
 * Exposes the manikin's circulation and fluid responses as typed properties over simulator
 * parameters held by one shared instance. The private constructor registers one ServerParameter
 * per response through Base_VM.Parameter. Each handler raises PropertyChanged under the matching
 * property's name, which is what the views refresh on. Property getters and setters convert
 * between the parameters' Int or Bool and enums, ints or bools. The Pulses, Bleeding and
 * Secretions properties bundle current values into the event-argument types the views also send.
 * As ParameterSet shows, parameters are connected and their handlers first run only when
 * SetupParameters is called.
 */
using System;
using Zalrevel.ScenarioFileLib;
using PulseEnum = Zalrevel.ScenarioFileLib.Enumerations.PulseEnum;
using R = Zalrevel.ScenarioFileLib.Enumerations.AllResponsesEnum;
using UrineFlowEnum = Zalrevel.ScenarioFileLib.Enumerations.UrineFlowEnum;

namespace ElteNoWPF
{
    /// <summary>The pulses of the sites, as set in the circulation views.</summary>
    public class PulseEventArgs : EventArgs
    {
        /// <summary>
        /// One property per pulse site; the views always fill all twelve, so a receiver gets a
        /// complete set rather than just the changed site.
        /// </summary>
        public PulseEnum PulseCentral { get; set; }
        public PulseEnum PulseFemoral { get; set; }
        public PulseEnum PulseNeck { get; set; }
        public PulseEnum PulseRightArm { get; set; }
        public PulseEnum PulseLeftArm { get; set; }
        public PulseEnum PulseRightHand { get; set; }
        public PulseEnum PulseLeftHand { get; set; }
        public PulseEnum PulseRightLeg { get; set; }
        public PulseEnum PulseLeftLeg { get; set; }
        public PulseEnum PulseRightFoot { get; set; }
        public PulseEnum PulseLeftFoot { get; set; }
        public PulseEnum PulseUmbilical { get; set; }
    }

    /// <summary>The bleeding of the two ports: on or off, rate in percent, venous or arterial.</summary>
    public class BleedingEventArgs : EventArgs
    {
        /// <summary>
        /// A port's rate in percent; BleedingSection fills it from a 0–100 slider truncated to int.
        /// </summary>
        public bool UpperPortEnabled { get; set; }
        public bool LowerPortEnabled { get; set; }
        public int UpperPortValue { get; set; }
        public int LowerPortValue { get; set; }
        public bool UpperPortIsVenous { get; set; }
        public bool LowerPortIsVenous { get; set; }
    }

    /// <summary>The secretions and the urine flow.</summary>
    public class SecretionsEventArgs : EventArgs
    {
        public bool SecretionEyesEnabled { get; set; }
        public bool SecretionEarsEnabled { get; set; }
        public bool SecretionNoseEnabled { get; set; }
        public bool SecretionMouthEnabled { get; set; }
        public bool SecretionFrothEnabled { get; set; }
        /// <summary>Sweat in percent (0 none).</summary>
        public int SweatAmount { get; set; }
        /// <summary>
        /// Filled from the urine combo box, or from the manager's current value when nothing is
        /// selected there.
        /// </summary>
        public UrineFlowEnum UrineFlowType { get; set; }
    }

    /// <summary>
    /// The manikin's circulation and fluids on the simulator (the 005 response parameters of pulses, bleeding,
    /// secretions, fontanelle and convulsions): the views set them here and follow them through PropertyChanged.
    /// </summary>
    public class Circulation_FluidsManager : Base_VM
    {
        /// <summary>
        /// Created once when the type is initialized; the private constructor leaves this as the
        /// only instance every view shares.
        /// </summary>
        public static Circulation_FluidsManager Instance { get; } = new Circulation_FluidsManager();

        /// <summary>
        /// One parameter per response, assigned once in the constructor and accessed only through
        /// the typed properties below.
        /// </summary>
        private readonly ServerParameter pulseCentral, pulseFemoral, pulseNeck, pulseRightArm, pulseLeftArm, pulseRightHand, pulseLeftHand,
            pulseRightLeg, pulseLeftLeg, pulseRightFoot, pulseLeftFoot, pulseUmbilical,
            upperEnabled, lowerEnabled, upperRate, lowerRate, upperVenous, lowerVenous,
            eyes, ears, nose, mouth, froth, sweatAmount, urine, fontanelle, convulsions, bloodLoss;

        /// <summary>
        /// Turns a response member into the name string its ServerParameter is registered under.
        /// </summary>
        private static string N(R response) => Enumerations.AllResponsesEnumToString(response);

        private Circulation_FluidsManager()
        {
            // Registers the parameter in the base class's set, with a handler that raises
            // PropertyChanged for the given name. Using nameof keeps these names equal to the
            // property names that views such as ConvulsionsControl compare against.
            ServerParameter P(R response, string property) => Parameter(N(response), () => NotifyPropertyChanged(property));
            pulseCentral = P(R.ZalrevelResponsePulsesCentral, nameof(PulseCentral));
            pulseFemoral = P(R.ZalrevelResponsePulsesFemoral, nameof(PulseFemoral));
            pulseNeck = P(R.ZalrevelResponsePulsesNeck, nameof(PulseNeck));
            pulseRightArm = P(R.ZalrevelResponsePulsesRightArm, nameof(PulseRightArm));
            pulseLeftArm = P(R.ZalrevelResponsePulsesLeftArm, nameof(PulseLeftArm));
            pulseRightHand = P(R.ZalrevelResponsePulsesRightHand, nameof(PulseRightHand));
            pulseLeftHand = P(R.ZalrevelResponsePulsesLeftHand, nameof(PulseLeftHand));
            pulseRightLeg = P(R.ZalrevelResponsePulsesRightLeg, nameof(PulseRightLeg));
            pulseLeftLeg = P(R.ZalrevelResponsePulsesLeftLeg, nameof(PulseLeftLeg));
            pulseRightFoot = P(R.ZalrevelResponsePulsesRightFoot, nameof(PulseRightFoot));
            pulseLeftFoot = P(R.ZalrevelResponsePulsesLeftFoot, nameof(PulseLeftFoot));
            pulseUmbilical = P(R.ZalrevelResponsePulsesUmbilical, nameof(PulseUmbilical));
            upperEnabled = P(R.ZalrevelResponseBleedingUpperPortEnabled, nameof(UpperPortBleedingEnable));
            lowerEnabled = P(R.ZalrevelResponseBleedingLowerPortEnabled, nameof(LowerPortBleedingEnable));
            upperRate = P(R.ZalrevelResponseBleedingUpperPortRate_Percent, nameof(UpperPortBleedingValue));
            lowerRate = P(R.ZalrevelResponseBleedingLowerPortRate_Percent, nameof(LowerPortBleedingValue));
            upperVenous = P(R.ZalrevelResponseBleedingUpperPortIsVenous, nameof(UpperPortIsVenous));
            lowerVenous = P(R.ZalrevelResponseBleedingLowerPortIsVenous, nameof(LowerPortIsVenous));
            eyes = P(R.ZalrevelResponseSecretionsEyes, nameof(SecretionEyes));
            ears = P(R.ZalrevelResponseSecretionsEars, nameof(SecretionEars));
            nose = P(R.ZalrevelResponseSecretionsNose, nameof(SecretionNose));
            mouth = P(R.ZalrevelResponseSecretionsMouth, nameof(SecretionMouth));
            froth = P(R.ZalrevelResponseSecretionsFroth, nameof(SecretionFroth));
            sweatAmount = P(R.ZalrevelResponseSecretionsSweatAmount, nameof(SecretionSweatAmount));
            urine = P(R.ZalrevelResponseSecretionsUrine, nameof(UrineFlowType));
            fontanelle = P(R.ZalrevelResponseFontanelleIsFull, nameof(FontanelleIsFull));
            convulsions = P(R.ZalrevelResponseConvulsionsType, nameof(ConvulsionType));
            // Feeds the read-only AccumulatedBloodLoss, which the views only display.
            bloodLoss = P(R.ZalrevelResponseBleedingAccumulatedBloodLoss_ml, nameof(AccumulatedBloodLoss));
        }

        /// <summary>
        /// Until the parameter is connected, the getter reports NORMAL instead of casting whatever
        /// Int holds. Only the pulses have this fallback; the other properties read the raw value.
        /// </summary>
        private static PulseEnum Pulse(ServerParameter p) => p.IsConnected ? (PulseEnum)p.Int : PulseEnum.NORMAL;

        /// <summary>
        /// The setter sends the enum's integer value; the getter casts it back.
        /// </summary>
        public PulseEnum PulseCentral { get => Pulse(pulseCentral); set => pulseCentral.Int = (int)value; }
        public PulseEnum PulseFemoral { get => Pulse(pulseFemoral); set => pulseFemoral.Int = (int)value; }
        public PulseEnum PulseNeck { get => Pulse(pulseNeck); set => pulseNeck.Int = (int)value; }
        public PulseEnum PulseRightArm { get => Pulse(pulseRightArm); set => pulseRightArm.Int = (int)value; }
        public PulseEnum PulseLeftArm { get => Pulse(pulseLeftArm); set => pulseLeftArm.Int = (int)value; }
        public PulseEnum PulseRightHand { get => Pulse(pulseRightHand); set => pulseRightHand.Int = (int)value; }
        public PulseEnum PulseLeftHand { get => Pulse(pulseLeftHand); set => pulseLeftHand.Int = (int)value; }
        public PulseEnum PulseRightLeg { get => Pulse(pulseRightLeg); set => pulseRightLeg.Int = (int)value; }
        public PulseEnum PulseLeftLeg { get => Pulse(pulseLeftLeg); set => pulseLeftLeg.Int = (int)value; }
        public PulseEnum PulseRightFoot { get => Pulse(pulseRightFoot); set => pulseRightFoot.Int = (int)value; }
        public PulseEnum PulseLeftFoot { get => Pulse(pulseLeftFoot); set => pulseLeftFoot.Int = (int)value; }
        public PulseEnum PulseUmbilical { get => Pulse(pulseUmbilical); set => pulseUmbilical.Int = (int)value; }

        public bool UpperPortBleedingEnable { get => upperEnabled.Bool; set => upperEnabled.Bool = value; }
        public bool LowerPortBleedingEnable { get => lowerEnabled.Bool; set => lowerEnabled.Bool = value; }
        public int UpperPortBleedingValue { get => upperRate.Int; set => upperRate.Int = value; }
        public int LowerPortBleedingValue { get => lowerRate.Int; set => lowerRate.Int = value; }
        public bool UpperPortIsVenous { get => upperVenous.Bool; set => upperVenous.Bool = value; }
        public bool LowerPortIsVenous { get => lowerVenous.Bool; set => lowerVenous.Bool = value; }

        public bool SecretionEyes { get => eyes.Bool; set => eyes.Bool = value; }
        public bool SecretionEars { get => ears.Bool; set => ears.Bool = value; }
        public bool SecretionNose { get => nose.Bool; set => nose.Bool = value; }
        public bool SecretionMouth { get => mouth.Bool; set => mouth.Bool = value; }
        public bool SecretionFroth { get => froth.Bool; set => froth.Bool = value; }
        public int SecretionSweatAmount { get => sweatAmount.Int; set => sweatAmount.Int = value; }
        /// <summary>
        /// The int is cast without a range check, so a value with no member gives an undefined enum
        /// value. The views' combo box lists only defined values and cannot select it.
        /// </summary>
        public UrineFlowEnum UrineFlowType { get => (UrineFlowEnum)urine.Int; set => urine.Int = (int)value; }

        public bool FontanelleIsFull { get => fontanelle.Bool; set => fontanelle.Bool = value; }
        /// <summary>
        /// ConvulsionsControl compares this against its buttons' values and writes it only when it
        /// differs.
        /// </summary>
        public Enumerations.ConvulsionTypeEnum ConvulsionType { get => (Enumerations.ConvulsionTypeEnum)convulsions.Int; set => convulsions.Int = (int)value; }
        /// <summary>
        /// Read-only here, so the simulator is the only source of this value.
        /// </summary>
        public int AccumulatedBloodLoss => bloodLoss.Int;

        /// <summary>
        /// Builds a new object on each read from the twelve getters at that moment; ReadPulses uses
        /// it for sites with no selection.
        /// </summary>
        public PulseEventArgs Pulses => new PulseEventArgs
        {
            PulseCentral = PulseCentral, PulseFemoral = PulseFemoral, PulseNeck = PulseNeck, PulseRightArm = PulseRightArm,
            PulseLeftArm = PulseLeftArm, PulseRightHand = PulseRightHand, PulseLeftHand = PulseLeftHand, PulseRightLeg = PulseRightLeg,
            PulseLeftLeg = PulseLeftLeg, PulseRightFoot = PulseRightFoot, PulseLeftFoot = PulseLeftFoot, PulseUmbilical = PulseUmbilical,
        };

        /// <summary>
        /// A snapshot in the same shape BleedingSection reports, read from the six port properties
        /// when accessed.
        /// </summary>
        public BleedingEventArgs Bleeding => new BleedingEventArgs
        {
            UpperPortEnabled = UpperPortBleedingEnable, LowerPortEnabled = LowerPortBleedingEnable,
            UpperPortValue = UpperPortBleedingValue, LowerPortValue = LowerPortBleedingValue,
            UpperPortIsVenous = UpperPortIsVenous, LowerPortIsVenous = LowerPortIsVenous,
        };

        /// <summary>
        /// A snapshot in the same shape SecretionsSection reports, including the unchecked cast of
        /// the urine flow.
        /// </summary>
        public SecretionsEventArgs Secretions => new SecretionsEventArgs
        {
            SecretionEyesEnabled = SecretionEyes, SecretionEarsEnabled = SecretionEars, SecretionNoseEnabled = SecretionNose,
            SecretionMouthEnabled = SecretionMouth, SecretionFrothEnabled = SecretionFroth, SweatAmount = SecretionSweatAmount,
            UrineFlowType = UrineFlowType,
        };
    }
}
