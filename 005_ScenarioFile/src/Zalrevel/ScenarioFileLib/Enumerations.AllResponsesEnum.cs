/*
 * Converts the enumerations of a scenario file between enum values and fixed text, and lists the
 * text of every value of an enum. Each converter pair is a switch. The ToString method returns the
 * member's own name as a literal, and the FromString method matches that exact literal back to the
 * member. Anything else, in either direction, throws LtInvalidValueException, whose message holds
 * the enum's full name and the rejected value in brackets. The Names methods walk Enum.GetValues
 * for their enum and pass each value through the matching ToString method, returning the results
 * as a StringCollection from the namespace imported here.
 */
using System.Collections.Specialized;

namespace Zalrevel.ScenarioFileLib
{
public partial class Enumerations
{
	/// <summary>
	/// Flat list of response identifiers with implicit values: the first member is 0 and each later
	/// member is one higher, so the 396 members run from 0 at ZalrevelResponseAGTinAGT_Percent to
	/// 395 at eGuiDefinitionBloodPressureCuffCalibration. Inserting, removing or reordering a
	/// member shifts the integer value of every later member, so any stored or compared numeric
	/// value would then name a different member. Appending at the end keeps all existing values.
	/// Member names are used exactly as written, including their mixed prefixes and spellings.
	/// </summary>
	public enum AllResponsesEnum
	{
		ZalrevelResponseAGTinAGT_Percent,
		ZalrevelResponseAGTetAGT_Percent,
		ZalrevelResponseAGTinAGTetAGTTrendMin_Percent,
		ZalrevelResponseAGTinAGTetAGTTrendMax_Percent,
		ZalrevelResponseAirwayAirFlowBlocked,
		ZalrevelResponseAirwayLungResistanceRight_Percent,
		ZalrevelResponseAirwayLungResistanceLeft_Percent,
		ZalrevelResponseAirwayLungCompliance_Percent,
		ZalrevelResponseAirwayLungComplianceRight_Percent,
		ZalrevelResponseAirwayLungComplianceLeft_Percent,
		ZalrevelResponseAirwayStomachDistension,
		ZalrevelResponseAirwayStomachDistentionVer2,
		ZalrevelResponseAirwayStomachDistentionReleaseAir,
		ZalrevelResponseAirwayStomachDistentionInflate,
		ZalrevelResponseAirwayStomachDistentionEnabled,
		ZalrevelResponseAirwayTongueFallback,
		ZalrevelResponseAirwayTongueEdema_Percent,
		ZalrevelResponseAirwayPneumothoraxRight,
		ZalrevelResponseAirwayPneumothoraxLeft,
		ZalrevelResponseAirwayPneumothoraxRightVer2,
		ZalrevelResponseAirwayPneumothoraxLeftVer2,
		ZalrevelResponseAirwayLaryngospasm,
		ZalrevelResponseAirwayLaryngospasm_Percent,
		ZalrevelResponseAirwayPharyngealObstruction,
		ZalrevelResponseAirwayDecreasedCervicalMotion,
		ZalrevelResponseAirwayTrismus,
		ZalrevelResponseAirwayFBAO,
		ZalrevelResponseAirwayOpenBreathsMinNrOKVentsPhase1,
		ZalrevelResponseAirwayOpenBreathsMinNrOKVentsPhase2,
		ZalrevelResponseAirwayTracheostomaOpening_Percent,
		ZalrevelResponseAuscultationHeartPresetName,
		ZalrevelResponseAuscultationHeartWhole,
		ZalrevelResponseAuscultationHeartWholeVolume_Percent,
		ZalrevelResponseAuscultationHeartAortic,
		ZalrevelResponseAuscultationHeartAorticVolume_Percent,
		ZalrevelResponseAuscultationHeartPulmonary,
		ZalrevelResponseAuscultationHeartPulmonaryVolume_Percent,
		ZalrevelResponseAuscultationHeartTricuspid,
		ZalrevelResponseAuscultationHeartTricuspidVolume_Percent,
		ZalrevelResponseAuscultationHeartMitral,
		ZalrevelResponseAuscultationHeartMitralVolume_Percent,
		ZalrevelResponseAuscultationLungLeftPresetName,
		ZalrevelResponseAuscultationLungLeftWhole,
		ZalrevelResponseAuscultationLungLeftWholeVolume_Percent,
		ZalrevelResponseAuscultationLungLeftAnteriorUpper,
		ZalrevelResponseAuscultationLungLeftAnteriorUpperVolume_Percent,
		ZalrevelResponseAuscultationLungLeftAnteriorLower,
		ZalrevelResponseAuscultationLungLeftAnteriorLowerVolume_Percent,
		ZalrevelResponseAuscultationLungLeftAnteriorWhole,
		ZalrevelResponseAuscultationLungLeftAnteriorWholeVolume_Percent,
		ZalrevelResponseAuscultationLungLeftPosteriorUpper,
		ZalrevelResponseAuscultationLungLeftPosteriorUpperVolume_Percent,
		ZalrevelResponseAuscultationLungLeftPosteriorLower,
		ZalrevelResponseAuscultationLungLeftPosteriorLowerVolume_Percent,
		ZalrevelResponseAuscultationLungLeftPosteriorWhole,
		ZalrevelResponseAuscultationLungLeftPosteriorWholeVolume_Percent,
		ZalrevelResponseAuscultationLungRightPresetName,
		ZalrevelResponseAuscultationLungRightWhole,
		ZalrevelResponseAuscultationLungRightWholeVolume_Percent,
		ZalrevelResponseAuscultationLungRightAnteriorUpper,
		ZalrevelResponseAuscultationLungRightAnteriorUpperVolume_Percent,
		ZalrevelResponseAuscultationLungRightAnteriorMiddle,
		ZalrevelResponseAuscultationLungRightAnteriorMiddleVolume_Percent,
		ZalrevelResponseAuscultationLungRightAnteriorLower,
		ZalrevelResponseAuscultationLungRightAnteriorLowerVolume_Percent,
		ZalrevelResponseAuscultationLungRightAnteriorWhole,
		ZalrevelResponseAuscultationLungRightAnteriorWholeVolume_Percent,
		ZalrevelResponseAuscultationLungRightPosteriorUpper,
		ZalrevelResponseAuscultationLungRightPosteriorUpperVolume_Percent,
		ZalrevelResponseAuscultationLungRightPosteriorLower,
		ZalrevelResponseAuscultationLungRightPosteriorLowerVolume_Percent,
		ZalrevelResponseAuscultationLungRightPosteriorWhole,
		ZalrevelResponseAuscultationLungRightPosteriorWholeVolume_Percent,
		ZalrevelResponseAuscultationBowelPresetName,
		ZalrevelResponseAuscultationBowelWhole,
		ZalrevelResponseAuscultationBowelWholeVolume_Percent,
		ZalrevelResponseAuscultationBowelLeftUpperVolume_Percent,
		ZalrevelResponseAuscultationBowelLeftUpper,
		ZalrevelResponseAuscultationBowelLeftLowerVolume_Percent,
		ZalrevelResponseAuscultationBowelLeftLower,
		ZalrevelResponseAuscultationBowelRightUpperVolume_Percent,
		ZalrevelResponseAuscultationBowelRightUpper,
		ZalrevelResponseAuscultationBowelRightLowerVolume_Percent,
		ZalrevelResponseAuscultationBowelRightLower,
		ZalrevelResponseBleedingUpperPortEnabled,
		ZalrevelResponseBleedingUpperPortRate_Percent,
		ZalrevelResponseBleedingUpperPortIsVenous,
		ZalrevelResponseBleedingUpperPortBleedingType,
		ZalrevelResponseBleedingLowerPortEnabled,
		ZalrevelResponseBleedingLowerPortRate_Percent,
		ZalrevelResponseBleedingLowerPortIsVenous,
		ZalrevelResponseBleedingLowerPortBleedingType,
		ZalrevelResponseBleedingUterusBleedingRate_mlPerMinute,
		ZalrevelResponseBleedingAccumulatedBloodLoss_ml,
		ZalrevelResponseBloodPressureSystolic_mmHg,
		ZalrevelResponseBloodPressureSystolicTrendMin_mmHg,
		ZalrevelResponseBloodPressureSystolicTrendMax_mmHg,
		ZalrevelResponseBloodPressureDiastolic_mmHg,
		ZalrevelResponseBloodPressureDiastolicTrendMin_mmHg,
		ZalrevelResponseBloodPressureDiastolicTrendMax_mmHg,
		ZalrevelResponseBloodPressureMeanArterial_mmHg,
		ZalrevelResponseBloodPressureKorotkoffVolume,
		ZalrevelResponseBloodPressureAuscultationGap,
		ZalrevelResponseBloodPressureFlatLine,
		ZalrevelResponseCardiacOutputValue_LiterPerMinute,
		ZalrevelResponseCardiacOutputValueTrendMin_LiterPerMinute,
		ZalrevelResponseCardiacOutputValueTrendMax_LiterPerMinute,
		ZalrevelResponseConvulsionsType,
		ZalrevelResponseMuscleToneType,
		ZalrevelResponseSeizureIntensity_Percent,
		ZalrevelResponseTorsoMotion_Percent,
		ZalrevelResponseHeadSeizure,
		ZalrevelResponseHeadLimp,
		ZalrevelResponseCVPValue_mmHg,
		ZalrevelResponseCVPValueTrendMin_mmHg,
		ZalrevelResponseCVPValueTrendMax_mmHg,
		ZalrevelResponseCVPFlatLine,
		ZalrevelResponseEcgBasicRhythm,
		ZalrevelResponseEcgExtrasystole,
		ZalrevelResponseEcgExtrasystoleFrequency,
		ZalrevelResponseEcgHeartRate_bpm,
		ZalrevelResponseEcgHeartRateTrendMin_bpm,
		ZalrevelResponseEcgHeartRateTrendMax_bpm,
		ZalrevelResponseEcgSeverity,
		ZalrevelResponseEcgPEA,
		ZalrevelResponseEcgMuscularArtefacts,
		ZalrevelResponseEcgElectricalArtefacts,
		ZalrevelResponseEcgPacingRate_bpm,
		ZalrevelResponseEcgPulse_bpm,
		ZalrevelResponseetCO2Value_mmHg,
		ZalrevelResponseetCO2ValueTrendMin_mmHg,
		ZalrevelResponseetCO2ValueTrendMax_mmHg,
		ZalrevelResponseetCO2FlatLine,
		ZalrevelResponseetCO2ExpirationSlope_Percent,
		ZalrevelResponseetCO2InspirationSlope_Percent,
		ZalrevelResponseinCO2Value_mmHg,
		ZalrevelResponseEyesPupilSizeRight,
		ZalrevelResponseEyesPupilSizeLeft,
		ZalrevelResponseEyesEyelidStatus,
		ZalrevelResponseEyesBlinkRate,
		ZalrevelResponseEyesLightSensitivity,
		ZalrevelResponseFontanelleIsFull,
		ZalrevelResponseLiverIsEnlarged,
		ZalrevelResponseCapillaryRefillTimeEnabled,
		ZalrevelResponseCapillaryRefillTimeSternum_Seconds,
		ZalrevelResponseCapillaryRefillTimeLeftHand_Seconds,
		ZalrevelResponseICP_mmHg,
		ZalrevelResponseICPTrendMin_mmHg,
		ZalrevelResponseICPTrendMax_mmHg,
		ZalrevelResponseN2OinN2O_Percent,
		ZalrevelResponseN2OetN2O_Percent,
		ZalrevelResponseN2OinN2OetN2OTrendMin_Percent,
		ZalrevelResponseN2OinN2OetN2OTrendMax_Percent,
		ZalrevelResponseO2inO2_Percent,
		ZalrevelResponseO2etO2_Percent,
		ZalrevelResponseO2inO2etO2TrendMin_Percent,
		ZalrevelResponseO2inO2etO2TrendMax_Percent,
		ZalrevelResponsePacingEnabled,
		ZalrevelResponsePacingThreshold_mA,
		ZalrevelResponsePAPSystolic_mmHg,
		ZalrevelResponsePAPSystolicTrendMin_mmHg,
		ZalrevelResponsePAPSystolicTrendMax_mmHg,
		ZalrevelResponsePAPDiastolic_mmHg,
		ZalrevelResponsePAPDiastolicTrendMin_mmHg,
		ZalrevelResponsePAPDiastolicTrendMax_mmHg,
		ZalrevelResponsePAPWedge_mmHg,
		ZalrevelResponsePAPWedgeTrendMin_mmHg,
		ZalrevelResponsePAPWedgeTrendMax_mmHg,
		ZalrevelResponsePAPFlatLine,
		ZalrevelResponsePerfusionStop,
		ZalrevelResponsepH,
		ZalrevelResponsepHTrendMin,
		ZalrevelResponsepHTrendMax,
		ZalrevelResponsePTC,
		ZalrevelResponsePTCTrendMin,
		ZalrevelResponsePTCTrendMax,
		ZalrevelResponsePulsesSilence,
		ZalrevelResponsePulsesEnablePulseRules,
		ZalrevelResponsePulsesCentral,
		ZalrevelResponsePulsesCentralLimited,
		ZalrevelResponsePulsesRightLeg,
		ZalrevelResponsePulsesRightLegLimited,
		ZalrevelResponsePulsesLeftLeg,
		ZalrevelResponsePulsesLeftLegLimited,
		ZalrevelResponsePulsesRightFoot,
		ZalrevelResponsePulsesRightFootLimited,
		ZalrevelResponsePulsesLeftFoot,
		ZalrevelResponsePulsesLeftFootLimited,
		ZalrevelResponsePulsesRightArm,
		ZalrevelResponsePulsesRightArmLimited,
		ZalrevelResponsePulsesLeftArm,
		ZalrevelResponsePulsesLeftArmLimited,
		ZalrevelResponsePulsesRightHand,
		ZalrevelResponsePulsesRightHandLimited,
		ZalrevelResponsePulsesLeftHand,
		ZalrevelResponsePulsesLeftHandLimited,
		ZalrevelResponsePulsesFemoral,
		ZalrevelResponsePulsesFemoralLimited,
		ZalrevelResponsePulsesNeck,
		ZalrevelResponsePulsesNeckLimited,
		ZalrevelResponsePulsesUmbilical,
		ZalrevelResponsePulsesUmbilicalLimited,
		ZalrevelResponseRespirationawRR_BreathsPerMinute,
		ZalrevelResponseRespirationRR_BreathsPerMinute,
		ZalrevelResponseRespirationRRTrendMin_BreathsPerMinute,
		ZalrevelResponseRespirationRRTrendMax_BreathsPerMinute,
		ZalrevelResponseRespirationCO2Exhalation,
		ZalrevelResponseRespirationChestRise,
		ZalrevelResponseRespirationBreathingPattern,
		ZalrevelResponseScenarioPause,
		ZalrevelResponseScenarioStop,
		ZalrevelResponseSecretionsSweat,
		ZalrevelResponseSecretionsSweatAmount,
		ZalrevelResponseSecretionsEars,
		ZalrevelResponseSecretionsEyes,
		ZalrevelResponseSecretionsNose,
		ZalrevelResponseSecretionsMouth,
		ZalrevelResponseSecretionsUrine,
		ZalrevelResponseSecretionsFroth,
		ZalrevelResponseShockThreshold_Joule,
		ZalrevelResponseSpO2Value_Percent,
		ZalrevelResponseSpO2ValueTrendMin_Percent,
		ZalrevelResponseSpO2ValueTrendMax_Percent,
		ZalrevelResponseSpO2CyanosisThreshold_Percent,
		ZalrevelResponseTempTBlood_Celcius,
		ZalrevelResponseTempTBloodTrendMin_Celcius,
		ZalrevelResponseTempTBloodTrendMax_Celcius,
		ZalrevelResponseTempTPeri_Celcius,
		ZalrevelResponseTempTPeriTrendMin_Celcius,
		ZalrevelResponseTempTPeriTrendMax_Celcius,
		ZalrevelResponseTOFCount,
		ZalrevelResponseTOFCountTrendMin,
		ZalrevelResponseTOFCountTrendMax,
		ZalrevelResponseTOFPercent,
		ZalrevelResponseTOFPercentTrendMin,
		ZalrevelResponseTOFPercentTrendMax,
		ZalrevelResponseVocalSoundPossible,
		ZalrevelResponsePregnantContractionPhase,
		ZalrevelResponsePregnantIsDelivering,
		ZalrevelResponsePregnantPauseDelivering,
		ZalrevelResponsePregnantAssistedDelivery,
		ZalrevelResponsePregnantShoulderDystociaResolved,
		ZalrevelResponsePregnantShoulderDystocia,
		ZalrevelResponsePregnantDeliverInXContractions,
		ZalrevelResponsePregnantSoundDuringContractions,
		ZalrevelResponsePregnantContinuousPushing,
		ZalrevelResponsePregnantForceFinalPush,
		ZalrevelResponsePregnantBoggyUterus,
		ZalrevelResponsePregnantUterusPressure_Percent,
		ZalrevelResponsePregnantUterusMassageResponse,
		ZalrevelResponsePregnantUterusTone,
		ZalrevelResponsePregnantFetalStation_mm,
		ZalrevelResponsePregnantFetalRotation_degrees,
		ZalrevelResponsePregnantBabyLockedToDeliveryModule,
		ZalrevelResponseCTGFHRPattern,
		ZalrevelResponseCTGUAPattern,
		ZalrevelResponseCTGBVPattern,
		ZalrevelResponseCTGCombinedPattern,
		ZalrevelResponseCTGFHRBaseline,
		ZalrevelResponseCTGFHRBaselineTrendMin,
		ZalrevelResponseCTGFHRBaselineTrendMax,
		ZalrevelResponseCTGFHROffset,
		ZalrevelResponseCTGFHRAcceleration,
		ZalrevelResponseCTGFHREarlyDeceleration,
		ZalrevelResponseCTGFHRLateDeceleration,
		ZalrevelResponseCTGFHRVariableDeceleration,
		ZalrevelResponseCTGFHRSynchedDeceleration,
		ZalrevelResponseCTGFHRSinusoid,
		ZalrevelResponseCTGFHRRate,
		ZalrevelResponseCTGBVLTVGain,
		ZalrevelResponseCTGBVLTVGainTrendMin,
		ZalrevelResponseCTGBVLTVGainTrendMax,
		ZalrevelResponseCTGBVLTVFreq,
		ZalrevelResponseCTGBVLTVFreqTrendMin,
		ZalrevelResponseCTGBVLTVFreqTrendMax,
		ZalrevelResponseCTGBVSTVGain,
		ZalrevelResponseCTGBVSTVGainTrendMin,
		ZalrevelResponseCTGBVSTVGainTrendMax,
		ZalrevelResponseCTGUAPressure,
		ZalrevelResponseCTGUABaseline,
		ZalrevelResponseCTGUAOffset,
		ZalrevelResponseCTGUAInterval,
		ZalrevelResponseCTGUAIntervalTrendMin,
		ZalrevelResponseCTGUAIntervalTrendMax,
		ZalrevelResponseCTGUADuration,
		ZalrevelResponseCTGUADurationTrendMin,
		ZalrevelResponseCTGUADurationTrendMax,
		ZalrevelResponseCTGUAContractionHeight,
		ZalrevelResponseConfigBirthingPosition,
		ZalrevelResponseConfigFetalPresentation,
		ZalrevelResponseConfigFetalPosition,
		ZalrevelResponseConfigCtgHistory_Minutes,
		ZalrevelResponseConfigUpperPortBleeding,
		ZalrevelResponseConfigLowerPortBleeding,
		ZalrevelResponseQCPRTotalScore_Percent,
		ZalrevelResponseQCPRCompressionScore_Percent,
		ZalrevelResponseQCPRCompressionTotalHandPosOK_Percent,
		ZalrevelResponseQCPRCompressionLatestHandPosOK,
		ZalrevelResponseQCPRCompressionLatestDepth_mm,
		ZalrevelResponseQCPRCompressionLatestReleaseDepth_mm,
		ZalrevelResponseQCPRCompressionTotalAverageDepth_mm,
		ZalrevelResponseQCPRCompressionTotalAverageReleaseDepth_mm,
		ZalrevelResponseQCPRCompressionMovingAverageRate_cpm,
		ZalrevelResponseQCPRCompressionTotalAverageRate_cpm,
		ZalrevelResponseQCPRCompressionCyclesCount,
		ZalrevelResponseQCPRCompressionTotalCount,
		ZalrevelResponseQCPRCompressionTimeSinceLast_Seconds,
		ZalrevelResponseQCPRVentilationScore_Percent,
		ZalrevelResponseQCPRVentilationDuringCompression,
		ZalrevelResponseQCPRVentilationMovingAverageRate_vpm,
		ZalrevelResponseQCPRVentilationTotalAverageRate_vpm,
		ZalrevelResponseQCPRVentilationLatestVolume_ml,
		ZalrevelResponseQCPRVentilationTotalAverageVolume_ml,
		ZalrevelResponseQCPRVentilationLatestInflationTime_ms,
		ZalrevelResponseQCPRVentilationTotalAverageInflationTime_ms,
		ZalrevelResponseQCPRVentilationCyclesCount,
		ZalrevelResponseQCPRVentilationTotalCount,
		ZalrevelResponseQCPRNoFlowTotalAverageTime_Seconds,
		ZalrevelResponseQCPRNoFlowTotalFraction_Percent,
		ZalrevelResponseSimulationCompressionIsON,
		ZalrevelResponseSimulationCompressionRate_cpm,
		ZalrevelResponseSimulationCompressionDepth_mm,
		ZalrevelResponseSimulationCompressionReleaseDepth_mm,
		ZalrevelResponseSimulationCompressionHandPosOK_Percent,
		/// <summary>
		/// From here the members drop the ZalrevelResponse prefix and use underscore-separated
		/// names, but they still take the next implicit value, so Man_SetStomach is 324.
		/// </summary>
		Man_SetStomach,
		Pregnant_SetUterus_FirmnessPercentage,
		Pregnant_SetUterus_SoftnessPercentage,
		/// <summary>
		/// The SimulatedInformation_ members start at value 327 and continue the same numbering
		/// without a gap.
		/// </summary>
		SimulatedInformation_Circulation_Bleeding,
		SimulatedInformation_Circulation_Bleeding_Rate,
		SimulatedInformation_Circulation_Bleeding_Rate_mlMin,
		SimulatedInformation_Circulation_Bleeding_Type,
		SimulatedInformation_Circulation_PulmonaryBleeding,
		SimulatedInformation_Circulation_PulmonaryBleeding_Rate,
		SimulatedInformation_Circulation_PulmonaryBleeding_Type,
		SimulatedInformation_Heart_HeartRhythmActionSelection_Agonal,
		SimulatedInformation_Lungs_BreathSoundsLeftAnterior,
		SimulatedInformation_Lungs_BreathSoundsLeftAnteriorInferior,
		SimulatedInformation_Lungs_BreathSoundsLeftAnteriorSuperior,
		SimulatedInformation_Lungs_BreathSoundsLeftPosterior,
		SimulatedInformation_Lungs_BreathSoundsLeftPosteriorInferior,
		SimulatedInformation_Lungs_BreathSoundsLeftPosteriorSuperior,
		SimulatedInformation_Lungs_BreathSoundsRightAnterior,
		SimulatedInformation_Lungs_BreathSoundsRightAnteriorInferior,
		SimulatedInformation_Lungs_BreathSoundsRightAnteriorSuperior,
		SimulatedInformation_Lungs_BreathSoundsRightPosterior,
		SimulatedInformation_Lungs_BreathSoundsRightPosteriorInferior,
		SimulatedInformation_Lungs_BreathSoundsRightPosteriorSuperior,
		SimulatedInformation_Lungs_LeftPneumothorax,
		SimulatedInformation_Lungs_LeftPneumothorax_Size,
		SimulatedInformation_Lungs_RightPneumothorax,
		SimulatedInformation_Lungs_RightPneumothorax_Size,
		SimulatedInformation_Lungs_SpO2_IsEnabled,
		SimulatedInformation_Lungs_SpO2_Percentage,
		SimulatedInformation_Pregnancy_AbnormalBloodLoss,
		SimulatedInformation_Pregnancy_AbnormalBloodLoss_IsControlled,
		SimulatedInformation_Pregnancy_Uterus_Firmness,
		SimulatedInformation_Pregnancy_Uterus_Softness,
		SimulatedInformation_RightArm_MuscleTone,
		SimulatedInformation_RightArm_Rigidity,
		SimulatedInformation_Ventilation_GastricInsufflation,
		SimulatedInformation_Ventilation_ManualVentilationRespiratoryRate,
		SimulatedInformation_Ventilation_Stomach_Volume,
		/// <summary>
		/// The remaining members have short names with no prefix; BleedingVenous is 362 and the
		/// numbering continues one by one to the end.
		/// </summary>
		BleedingVenous,
		BleedingVenous1,
		Secretion,
		SecretionEars,
		SecretionMouth,
		SecretionSweat,
		SecretionEyes,
		SecretionNose,
		SecretionFeces,
		FontaneI,
		ECGBrain,
		SpO2Brain,
		Bleeding,
		BPDiaStolic,
		BPMean,
		BPSystolic,
		PulseCentral,
		NoneOption7,
		UpperRightArmBodyResponse1,
		UpperLeftArmBodyResponse2,
		LowerRightLegBodyResponse3,
		LowerLeftLegBodyResponse4,
		FullBodyResponse5,
		SecretionMouthParameter,
		SecretionNoseParameter,
		SecretionSweatParameter,
		SecretionEyesParameter,
		SecretionEarsParameter,
		SecretionFrothParameter,
		SecretionUrineParameter,
		ConfigADM,
		IsForceDelivering,
		Heart_realistic_color,
		/// <summary>
		/// Last member, value 395; a new member added after it gets 396 without disturbing any
		/// earlier value.
		/// </summary>
		eGuiDefinitionBloodPressureCuffCalibration,
	}

