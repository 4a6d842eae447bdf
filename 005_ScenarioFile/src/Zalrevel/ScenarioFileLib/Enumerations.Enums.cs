/*
 * Declares, as nested types of the partial class Enumerations, the fixed value sets that scenario
 * properties use, such as TransitionEnum for AndConditionType.Transition. Every member has an
 * explicit integer value, and within each enum the values run from 0 upward without gaps.
 * Inserting or renumbering a member therefore changes what any stored integer means. The member
 * with value 0 is what default(T) and an unassigned field of that enum type hold. Several enums
 * reuse member names such as NORMAL, OFF or NONE, but each enum is a distinct type, and moving a
 * value between them needs an explicit cast that goes by number, not by name.
 */
using LiquidTechnologies.Runtime;


namespace Zalrevel.ScenarioFileLib
{
	/// <summary>The Enumerations class contains all SimpleTypes that are defined to have allowed values by the specified enumeration.</summary>
	public partial class Enumerations
	{		
		#region enum BasicRhythmEnum
		/// <summary>
		/// Thirty-four members, numbered 0 to 33. SINUS is 0, so it is the default for an
		/// unassigned value.
		/// </summary>
		public enum BasicRhythmEnum
		{
			SINUS = 0,
			SINUS_ISCHAEMIA = 1,
			SINUS_POST_ISCHAEMIA = 2,
			SINUS_AMI_INFERIOR = 3,
			SINUS_AMI_ANTERIOR = 4,
			SINUS_AMI_ANTERIOR_LATE = 5,
			SINUS_LBBB = 6,
			SINUS_RBBB = 7,
			SINUS_HYPERTROPHIA = 8,
			HYPER_KALEMIA = 9,
			SINUS_WPW = 10,
			SINUS_RIGHT_HYPERTROPHIA = 11,
			SINUS_RIGHT_HYPERTROPHIA_STRESSED = 12,
			SINUS_PROLONGED_QT = 13,
			AV_BLOCK1 = 14,
			AV_BLOCK2I = 15,
			AV_BLOCK2II = 16,
			AV_BLOCK3 = 17,
			VENTRICULAR_STANDSTILL = 18,
			SVT = 19,
			WANDERING_PACEMAKER = 20,
			A_FLUTTER = 21,
			A_FIB = 22,
			JUNCTIONAL_RHYTHM = 23,
			ASYSTOLE_IDIOVENTRICULAR = 24,
			VT = 25,
			TORSADE_DE_POINT = 26,
			VF = 27,
			ASYSTOLE = 28,
			PACER_VVI = 29,
			PACER_DDD = 30,
			PACER_VVI_MALE_FUNCTION = 31,
			SINUS_60_YEARS = 32,
			VT2 = 33,
		}

		#endregion
		#region enum BirthingPositionEnum
		/// <summary>
		/// BirthingPositionEnum and FetalPositionEnum share their first four names and numbers, so
		/// a cast by number between them keeps those names. BREECH and SHOULDER_DYSTOCIA, at 4 and
		/// 5, exist only in BirthingPositionEnum of the two.
		/// </summary>
		public enum BirthingPositionEnum
		{
			UNSET = 0,
			NO_POSITION = 1,
			OCCIPUT_ANTERIOR = 2,
			OCCIPUT_POSTERIOR = 3,
			BREECH = 4,
			SHOULDER_DYSTOCIA = 5,
		}

		#endregion
		#region enum BleedingConfigurationEnum
		public enum BleedingConfigurationEnum
		{
			UNSET = 0,
			NO_BLEEDING = 1,
			BLEEDING = 2,
		}

		#endregion
		#region enum BleedingTypeEnum
		/// <summary>
		/// Member names mix upper case and Pascal case, VENOUS and ARTERIAL beside Internal and
		/// External. Code that maps these names to or from text must use them exactly as written.
		/// </summary>
		public enum BleedingTypeEnum
		{
			VENOUS = 0,
			ARTERIAL = 1,
			Internal = 2,
			External = 3,
		}

		#endregion
		#region enum BoggyUterusEnum
		public enum BoggyUterusEnum
		{
			ATONIC = 0,
			HOLD = 1,
			TONIC = 2,
			/// <summary>
			/// True is a legal member name because C# keywords are case-sensitive and only
			/// lower-case true is reserved.
			/// </summary>
			True = 3,
		}

