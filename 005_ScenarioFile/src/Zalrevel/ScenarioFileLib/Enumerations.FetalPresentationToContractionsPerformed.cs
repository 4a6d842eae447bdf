/*
 * Converts fifteen nested enumeration types of Enumerations to and from fixed text tokens, and
 * lists those tokens. Each type has three static methods that share no state. The ToString switch
 * maps each listed member to its token. The FromString switch maps each token back. The Names
 * method walks System.Enum.GetValues and passes every value through the ToString switch. The two
 * switches agree only because the same token list is written out in both, and an unknown input in
 * either direction raises LtInvalidValueException with the offending value in square brackets.
 */
namespace Zalrevel.ScenarioFileLib {
    public partial class Enumerations {
        /// <summary>
        /// Returns the token spelled exactly like the member name, including the mixed-case
        /// OutOfUterus beside the upper-case tokens. FetalPresentationEnumFromString accepts the
        /// same text, so each of the six listed cases round-trips unchanged.
        /// </summary>
        public static string FetalPresentationEnumToString(Enumerations.FetalPresentationEnum enumValue) {
            switch (enumValue) {
                case Enumerations.FetalPresentationEnum.UNSET:
                    return "UNSET";
                case Enumerations.FetalPresentationEnum.NO_PRESENTATION:
                    return "NO_PRESENTATION";
                case Enumerations.FetalPresentationEnum.CEPHALIC:
                    return "CEPHALIC";
                case Enumerations.FetalPresentationEnum.BREECH:
                    return "BREECH";
                case Enumerations.FetalPresentationEnum.LEGACY_SHOULDER_DYSTOCIA:
                    return "LEGACY_SHOULDER_DYSTOCIA";
                case Enumerations.FetalPresentationEnum.OutOfUterus:
                    return "OutOfUterus";
                default:
                    // Any value outside the listed cases lands here, for example a cast integer
                    // such as (FetalPresentationEnum)99. Enum ToString then yields the number, so
                    // the message ends in "[99]" rather than a name.
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FetalPresentationEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// The switch compares strings ordinally and case-sensitively and trims nothing. "CEPHALIC"
        /// maps, but "cephalic", " CEPHALIC" or "OUTOFUTERUS" fall through to the exception.
        /// </summary>
        public static Enumerations.FetalPresentationEnum FetalPresentationEnumFromString(string enumValue) {
            switch (enumValue) {
                case "UNSET":
                    return Enumerations.FetalPresentationEnum.UNSET;
                case "NO_PRESENTATION":
                    return Enumerations.FetalPresentationEnum.NO_PRESENTATION;
                case "CEPHALIC":
                    return Enumerations.FetalPresentationEnum.CEPHALIC;
                case "BREECH":
                    return Enumerations.FetalPresentationEnum.BREECH;
                case "LEGACY_SHOULDER_DYSTOCIA":
                    return Enumerations.FetalPresentationEnum.LEGACY_SHOULDER_DYSTOCIA;
                case "OutOfUterus":
                    return Enumerations.FetalPresentationEnum.OutOfUterus;
                default:
                    // A null argument matches no case and arrives here. Concatenating null with
                    // strings adds nothing, so the message ends with "[]".
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.FetalPresentationEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Tokens are added in the order System.Enum.GetValues returns, which is sorted by
        /// underlying value, not by declaration order. Every value goes through
        /// FetalPresentationEnumToString, so an enum member missing from that switch makes this
        /// method throw instead of returning a partial list.
        /// </summary>
        public static System.Collections.Specialized.StringCollection FetalPresentationEnumNames() {
            // A new StringCollection is built on every call, so a caller can add to or clear the
            // result without affecting later calls.
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.FetalPresentationEnum);
            // GetValues returns an untyped Array, and the typed loop variable makes foreach cast
            // each element back to FetalPresentationEnum.
            foreach (Enumerations.FetalPresentationEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(FetalPresentationEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Mixes upper-case tokens (OFF, SIMPLE, TENSION) with capitalised ones (Bilateral,
        /// Unilateral). Each token is emitted exactly as the member is spelled, and
        /// PneumothoraxEnumFromString expects that same spelling back.
        /// </summary>
        public static string PneumothoraxEnumToString(Enumerations.PneumothoraxEnum enumValue) {
            switch (enumValue) {
                case Enumerations.PneumothoraxEnum.OFF:
                    return "OFF";
                case Enumerations.PneumothoraxEnum.SIMPLE:
                    return "SIMPLE";
                case Enumerations.PneumothoraxEnum.TENSION:
                    return "TENSION";
                case Enumerations.PneumothoraxEnum.Bilateral:
                    return "Bilateral";
                case Enumerations.PneumothoraxEnum.Unilateral:
                    return "Unilateral";
                default:
                    // Reached by any value not among the five listed cases. The message embeds
                    // enumValue.ToString(), which is the number when the value is undefined.
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Inverse of PneumothoraxEnumToString. "TENSION" returns TENSION, while "Tension",
        /// "BILATERAL" or "unilateral" throw because the whole string must match exactly.
        /// </summary>
        public static Enumerations.PneumothoraxEnum PneumothoraxEnumFromString(string enumValue) {
            switch (enumValue) {
                case "OFF":
                    return Enumerations.PneumothoraxEnum.OFF;
                case "SIMPLE":
                    return Enumerations.PneumothoraxEnum.SIMPLE;
                case "TENSION":
                    return Enumerations.PneumothoraxEnum.TENSION;
                case "Bilateral":
                    return Enumerations.PneumothoraxEnum.Bilateral;
                case "Unilateral":
                    return Enumerations.PneumothoraxEnum.Unilateral;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.PneumothoraxEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the token for every PneumothoraxEnum value in underlying-value order. Reusing
        /// PneumothoraxEnumToString keeps this list identical to the text the writer produces.
        /// </summary>
        public static System.Collections.Specialized.StringCollection PneumothoraxEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.PneumothoraxEnum);
            foreach (Enumerations.PneumothoraxEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(PneumothoraxEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Three-way writer: YES, NO and MAYBE each return their own member name as text.
        /// </summary>
        public static string YesNoMaybeEnumToString(Enumerations.YesNoMaybeEnum enumValue) {
            switch (enumValue) {
                case Enumerations.YesNoMaybeEnum.YES:
                    return "YES";
                case Enumerations.YesNoMaybeEnum.NO:
                    return "NO";
                case Enumerations.YesNoMaybeEnum.MAYBE:
                    return "MAYBE";
                default:
                    // Only values outside YES, NO and MAYBE reach this throw, so a cast integer
                    // fails here instead of producing text that the reverse switch could not read
                    // back.
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.YesNoMaybeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Accepts only the three upper-case tokens. "Yes", "true", "1" or an empty string raise
        /// LtInvalidValueException rather than falling back to a default member.
        /// </summary>
        public static Enumerations.YesNoMaybeEnum YesNoMaybeEnumFromString(string enumValue) {
            switch (enumValue) {
                case "YES":
                    return Enumerations.YesNoMaybeEnum.YES;
                case "NO":
                    return Enumerations.YesNoMaybeEnum.NO;
                case "MAYBE":
                    return Enumerations.YesNoMaybeEnum.MAYBE;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.YesNoMaybeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Builds the token list from GetValues through YesNoMaybeEnumToString. If the enum holds
        /// exactly the three listed members, the result has three entries.
        /// </summary>
        public static System.Collections.Specialized.StringCollection YesNoMaybeEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.YesNoMaybeEnum);
            foreach (Enumerations.YesNoMaybeEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(YesNoMaybeEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Writes the four composite kinds. CHECKBOX and CHECKBOX_NONE_ALLOWED are separate cases
        /// with separate tokens, so the longer token never stands in for the shorter one.
        /// </summary>
        public static string CompositeTypeEnumToString(Enumerations.CompositeTypeEnum enumValue) {
            switch (enumValue) {
                case Enumerations.CompositeTypeEnum.CHECKBOX:
                    return "CHECKBOX";
                case Enumerations.CompositeTypeEnum.CHECKBOX_NONE_ALLOWED:
                    return "CHECKBOX_NONE_ALLOWED";
                case Enumerations.CompositeTypeEnum.RADIOBUTTON:
                    return "RADIOBUTTON";
                case Enumerations.CompositeTypeEnum.PREDEFINED:
                    return "PREDEFINED";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CompositeTypeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Each case matches the whole string, so "CHECKBOX_NONE_ALLOWED" resolves to its own
        /// member and never to CHECKBOX, and a truncated "CHECKBOX_NONE" throws.
        /// </summary>
        public static Enumerations.CompositeTypeEnum CompositeTypeEnumFromString(string enumValue) {
            switch (enumValue) {
                case "CHECKBOX":
                    return Enumerations.CompositeTypeEnum.CHECKBOX;
                case "CHECKBOX_NONE_ALLOWED":
                    return Enumerations.CompositeTypeEnum.CHECKBOX_NONE_ALLOWED;
                case "RADIOBUTTON":
                    return Enumerations.CompositeTypeEnum.RADIOBUTTON;
                case "PREDEFINED":
                    return Enumerations.CompositeTypeEnum.PREDEFINED;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CompositeTypeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Each entry comes from CompositeTypeEnumToString, so an enum member absent from that
        /// switch stops the loop with LtInvalidValueException and no list is returned.
        /// </summary>
        public static System.Collections.Specialized.StringCollection CompositeTypeEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.CompositeTypeEnum);
            foreach (Enumerations.CompositeTypeEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(CompositeTypeEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Maps the five timing conditions to tokens that repeat the member names unchanged. For
        /// example, WHEN_NOT_TRUE_BEFORE_TIME is written as "WHEN_NOT_TRUE_BEFORE_TIME".
        /// </summary>
        public static string TrueWhenEnumToString(Enumerations.TrueWhenEnum enumValue) {
            switch (enumValue) {
                case Enumerations.TrueWhenEnum.WHEN_TRUE:
                    return "WHEN_TRUE";
                case Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME:
                    return "WHEN_TRUE_BEFORE_TIME";
                case Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME:
                    return "WHEN_NOT_TRUE_BEFORE_TIME";
                case Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME:
                    return "WHEN_TRUE_AFTER_TIME";
                case Enumerations.TrueWhenEnum.WHEN_NEVER_TRUE:
                    return "WHEN_NEVER_TRUE";
                default:
                    // An undefined TrueWhenEnum value is reported by its number in the message,
                    // since no member name exists for it.
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Parses a timing token. Partial or reordered names such as "WHEN_TRUE_BEFORE" or
        /// "WHEN_BEFORE_TIME_TRUE" match no case and throw.
        /// </summary>
        public static Enumerations.TrueWhenEnum TrueWhenEnumFromString(string enumValue) {
            switch (enumValue) {
                case "WHEN_TRUE":
                    return Enumerations.TrueWhenEnum.WHEN_TRUE;
                case "WHEN_TRUE_BEFORE_TIME":
                    return Enumerations.TrueWhenEnum.WHEN_TRUE_BEFORE_TIME;
                case "WHEN_NOT_TRUE_BEFORE_TIME":
                    return Enumerations.TrueWhenEnum.WHEN_NOT_TRUE_BEFORE_TIME;
                case "WHEN_TRUE_AFTER_TIME":
                    return Enumerations.TrueWhenEnum.WHEN_TRUE_AFTER_TIME;
                case "WHEN_NEVER_TRUE":
                    return Enumerations.TrueWhenEnum.WHEN_NEVER_TRUE;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TrueWhenEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Collects one token per TrueWhenEnum value through TrueWhenEnumToString, ordered by
        /// underlying value.
        /// </summary>
        public static System.Collections.Specialized.StringCollection TrueWhenEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.TrueWhenEnum);
            foreach (Enumerations.TrueWhenEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(TrueWhenEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// The largest mapping here, with twenty cases covering normal, hyperactive, hypoactive,
        /// disease-named and FETAL_ sounds plus NO_SOUND. Digits and casing in the tokens are kept
        /// exactly, so HYPOACTIVE_50_Sec is written with a lower-case "ec".
        /// </summary>
        public static string BowelSoundEnumToString(Enumerations.BowelSoundEnum enumValue) {
            switch (enumValue) {
                case Enumerations.BowelSoundEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.BowelSoundEnum.NORMAL_BOWEL_20_YEARS_OLD:
                    return "NORMAL_BOWEL_20_YEARS_OLD";
                case Enumerations.BowelSoundEnum.NORMAL_BOWEL_60_YEARS_OLD:
                    return "NORMAL_BOWEL_60_YEARS_OLD";
                case Enumerations.BowelSoundEnum.BORBORYGMUS:
                    return "BORBORYGMUS";
                case Enumerations.BowelSoundEnum.CROHNS_DISEASE:
                    return "CROHNS_DISEASE";
                case Enumerations.BowelSoundEnum.DIARRHEA:
                    return "DIARRHEA";
                case Enumerations.BowelSoundEnum.HYPERACTIVE:
                    return "HYPERACTIVE";
                case Enumerations.BowelSoundEnum.HYPERACTIVE_BOWEL_16_YEARS_OLD:
                    return "HYPERACTIVE_BOWEL_16_YEARS_OLD";
                case Enumerations.BowelSoundEnum.HYPOACTIVE:
                    return "HYPOACTIVE";
                case Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_CODEINE:
                    return "HYPOACTIVE_BOWEL_CODEINE";
                case Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_POSTOP:
                    return "HYPOACTIVE_BOWEL_POSTOP";
                case Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_PREOP:
                    return "HYPOACTIVE_BOWEL_PREOP";
                case Enumerations.BowelSoundEnum.IRRITABLE_BOWEL_SYNDROME:
                    return "IRRITABLE_BOWEL_SYNDROME";
                case Enumerations.BowelSoundEnum.ULCERATIVE_COLITIS:
                    return "ULCERATIVE_COLITIS";
                case Enumerations.BowelSoundEnum.HYPOACTIVE_50_Sec:
                    return "HYPOACTIVE_50_Sec";
                case Enumerations.BowelSoundEnum.FETAL_NORMAL_140_BPM:
                    return "FETAL_NORMAL_140_BPM";
                case Enumerations.BowelSoundEnum.FETAL_TACHY_200_BPM:
                    return "FETAL_TACHY_200_BPM";
                case Enumerations.BowelSoundEnum.FETAL_BRADY_100_BPM:
                    return "FETAL_BRADY_100_BPM";
                case Enumerations.BowelSoundEnum.FETAL_HEART:
                    return "FETAL_HEART";
                case Enumerations.BowelSoundEnum.NO_SOUND:
                    return "NO_SOUND";
                default:
                    // Values beyond the twenty listed cases end here. The same throw is also what
                    // makes BowelSoundEnumNames fail if the enum gains a member this switch lacks.
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BowelSoundEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Reverse switch for the twenty tokens. Its string literals must match those in
        /// BowelSoundEnumToString character for character, because a difference on either side
        /// breaks the round trip for that member.
        /// </summary>
        public static Enumerations.BowelSoundEnum BowelSoundEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NORMAL":
                    return Enumerations.BowelSoundEnum.NORMAL;
                case "NORMAL_BOWEL_20_YEARS_OLD":
                    return Enumerations.BowelSoundEnum.NORMAL_BOWEL_20_YEARS_OLD;
                case "NORMAL_BOWEL_60_YEARS_OLD":
                    return Enumerations.BowelSoundEnum.NORMAL_BOWEL_60_YEARS_OLD;
                case "BORBORYGMUS":
                    return Enumerations.BowelSoundEnum.BORBORYGMUS;
                case "CROHNS_DISEASE":
                    return Enumerations.BowelSoundEnum.CROHNS_DISEASE;
                case "DIARRHEA":
                    return Enumerations.BowelSoundEnum.DIARRHEA;
                case "HYPERACTIVE":
                    return Enumerations.BowelSoundEnum.HYPERACTIVE;
                case "HYPERACTIVE_BOWEL_16_YEARS_OLD":
                    return Enumerations.BowelSoundEnum.HYPERACTIVE_BOWEL_16_YEARS_OLD;
                case "HYPOACTIVE":
                    return Enumerations.BowelSoundEnum.HYPOACTIVE;
                case "HYPOACTIVE_BOWEL_CODEINE":
                    return Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_CODEINE;
                case "HYPOACTIVE_BOWEL_POSTOP":
                    return Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_POSTOP;
                case "HYPOACTIVE_BOWEL_PREOP":
                    return Enumerations.BowelSoundEnum.HYPOACTIVE_BOWEL_PREOP;
                case "IRRITABLE_BOWEL_SYNDROME":
                    return Enumerations.BowelSoundEnum.IRRITABLE_BOWEL_SYNDROME;
                case "ULCERATIVE_COLITIS":
                    return Enumerations.BowelSoundEnum.ULCERATIVE_COLITIS;
                // Only this exact casing matches, so an input of "HYPOACTIVE_50_SEC" throws.
                case "HYPOACTIVE_50_Sec":
                    return Enumerations.BowelSoundEnum.HYPOACTIVE_50_Sec;
                case "FETAL_NORMAL_140_BPM":
                    return Enumerations.BowelSoundEnum.FETAL_NORMAL_140_BPM;
                case "FETAL_TACHY_200_BPM":
                    return Enumerations.BowelSoundEnum.FETAL_TACHY_200_BPM;
                case "FETAL_BRADY_100_BPM":
                    return Enumerations.BowelSoundEnum.FETAL_BRADY_100_BPM;
                case "FETAL_HEART":
                    return Enumerations.BowelSoundEnum.FETAL_HEART;
                case "NO_SOUND":
                    return Enumerations.BowelSoundEnum.NO_SOUND;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BowelSoundEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Returns every BowelSoundEnum token in underlying-value order. This can differ from the
        /// order of the switch cases above if the enum assigns explicit numbers.
        /// </summary>
        public static System.Collections.Specialized.StringCollection BowelSoundEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.BowelSoundEnum);
            foreach (Enumerations.BowelSoundEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(BowelSoundEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// NO_RESPONSE and None are separate members with separate tokens, so text written for
        /// either reads back to the same member. Response and CONTINOUS_FIRMING likewise keep their
        /// exact spellings.
        /// </summary>
        public static string UterusMassageResponseEnumToString(Enumerations.UterusMassageResponseEnum enumValue) {
            switch (enumValue) {
                case Enumerations.UterusMassageResponseEnum.NO_RESPONSE:
                    return "NO_RESPONSE";
                case Enumerations.UterusMassageResponseEnum.CONTINOUS_FIRMING:
                    return "CONTINOUS_FIRMING";
                case Enumerations.UterusMassageResponseEnum.Response:
                    return "Response";
                case Enumerations.UterusMassageResponseEnum.None:
                    return "None";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UterusMassageResponseEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// "None" here is case-sensitive and differs from the upper-case "NONE" accepted by
        /// TransitionEnumFromString and EyeLightSensitivityEnumFromString, so passing "NONE" to
        /// this method throws.
        /// </summary>
        public static Enumerations.UterusMassageResponseEnum UterusMassageResponseEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NO_RESPONSE":
                    return Enumerations.UterusMassageResponseEnum.NO_RESPONSE;
                case "CONTINOUS_FIRMING":
                    return Enumerations.UterusMassageResponseEnum.CONTINOUS_FIRMING;
                case "Response":
                    return Enumerations.UterusMassageResponseEnum.Response;
                case "None":
                    return Enumerations.UterusMassageResponseEnum.None;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.UterusMassageResponseEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Builds the UterusMassageResponseEnum token list by sending each GetValues entry through
        /// UterusMassageResponseEnumToString.
        /// </summary>
        public static System.Collections.Specialized.StringCollection UterusMassageResponseEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.UterusMassageResponseEnum);
            foreach (Enumerations.UterusMassageResponseEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(UterusMassageResponseEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Three path tokens, NONE, MAIN_PATH and SIDE_TRACK, each written as the member name.
        /// </summary>
        public static string TransitionEnumToString(Enumerations.TransitionEnum enumValue) {
            switch (enumValue) {
                case Enumerations.TransitionEnum.NONE:
                    return "NONE";
                case Enumerations.TransitionEnum.MAIN_PATH:
                    return "MAIN_PATH";
                case Enumerations.TransitionEnum.SIDE_TRACK:
                    return "SIDE_TRACK";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Reverse lookup for the three path tokens. Any other text, null included, ends in an
        /// exception whose message names TransitionEnum, so callers can tell which field failed.
        /// </summary>
        public static Enumerations.TransitionEnum TransitionEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NONE":
                    return Enumerations.TransitionEnum.NONE;
                case "MAIN_PATH":
                    return Enumerations.TransitionEnum.MAIN_PATH;
                case "SIDE_TRACK":
                    return Enumerations.TransitionEnum.SIDE_TRACK;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.TransitionEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the TransitionEnum tokens. A caller can test a string against this collection
        /// before calling TransitionEnumFromString to avoid the exception.
        /// </summary>
        public static System.Collections.Specialized.StringCollection TransitionEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.TransitionEnum);
            foreach (Enumerations.TransitionEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(TransitionEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Five pupil-response tokens. The two one-sided cases put RIGHT first in both tokens, so
        /// each side combination has one fixed text.
        /// </summary>
        public static string EyeLightSensitivityEnumToString(Enumerations.EyeLightSensitivityEnum enumValue) {
            switch (enumValue) {
                case Enumerations.EyeLightSensitivityEnum.NONE:
                    return "NONE";
                case Enumerations.EyeLightSensitivityEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.EyeLightSensitivityEnum.SLOW:
                    return "SLOW";
                case Enumerations.EyeLightSensitivityEnum.RIGHT_DIRECT_ONLY_LEFT_NONE:
                    return "RIGHT_DIRECT_ONLY_LEFT_NONE";
                case Enumerations.EyeLightSensitivityEnum.RIGHT_NONE_LEFT_DIRECT_ONLY:
                    return "RIGHT_NONE_LEFT_DIRECT_ONLY";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeLightSensitivityEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// "RIGHT_DIRECT_ONLY_LEFT_NONE" and "RIGHT_NONE_LEFT_DIRECT_ONLY" are different strings
        /// mapping to different members. A token that names LEFT first matches neither and throws.
        /// </summary>
        public static Enumerations.EyeLightSensitivityEnum EyeLightSensitivityEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NONE":
                    return Enumerations.EyeLightSensitivityEnum.NONE;
                case "NORMAL":
                    return Enumerations.EyeLightSensitivityEnum.NORMAL;
                case "SLOW":
                    return Enumerations.EyeLightSensitivityEnum.SLOW;
                case "RIGHT_DIRECT_ONLY_LEFT_NONE":
                    return Enumerations.EyeLightSensitivityEnum.RIGHT_DIRECT_ONLY_LEFT_NONE;
                case "RIGHT_NONE_LEFT_DIRECT_ONLY":
                    return Enumerations.EyeLightSensitivityEnum.RIGHT_NONE_LEFT_DIRECT_ONLY;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyeLightSensitivityEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Collects the EyeLightSensitivityEnum tokens via EyeLightSensitivityEnumToString.
        /// </summary>
        public static System.Collections.Specialized.StringCollection EyeLightSensitivityEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.EyeLightSensitivityEnum);
            foreach (Enumerations.EyeLightSensitivityEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(EyeLightSensitivityEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Five display-size tokens, each the member name as written.
        /// </summary>
        public static string MediaSizeEnumToString(Enumerations.MediaSizeEnum enumValue) {
            switch (enumValue) {
                case Enumerations.MediaSizeEnum.HIDDEN:
                    return "HIDDEN";
                case Enumerations.MediaSizeEnum.CONTROLS_ONLY:
                    return "CONTROLS_ONLY";
                case Enumerations.MediaSizeEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.MediaSizeEnum.FIT_TO_SCREEN:
                    return "FIT_TO_SCREEN";
                case Enumerations.MediaSizeEnum.FULL_SCREEN:
                    return "FULL_SCREEN";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaSizeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// "NORMAL" is also a token for other enums in this class. The member it becomes depends
        /// only on which FromString method the caller picks; here it is MediaSizeEnum.NORMAL.
        /// </summary>
        public static Enumerations.MediaSizeEnum MediaSizeEnumFromString(string enumValue) {
            switch (enumValue) {
                case "HIDDEN":
                    return Enumerations.MediaSizeEnum.HIDDEN;
                case "CONTROLS_ONLY":
                    return Enumerations.MediaSizeEnum.CONTROLS_ONLY;
                case "NORMAL":
                    return Enumerations.MediaSizeEnum.NORMAL;
                case "FIT_TO_SCREEN":
                    return Enumerations.MediaSizeEnum.FIT_TO_SCREEN;
                case "FULL_SCREEN":
                    return Enumerations.MediaSizeEnum.FULL_SCREEN;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.MediaSizeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the MediaSizeEnum tokens in underlying-value order.
        /// </summary>
        public static System.Collections.Specialized.StringCollection MediaSizeEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.MediaSizeEnum);
            foreach (Enumerations.MediaSizeEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(MediaSizeEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Thirteen cases. Most tokens are upper-case with underscores, while LaboredSound and
        /// DeepSound keep their mixed case exactly.
        /// </summary>
        public static string LungSoundEnumToString(Enumerations.LungSoundEnum enumValue) {
            switch (enumValue) {
                case Enumerations.LungSoundEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.LungSoundEnum.COARSE_CRACKLES:
                    return "COARSE_CRACKLES";
                case Enumerations.LungSoundEnum.MEDIUM_CRACKLES:
                    return "MEDIUM_CRACKLES";
                case Enumerations.LungSoundEnum.FINE_CRACKLES:
                    return "FINE_CRACKLES";
                case Enumerations.LungSoundEnum.PLEURAL_RUB:
                    return "PLEURAL_RUB";
                case Enumerations.LungSoundEnum.PNEUMONIA:
                    return "PNEUMONIA";
                case Enumerations.LungSoundEnum.GURGLING_RHONCHI:
                    return "GURGLING_RHONCHI";
                case Enumerations.LungSoundEnum.RHONCHI:
                    return "RHONCHI";
                case Enumerations.LungSoundEnum.STRIDOR:
                    return "STRIDOR";
                case Enumerations.LungSoundEnum.WHEEZES:
                    return "WHEEZES";
                case Enumerations.LungSoundEnum.NO_SOUND:
                    return "NO_SOUND";
                case Enumerations.LungSoundEnum.LaboredSound:
                    return "LaboredSound";
                case Enumerations.LungSoundEnum.DeepSound:
                    return "DeepSound";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.LungSoundEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Token matching is exact. "LaboredSound" maps, but "LABORED_SOUND" or "laboredsound"
        /// throw, and so does "NO SOUND" with a space instead of the underscore.
        /// </summary>
        public static Enumerations.LungSoundEnum LungSoundEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NORMAL":
                    return Enumerations.LungSoundEnum.NORMAL;
                case "COARSE_CRACKLES":
                    return Enumerations.LungSoundEnum.COARSE_CRACKLES;
                case "MEDIUM_CRACKLES":
                    return Enumerations.LungSoundEnum.MEDIUM_CRACKLES;
                case "FINE_CRACKLES":
                    return Enumerations.LungSoundEnum.FINE_CRACKLES;
                case "PLEURAL_RUB":
                    return Enumerations.LungSoundEnum.PLEURAL_RUB;
                case "PNEUMONIA":
                    return Enumerations.LungSoundEnum.PNEUMONIA;
                case "GURGLING_RHONCHI":
                    return Enumerations.LungSoundEnum.GURGLING_RHONCHI;
                case "RHONCHI":
                    return Enumerations.LungSoundEnum.RHONCHI;
                case "STRIDOR":
                    return Enumerations.LungSoundEnum.STRIDOR;
                case "WHEEZES":
                    return Enumerations.LungSoundEnum.WHEEZES;
                case "NO_SOUND":
                    return Enumerations.LungSoundEnum.NO_SOUND;
                case "LaboredSound":
                    return Enumerations.LungSoundEnum.LaboredSound;
                case "DeepSound":
                    return Enumerations.LungSoundEnum.DeepSound;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.LungSoundEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Collects one LungSoundEnum token per enum value by way of LungSoundEnumToString.
        /// </summary>
        public static System.Collections.Specialized.StringCollection LungSoundEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.LungSoundEnum);
            foreach (Enumerations.LungSoundEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(LungSoundEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Two height units, written as "CM" and "INCH".
        /// </summary>
        public static string HeightUnitEnumToString(Enumerations.HeightUnitEnum enumValue) {
            switch (enumValue) {
                case Enumerations.HeightUnitEnum.CM:
                    return "CM";
                case Enumerations.HeightUnitEnum.INCH:
                    return "INCH";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeightUnitEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Accepts "CM" or "INCH" only. Variants such as "cm", "IN" or "inches" throw rather than
        /// guessing a unit.
        /// </summary>
        public static Enumerations.HeightUnitEnum HeightUnitEnumFromString(string enumValue) {
            switch (enumValue) {
                case "CM":
                    return Enumerations.HeightUnitEnum.CM;
                case "INCH":
                    return Enumerations.HeightUnitEnum.INCH;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.HeightUnitEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the HeightUnitEnum tokens. With exactly the two listed members, the collection
        /// holds two entries.
        /// </summary>
        public static System.Collections.Specialized.StringCollection HeightUnitEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.HeightUnitEnum);
            foreach (Enumerations.HeightUnitEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(HeightUnitEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Three breathing-pattern tokens, NORMAL, RETRACTION and SEESAW, each the member name.
        /// </summary>
        public static string BreathingPatternEnumToString(Enumerations.BreathingPatternEnum enumValue) {
            switch (enumValue) {
                case Enumerations.BreathingPatternEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.BreathingPatternEnum.RETRACTION:
                    return "RETRACTION";
                case Enumerations.BreathingPatternEnum.SEESAW:
                    return "SEESAW";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BreathingPatternEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Parses a breathing-pattern token. "SEE_SAW" or "Seesaw" match no case and throw.
        /// </summary>
        public static Enumerations.BreathingPatternEnum BreathingPatternEnumFromString(string enumValue) {
            switch (enumValue) {
                case "NORMAL":
                    return Enumerations.BreathingPatternEnum.NORMAL;
                case "RETRACTION":
                    return Enumerations.BreathingPatternEnum.RETRACTION;
                case "SEESAW":
                    return Enumerations.BreathingPatternEnum.SEESAW;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.BreathingPatternEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Builds the BreathingPatternEnum token list through BreathingPatternEnumToString.
        /// </summary>
        public static System.Collections.Specialized.StringCollection BreathingPatternEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.BreathingPatternEnum);
            foreach (Enumerations.BreathingPatternEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(BreathingPatternEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// Three pupil sizes, written as SMALL, NORMAL and LARGE.
        /// </summary>
        public static string EyePupilSizeEnumToString(Enumerations.EyePupilSizeEnum enumValue) {
            switch (enumValue) {
                case Enumerations.EyePupilSizeEnum.SMALL:
                    return "SMALL";
                case Enumerations.EyePupilSizeEnum.NORMAL:
                    return "NORMAL";
                case Enumerations.EyePupilSizeEnum.LARGE:
                    return "LARGE";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyePupilSizeEnum [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Reverse of EyePupilSizeEnumToString. Words like "MEDIUM" or numeric sizes are not
        /// accepted and raise LtInvalidValueException.
        /// </summary>
        public static Enumerations.EyePupilSizeEnum EyePupilSizeEnumFromString(string enumValue) {
            switch (enumValue) {
                case "SMALL":
                    return Enumerations.EyePupilSizeEnum.SMALL;
                case "NORMAL":
                    return Enumerations.EyePupilSizeEnum.NORMAL;
                case "LARGE":
                    return Enumerations.EyePupilSizeEnum.LARGE;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.EyePupilSizeEnum [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the EyePupilSizeEnum tokens in underlying-value order.
        /// </summary>
        public static System.Collections.Specialized.StringCollection EyePupilSizeEnumNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.EyePupilSizeEnum);
            foreach (Enumerations.EyePupilSizeEnum enumValue in System.Enum.GetValues(typ))
                retVal.Add(EyePupilSizeEnumToString(enumValue));
            return retVal;
        }

        /// <summary>
        /// The method name follows the type name ContractionsPerformed, which has no Enum suffix.
        /// Its two tokens keep the mixed case of the members.
        /// </summary>
        public static string ContractionsPerformedToString(Enumerations.ContractionsPerformed enumValue) {
            switch (enumValue) {
                case Enumerations.ContractionsPerformed.NotPerformed:
                    return "NotPerformed";
                case Enumerations.ContractionsPerformed.Performed:
                    return "Performed";
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ContractionsPerformed [" + enumValue.ToString() + "]");
            }
        }

        /// <summary>
        /// Only "NotPerformed" and "Performed" are accepted. "performed" or "NOT_PERFORMED" throw
        /// because matching is ordinal.
        /// </summary>
        public static Enumerations.ContractionsPerformed ContractionsPerformedFromString(string enumValue) {
            switch (enumValue) {
                case "NotPerformed":
                    return Enumerations.ContractionsPerformed.NotPerformed;
                case "Performed":
                    return Enumerations.ContractionsPerformed.Performed;
                default:
                    throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.ContractionsPerformed [" + enumValue + "]");
            }
        }

        /// <summary>
        /// Lists the two ContractionsPerformed tokens in underlying-value order, each produced by
        /// ContractionsPerformedToString.
        /// </summary>
        public static System.Collections.Specialized.StringCollection ContractionsPerformedNames() {
            System.Collections.Specialized.StringCollection retVal = new System.Collections.Specialized.StringCollection();
            System.Type typ = typeof(Enumerations.ContractionsPerformed);
            foreach (Enumerations.ContractionsPerformed enumValue in System.Enum.GetValues(typ))
                retVal.Add(ContractionsPerformedToString(enumValue));
            return retVal;
        }
    }
}