	/// <summary>
	/// Builds the text list for every AllResponsesEnum member by converting each value that
	/// Enum.GetValues returns with AllResponsesEnumToString.
	/// </summary>
	public static StringCollection AllResponsesEnumNames()
	{
		// A new collection is made on each call, so callers own the result and may edit it without
		// affecting later calls.
		StringCollection names = new StringCollection();

		System.Type type = typeof(AllResponsesEnum);
		// Enum.GetValues returns the values sorted by number, and the members here are numbered
		// implicitly from 0, so the loop runs in declaration order with one pass per member, 396
		// in all.
		foreach (AllResponsesEnum value in System.Enum.GetValues(type))
		{
			// Values are converted one at a time, so if the converter throws for any value, the
			// whole call fails and no partial list is returned.
			names.Add(AllResponsesEnumToString(value));
		}

		return names;
	}

	/// <summary>
	/// Turns a SexEnum into the literal text MALE, FEMALE or OTHER; each text equals the member
	/// name, so SexEnumFromString reverses it exactly.
	/// </summary>
	public static string SexEnumToString(SexEnum enumValue)
	{
		switch(enumValue)
		{
			case SexEnum.MALE: 
				return "MALE";

			case SexEnum.FEMALE: 
				return "FEMALE";

			case SexEnum.OTHER: 
				return "OTHER";

			// Reached for any value that is none of the three cases above, such as an integer cast
			// to SexEnum; enumValue.ToString() puts that value into the message before the
			// exception ends the conversion.
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SexEnum [" + enumValue.ToString() + "]");
		}
	}