		#endregion
		#region enum BowelSoundEnum
		public enum BowelSoundEnum
		{
			NORMAL = 0,
			NORMAL_BOWEL_20_YEARS_OLD = 1,
			NORMAL_BOWEL_60_YEARS_OLD = 2,
			BORBORYGMUS = 3,
			CROHNS_DISEASE = 4,
			DIARRHEA = 5,
			HYPERACTIVE = 6,
			HYPERACTIVE_BOWEL_16_YEARS_OLD = 7,
			HYPOACTIVE = 8,
			HYPOACTIVE_BOWEL_CODEINE = 9,
			HYPOACTIVE_BOWEL_POSTOP = 10,
			HYPOACTIVE_BOWEL_PREOP = 11,
			IRRITABLE_BOWEL_SYNDROME = 12,
			ULCERATIVE_COLITIS = 13,
			HYPOACTIVE_50_Sec = 14,
			FETAL_NORMAL_140_BPM = 15,
			FETAL_TACHY_200_BPM = 16,
			FETAL_BRADY_100_BPM = 17,
			FETAL_HEART = 18,
			NO_SOUND = 19,
		}

		#endregion
		#region enum BreathingPatternEnum
		public enum BreathingPatternEnum
		{
			NORMAL = 0,
			RETRACTION = 1,
			SEESAW = 2,
		}

		#endregion
		#region enum ChestRiseEnum
		public enum ChestRiseEnum
		{
			OFF = 0,
			SHALLOW = 1,
			NORMAL = 2,
			DEEP = 3,
			IRREGULAR = 4,
		}

		#endregion
		#region enum CompositeTypeEnum
		public enum CompositeTypeEnum
		{
			CHECKBOX = 0,
			CHECKBOX_NONE_ALLOWED = 1,
			RADIOBUTTON = 2,
			PREDEFINED = 3,
		}

		#endregion
		#region enum ConditionOperatorEnum
		public enum ConditionOperatorEnum
		{
			/// <summary>
			/// Six comparison operators, with EQUAL = 0 as the default. TimeoutOperatorEnum is a
			/// separate type with only two members, and its numbers differ: LESS_EQUAL is 0 there
			/// but 3 here.
			/// </summary>
			EQUAL = 0,
			NOT_EQUAL = 1,
			LESS = 2,
			LESS_EQUAL = 3,
			GREATER = 4,
			GREATER_EQUAL = 5,
		}

		#endregion
		#region enum ContractionPhaseEnum
		public enum ContractionPhaseEnum
		{
			RELAXED = 0,
			CONTRACTING = 1,
			CONTRACTED = 2,
			RELAXING = 3,
		}

		#endregion
		#region enum ConvulsionTypeEnum
		public enum ConvulsionTypeEnum
		{
			OFF = 0,
			CLONIC = 1,
			TONIC_CLONIC = 2,
			ON = 3,
		}

		#endregion
		#region enum CorrectnessEnum
		public enum CorrectnessEnum
		{
			NOT_APPLICABLE = 0,
			CORRECT = 1,
			WRONG = 2,
		}

		#endregion
		#region enum CtgPatternEnum
		public enum CtgPatternEnum
		{
			FHR = 0,
			BV = 1,
			UA = 2,
			COMBINED = 3,
		}

		#endregion
		#region enum DoseAdjustEnum
		public enum DoseAdjustEnum
		{
			ADJUST_DIVIDEND = 0,
			ADJUST_DIVISOR = 1,
			ADJUST_DIVIDEND_PER_PATIENT_WEIGHT = 2,
			ADJUST_DIVISOR_PER_PATIENT_WEIGHT = 3,
		}

		#endregion
		#region enum ExtraSystoleEnum
		public enum ExtraSystoleEnum
		{
			NONE = 0,
			UNIFOCAL_PVC = 1,
			COUPLED_PVC = 2,
			PVC_R_ON_T = 3,
			PAC_PJC = 4,
		}

		#endregion
		#region enum EyeBlinkRateEnum
		public enum EyeBlinkRateEnum
		{
			OFF = 0,
			INFREQUENTLY = 1,
			NORMAL = 2,
			FREQUENTLY = 3,
			ONE_LEFT = 4,
			ONE_RIGHT = 5,
			ONE_BOTH = 6,
			EXTREMELY_FAST = 7,
		}

		#endregion
		#region enum EyeLightSensitivityEnum
		public enum EyeLightSensitivityEnum
		{
			NONE = 0,
			NORMAL = 1,
			SLOW = 2,
			RIGHT_DIRECT_ONLY_LEFT_NONE = 3,
			RIGHT_NONE_LEFT_DIRECT_ONLY = 4,
		}

		#endregion
		#region enum EyePupilSizeEnum
		public enum EyePupilSizeEnum
		{
			SMALL = 0,
			NORMAL = 1,
			LARGE = 2,
		}

		#endregion
		#region enum EyelidStatusEnum
		public enum EyelidStatusEnum
		{
			CLOSED = 0,
			HALF_OPEN = 1,
			WIDE_OPEN = 2,
			RIGHT_OPEN_LEFT_CLOSED = 3,
			RIGHT_CLOSED_LEFT_OPEN = 4,
			RIGHT_OPEN_LEFT_HALF_OPEN = 5,
			RIGHT_HALF_OPEN_LEFT_OPEN = 6,
			OPEN = 7,
		}

		#endregion
		#region enum FeedbackEnum
		public enum FeedbackEnum
		{
			LOG_ONLY = 0,
			POPUP_ONLY = 1,
			LOG_AND_POPUP = 2,
		}

		#endregion
		#region enum FetalPositionEnum
		public enum FetalPositionEnum
		{
			UNSET = 0,
			NO_POSITION = 1,
			OCCIPUT_ANTERIOR = 2,
			OCCIPUT_POSTERIOR = 3,
		}

		#endregion
		#region enum ContractionsPerformed
		/// <summary>
		/// The one enum here whose name does not end in Enum. NotPerformed is 0 and therefore the
		/// default; Performed is 1.
		/// </summary>
		public enum ContractionsPerformed
		{
			NotPerformed = 0,
			Performed = 1,
		}

		#endregion
		#region enum FetalPresentationEnum
		/// <summary>
		/// UNSET is 0, so an unassigned value reads UNSET. OutOfUterus, at 5, is the only
		/// Pascal-case member.
		/// </summary>
		public enum FetalPresentationEnum
		{
			UNSET = 0,
			NO_PRESENTATION = 1,
			CEPHALIC = 2,
			BREECH = 3,
			LEGACY_SHOULDER_DYSTOCIA = 4,
			OutOfUterus = 5,
		}

		#endregion
		#region enum HeartSoundEnum
		public enum HeartSoundEnum
		{
			NORMAL = 0,
			AORTIC_STENOSIS = 1,
			AUSTIN_FLINT_MURMUR = 2,
			FRICTION_RUB = 3,
			MITRAL_VALVE_PROLAPSE = 4,
			SYSTOLIC_MURMUR = 5,
			DIASTOLIC_MURMUR = 6,
			OS70 = 7,
			STILLS_MURMUR = 8,
			VENTRICULAR_SEPTAL_DEFECT = 9,
			ATRIAL_SEPTAL_DEFECT = 10,
			PULMONARY_STENOSIS = 11,
			HOLOSYSTOLIC_MURMUR = 12,
			EARLY_SYSTOLIC_MURMUR = 13,
			GALLOP = 14,
			CONTINOUS_MURMUR = 15,
			NO_SOUND = 16,
		}

		#endregion
		#region enum HeightUnitEnum
		public enum HeightUnitEnum
		{
			CM = 0,
			INCH = 1,
		}

		#endregion
		#region enum LungSoundEnum
		public enum LungSoundEnum
		{
			NORMAL = 0,
			COARSE_CRACKLES = 1,
			MEDIUM_CRACKLES = 2,
			FINE_CRACKLES = 3,
			PLEURAL_RUB = 4,
			PNEUMONIA = 5,
			GURGLING_RHONCHI = 6,
			RHONCHI = 7,
			STRIDOR = 8,
			WHEEZES = 9,
			NO_SOUND = 10,
			LaboredSound = 11,
			DeepSound = 12,
		}

		#endregion
		#region enum MediaSizeEnum
		public enum MediaSizeEnum
		{
			HIDDEN = 0,
			CONTROLS_ONLY = 1,
			NORMAL = 2,
			FIT_TO_SCREEN = 3,
			FULL_SCREEN = 4,
		}

		#endregion
		#region enum MediaTypeEnum
		public enum MediaTypeEnum
		{
			LAB = 0,
			RADIOLOGY = 1,
			OTHER = 2,
		}

		#endregion
		#region enum MuscleToneTypeEnum
		public enum MuscleToneTypeEnum
		{
			LIMP = 0,
			TONE = 1,
			MOTION = 2,
			SEIZURE = 3,
			SEIZURE_LEFT_ARM = 4,
			SEIZURE_RIGHT_ARM = 5,
		}

		#endregion
		#region enum OnOffEnum
		public enum OnOffEnum
		{
			/// <summary>
			/// ON is 0 here, so an unassigned OnOffEnum reads ON. This differs from enums such as
			/// ChestRiseEnum or ConvulsionTypeEnum, where OFF is 0.
			/// </summary>
			ON = 0,
			OFF = 1,
		}

		#endregion
		#region enum PneumothoraxEnum
		public enum PneumothoraxEnum
		{
			OFF = 0,
			SIMPLE = 1,
			TENSION = 2,
			Bilateral = 3,
			Unilateral = 4,
		}

		#endregion
		#region enum PulseEnum
		public enum PulseEnum
		{
			STRONG = 0,
			NORMAL = 1,
			WEAK = 2,
			ABSENT = 3,
		}