	/// <summary>
	/// Parses the text form back into a SexEnum by exact, case-sensitive comparison: MALE maps to
	/// SexEnum.MALE, while male, Male, or MALE followed by a space all fall to the default and
	/// throw.
	/// </summary>
	public static SexEnum SexEnumFromString(string enumValue)
	{
		switch(enumValue)
		{

			case "MALE": 
				return SexEnum.MALE;

			case "FEMALE": 
				return SexEnum.FEMALE;

			case "OTHER": 
				return SexEnum.OTHER;

			// A null argument also lands here, because no case matches null, and string
			// concatenation turns it into empty text, so the message ends with empty brackets.
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.SexEnum [" + enumValue + "]");
		}
	}

	/// <summary>
	/// Lists the text of each SexEnum value in ascending numeric order, with one entry per value
	/// that GetValues returns.
	/// </summary>
	public static StringCollection SexEnumNames()
	{
		StringCollection names = new StringCollection();

		System.Type type = typeof(SexEnum);
		foreach (SexEnum value in System.Enum.GetValues(type))
		{
			names.Add(SexEnumToString(value));
		}

		return names;
	}

	/// <summary>
	/// Same shape as the SexEnum pair: KG and LBS map to identical text, and any other value throws
	/// with that value in brackets.
	/// </summary>
	public static string WeightUnitEnumToString(WeightUnitEnum enumValue)
	{
		switch(enumValue)
		{
			case WeightUnitEnum.KG: 
				return "KG";

			case WeightUnitEnum.LBS: 
				return "LBS";

			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.WeightUnitEnum [" + enumValue.ToString() + "]");
		}
	}

	/// <summary>
	/// Case-sensitive match on KG or LBS. For example, kg or Kg is rejected with
	/// LtInvalidValueException instead of being mapped to some default unit.
	/// </summary>
	public static WeightUnitEnum WeightUnitEnumFromString(string enumValue)
	{
		switch(enumValue)
		{

			case "KG": 
				return WeightUnitEnum.KG;

			case "LBS": 
				return WeightUnitEnum.LBS;

			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.WeightUnitEnum [" + enumValue + "]");
		}
	}

	/// <summary>
	/// Returns the text of each weight unit in ascending numeric order; a converter exception for
	/// any value aborts the whole list.
	/// </summary>
	public static StringCollection WeightUnitEnumNames()
	{
		StringCollection names = new StringCollection();

		System.Type type = typeof(WeightUnitEnum);
		foreach (WeightUnitEnum value in System.Enum.GetValues(type))
		{
			names.Add(WeightUnitEnumToString(value));
		}

		return names;
	}

	/// <summary>
	/// Age units with implicit values: YEAR 0, MONTH 1, WEEK 2, DAY 3, HOUR 4 and MINUTE 5.
	/// </summary>
	public enum AgeUnitEnum
	{
		YEAR,
		MONTH,
		WEEK,
		DAY,
		HOUR,
		MINUTE
	}