		#endregion
		#region enum ScenarioControlEnum
		public enum ScenarioControlEnum
		{
			PAUSE = 0,
			FAST_FORWARD = 1,
			END = 2,
			START = 3,
		}

		#endregion
		#region enum SetTypeEnum
		public enum SetTypeEnum
		{
			SET_ABSOLUTE = 0,
			SET_ADD = 1,
			SET_SUB = 2,
			SET_MUL = 3,
			SET_DIV = 4,
		}

		#endregion
		#region enum SexEnum
		public enum SexEnum
		{
			MALE = 0,
			FEMALE = 1,
			OTHER = 2,
		}

		#endregion
		#region enum ShowHideEnum
		public enum ShowHideEnum
		{
			NONE = 0,
			SHOW = 1,
			HIDE = 2,
		}

		#endregion
		#region enum StomachDistentionEnum
		public enum StomachDistentionEnum
		{
			DISABLED = 0,
			ENABLED = 1,
			INFLATED = 2,
			Distended = 3,
			Max = 4,
		}

		#endregion
		#region enum TimeoutEnum
		public enum TimeoutEnum
		{
			NONE = 0,
			RELATIVE_SCENARIO = 1,
			RELATIVE_HANDLER = 2,
			RELATIVE_EXECUTION_ELEMENT = 3,
			RELATIVE_VIEW = 4,
			RELATIVE_TIMER = 5,
		}

		#endregion
		#region enum TimeoutOperatorEnum
		public enum TimeoutOperatorEnum
		{
			LESS_EQUAL = 0,
			GREATER_EQUAL = 1,
		}

		#endregion
		#region enum TimerStatusEnum
		public enum TimerStatusEnum
		{
			START = 0,
			STOP = 1,
			UNCHANGED = 2,
		}

		#endregion
		#region enum TransitionEnum
		public enum TransitionEnum
		{
			/// <summary>
			/// NONE = 0 is the value that AndConditionType.Init assigns and that IsValidTransition
			/// resets to.
			/// </summary>
			NONE = 0,
			MAIN_PATH = 1,
			SIDE_TRACK = 2,
		}

		#endregion
		#region enum TrendCurveEnum
		public enum TrendCurveEnum
		{
			LINEAR = 0,
			SINUS = 1,
			EXPONENTIAL = 2,
			INVERSE_EXPONENTIAL = 3,
		}

		#endregion
		#region enum TrueWhenEnum
		public enum TrueWhenEnum
		{
			WHEN_TRUE = 0,
			WHEN_TRUE_BEFORE_TIME = 1,
			WHEN_NOT_TRUE_BEFORE_TIME = 2,
			WHEN_TRUE_AFTER_TIME = 3,
			WHEN_NEVER_TRUE = 4,
		}

		#endregion
		#region enum UrineFlowEnum
		public enum UrineFlowEnum
		{
			OFF = 0,
			NORMAL = 1,
			POLYURIA = 2,
			MICTURITION = 3,
		}

		#endregion
		#region enum UsageEnum
		public enum UsageEnum
		{
			USE_LEGACY = 0,
			DONT_USE = 1,
			USE_NEW = 2,
		}

		#endregion
		#region enum UterusMassageResponseEnum
		public enum UterusMassageResponseEnum
		{
			/// <summary>
			/// NO_RESPONSE (0) and None (3) are separate members with different numbers. The
			/// default is NO_RESPONSE.
			/// </summary>
			NO_RESPONSE = 0,
			CONTINOUS_FIRMING = 1,
			Response = 2,
			None = 3,
		}

		#endregion
		#region enum VariableTypeEnum
		public enum VariableTypeEnum
		{
			/// <summary>
			/// The trailing underscore in int_, double_, bool_, enum_ and string_ is needed because
			/// those words are reserved C# keywords and cannot be member names. TIMER_UP,
			/// TIMER_DOWN and DYNAMIC need no suffix.
			/// </summary>
			int_ = 0,
			double_ = 1,
			bool_ = 2,
			enum_ = 3,
			string_ = 4,
			TIMER_UP = 5,
			TIMER_DOWN = 6,
			DYNAMIC = 7,
		}

		#endregion
		#region enum WeightUnitEnum
		public enum WeightUnitEnum
		{
			KG = 0,
			LBS = 1,
		}

		#endregion
		#region enum YesNoMaybeEnum
		public enum YesNoMaybeEnum
		{
			/// <summary>
			/// YES is 0, so an unassigned YesNoMaybeEnum reads YES, not MAYBE.
			/// </summary>
			YES = 0,
			NO = 1,
			MAYBE = 2,
		}

		#endregion
	}

}