	/// <summary>
	/// Writes each member name as its text, giving the six literals YEAR through MINUTE.
	/// </summary>
	public static string AgeUnitEnumToString(AgeUnitEnum enumValue)
	{
		switch(enumValue)
		{
			case AgeUnitEnum.YEAR: 
				return "YEAR";

			case AgeUnitEnum.MONTH: 
				return "MONTH";

			case AgeUnitEnum.WEEK: 
				return "WEEK";

			case AgeUnitEnum.DAY: 
				return "DAY";

			case AgeUnitEnum.HOUR: 
				return "HOUR";

			case AgeUnitEnum.MINUTE: 
				return "MINUTE";

			// Example: (AgeUnitEnum)6 matches no case, its ToString() yields 6, and the exception
			// message ends with AgeUnitEnum [6].
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AgeUnitEnum [" + enumValue.ToString() + "]");
		}
	}

	/// <summary>
	/// Inverse of AgeUnitEnumToString: for each of the six members x,
	/// AgeUnitEnumFromString(AgeUnitEnumToString(x)) returns x, because each case label is the same
	/// literal that the writer emits.
	/// </summary>
	public static AgeUnitEnum AgeUnitEnumFromString(string enumValue)
	{
		switch(enumValue)
		{

			case "YEAR": 
				return AgeUnitEnum.YEAR;

			case "MONTH": 
				return AgeUnitEnum.MONTH;

			case "WEEK": 
				return AgeUnitEnum.WEEK;

			case "DAY": 
				return AgeUnitEnum.DAY;

			case "HOUR": 
				return AgeUnitEnum.HOUR;

			case "MINUTE": 
				return AgeUnitEnum.MINUTE;

			// Text that is not one of the six uppercase literals, such as year or null, ends here
			// and throws instead of returning a fallback unit.
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AgeUnitEnum [" + enumValue + "]");
		}
	}

	/// <summary>
	/// The values are 0 to 5 in declaration order, so this returns six entries: YEAR, MONTH, WEEK,
	/// DAY, HOUR, MINUTE.
	/// </summary>
	public static StringCollection AgeUnitEnumNames()
	{
		StringCollection names = new StringCollection();

		System.Type type = typeof(AgeUnitEnum);
		foreach (AgeUnitEnum value in System.Enum.GetValues(type))
		{
			names.Add(AgeUnitEnumToString(value));
		}

		return names;
	}

	/// <summary>
	/// Six labels with implicit values, AGT as 0 up to DES as 5.
	/// </summary>
	public enum AnestethicLabelEnum
	{
		AGT,
		HAL,
		ISO,
		ENF,
		SEV,
		DES
	}

	/// <summary>
	/// Two members, ARM as 0 and HEAD as 1. The converter pair and name list below follow the same
	/// exact-text rules as the other pairs.
	/// </summary>
	public enum AntennaEnum
	{
		ARM,
		HEAD
	}

	/// <summary>
	/// Returns ARM or HEAD for the two members and throws for any other integer cast to
	/// AntennaEnum; for example, (AntennaEnum)2 gives a message ending in [2].
	/// </summary>
	public static string AntennaEnumToString(AntennaEnum enumValue)
	{
		switch(enumValue)
		{
			case AntennaEnum.ARM: 
				return "ARM";

			case AntennaEnum.HEAD: 
				return "HEAD";

			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AntennaEnum [" + enumValue.ToString() + "]");
		}
	}

	/// <summary>
	/// Only the exact uppercase strings ARM and HEAD are accepted; any other text, null included,
	/// throws.
	/// </summary>
	public static AntennaEnum AntennaEnumFromString(string enumValue)
	{
		switch(enumValue)
		{

			case "ARM": 
				return AntennaEnum.ARM;

			case "HEAD": 
				return AntennaEnum.HEAD;

			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.AntennaEnum [" + enumValue + "]");
		}
	}

	/// <summary>
	/// Produces ARM and then HEAD, following the numeric order 0 then 1 that GetValues returns.
	/// </summary>
	public static StringCollection AntennaEnumNames()
	{
		StringCollection names = new StringCollection();

		System.Type type = typeof(AntennaEnum);
		foreach (AntennaEnum value in System.Enum.GetValues(type))
		{
			names.Add(AntennaEnumToString(value));
		}

		return names;
	}

	/// <summary>
	/// Emits FHR, BV, UA or COMBINED for the four handled members. Each case matches exactly one
	/// value, so the order of the cases does not change the result.
	/// </summary>
	public static string CtgPatternEnumToString(CtgPatternEnum enumValue)
	{
		switch(enumValue)
		{
			case CtgPatternEnum.FHR: 
				return "FHR";

			case CtgPatternEnum.BV: 
				return "BV";

			case CtgPatternEnum.UA: 
				return "UA";

			case CtgPatternEnum.COMBINED: 
				return "COMBINED";

			// Any CtgPatternEnum value outside the four cases above stops here, and its ToString()
			// text goes into the exception message.
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CtgPatternEnum [" + enumValue.ToString() + "]");
		}
	}

	/// <summary>
	/// Parses the four literals back to members; because matching is exact, any difference in
	/// whitespace or case in the input raises LtInvalidValueException.
	/// </summary>
	public static CtgPatternEnum CtgPatternEnumFromString(string enumValue)
	{
		switch(enumValue)
		{

			case "FHR": 
				return CtgPatternEnum.FHR;

			case "BV": 
				return CtgPatternEnum.BV;

			case "UA": 
				return CtgPatternEnum.UA;

			case "COMBINED": 
				return CtgPatternEnum.COMBINED;

			// Unmatched text, including null, which appears as empty brackets, throws instead of
			// picking a default pattern.
			default:
				throw new LiquidTechnologies.Runtime.LtInvalidValueException("Unknown enumeration value for Zalrevel.ScenarioFileLib.Enumerations.CtgPatternEnum [" + enumValue + "]");
		}
	}

	/// <summary>
	/// Lists the CTG pattern text in ascending numeric order of the enum values, not in the order
	/// of the switch cases above.
	/// </summary>
	public static StringCollection CtgPatternEnumNames()
	{
		StringCollection names = new StringCollection();

		System.Type type = typeof(CtgPatternEnum);
		foreach (CtgPatternEnum value in System.Enum.GetValues(type))
		{
			names.Add(CtgPatternEnumToString(value));
		}

		return names;
	}
}
}
