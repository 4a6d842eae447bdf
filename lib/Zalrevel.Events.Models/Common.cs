/*
 * Serializable records that the event data classes nest inside one another and that
 * Newtonsoft.Json writes as JSON objects. Every class here except Context takes its JSON keys from
 * the snake-case naming strategy on its JsonObject attribute, so a property's C# name fixes its
 * key, and renaming a property changes what is sent. Nearly every value type is nullable, so a key
 * missing from incoming JSON leaves the property null rather than zero or false. Manikin is nested
 * in several event data classes, and TrainingSessionEnd groups the four Cpr records.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Zalrevel.Events.Models.Enums;

// The parts that events are made of.
namespace Zalrevel.Events.Models.Common
{
    /// <summary>
    /// Who and what the events are about. Every property is a string named in JSON by its
    /// JsonProperty: the application shares these keys with the simulator (shared context groups)
    /// and fills the properties from them by that name.
    /// </summary>
    public class Context
    {
        /// <summary>
        /// Context carries no naming strategy of its own, so each key comes only from its
        /// JsonProperty. Editing a name here changes the JSON key and also the name under which the
        /// properties are filled from the shared keys.
        /// </summary>
        [JsonProperty("zalrevel_connect_user_id")]
        public string ZalrevelConnectUserId { get; set; }

        [JsonProperty("zalrevel_connect_organisation_id")]
        public string ZalrevelConnectOrganisationId { get; set; }

        [JsonProperty("manikin_connect_id")]
        public string ManikinConnectId { get; set; }

        [JsonProperty("training_session_id")]
        public string TrainingSessionId { get; set; }

        [JsonProperty("training_scenario_id")]
        public string TrainingScenarioId { get; set; }
    }

    /// <summary>
    /// Keys follow snake case: SerialNumber becomes "serial_number", MainBoardSerialNumber
    /// "main_board_serial_number" and EthernetMacAddress "ethernet_mac_address".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class Manikin
    {
        public string Uid { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
        public string SerialNumber { get; set; }
        public string MainBoardSerialNumber { get; set; }
        public string EthernetMacAddress { get; set; }
        public string HostAddress { get; set; }
        public string ConnectionType { get; set; }
        public string MainApplicationVersion { get; set; }
        /// <summary>
        /// A long, like DurationMs in TrainingSession, while most other numbers in these records
        /// are int; the suffix is part of the key, "time_to_connect_ms".
        /// </summary>
        public long? TimeToConnectMs { get; set; }
        /// <summary>
        /// Qualified because SystemMetrics lives in the namespace ending in Models.Models.Common at
        /// the end of the file. From inside this namespace, "Models" resolves to the enclosing
        /// Models namespace, so the name reaches that nested one.
        /// </summary>
        public Models.Common.SystemMetrics SystemMetrics { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class TrainingSession
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public long? DurationMs { get; set; }
        /// <summary>
        /// An int, while DurationMs above is a long; their keys are "expected_duration_s" and
        /// "duration_ms".
        /// </summary>
        public int? ExpectedDurationS { get; set; }
        public string Debriefer { get; set; }
        public int? NumberOfParticipants { get; set; }
        /// <summary>
        /// A nullable enum from the imported Enums namespace; it stays null when the incoming JSON
        /// has no "cpr_protocol" key.
        /// </summary>
        public CprProtocol? CprProtocol { get; set; }
        public bool? IsVirtualSimulator { get; set; }
    }

    /// <summary>
    /// Every counter is an int?, so a count above int.MaxValue cannot be held. Keys such as
    /// "skillguide_button_press_counter" come from the snake-case strategy.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ManikinLifetimeMetrics
    {
        public int? UptimeS { get; set; }
        public int? PowerOnCounter { get; set; }
        public int? PowerButtonPressCounter { get; set; }
        public int? BatteryChangeCounter { get; set; }
        public int? CompressionCounter { get; set; }
        public int? VentilationCounter { get; set; }
        public int? BabyCriesCounter { get; set; }
        public int? ForeignObjectsRemovedCounter { get; set; }
        public int? SkillguideButtonPressCounter { get; set; }
        public int? SkillguideRuntimeS { get; set; }
        public int? TrainingSessionTimeS { get; set; }
        public int? TrainingSessionCompressionCounter { get; set; }
        public int? TrainingSessionVentilationCounter { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class UserInteractionTransitionData
    {
        /// <summary>
        /// InteractionType is the only non-nullable value in these records: a missing
        /// "interaction_type" key deserializes to the enum's zero value, and serializing always
        /// writes a value.
        /// </summary>
        public InteractionType InteractionType { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The limits form two nested objects under the keys "compressions" and "ventilations".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprScoringGuidelines
    {
        public CprScoringGuidelinesCompressions Compressions { get; set; }
        public CprScoringGuidelinesVentilations Ventilations { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprScoringGuidelinesCompressions
    {
        /// <summary>
        /// Each minimum and maximum is an independent nullable int; nothing here checks that a
        /// minimum does not exceed its maximum.
        /// </summary>
        public int? MinDepthMm { get; set; }
        public int? MaxDepthMm { get; set; }
        public int? MinRateCompPerMinute { get; set; }
        public int? MaxRateCompPerMinute { get; set; }
        public bool? TooDeepCompressionActive { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprScoringGuidelinesVentilations
    {
        public int? MinVolumeMl { get; set; }
        public int? MaxVolumeMl { get; set; }
        public int? MinRateVentPerMinute { get; set; }
        public int? MaxRateVentPerMinute { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprSettings
    {
        /// <summary>
        /// Fully qualified because this enum comes from an Enums namespace other than the
        /// Models.Enums one imported above.
        /// </summary>
        public Zalrevel.Events.Enums.ScoringMode? ScoringMode { get; set; }
        public bool? IsHandpositionActive { get; set; }
        /// <summary>
        /// The digit stays with its word in the key: "is_training5_initial_breaths_active".
        /// </summary>
        public bool? IsTraining5InitialBreathsActive { get; set; }
        public bool? IsTrainingFeedbackActive { get; set; }
        public bool? IsVentilationAudioAlertsActive { get; set; }
        public bool? MovingAverageScoringMode { get; set; }
        public int? LowerLimitScoreLevelPercentage { get; set; }
        public int? HigherLimitScoreLevelPercentage { get; set; }
        /// <summary>
        /// The units are free text, not an enum.
        /// </summary>
        public string UserSelectedCompressionDepthUnits { get; set; }
    }

    /// <summary>
    /// The scores are whole-number percentages (int?), while the statistics records below keep
    /// their percentages as double?.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprScore
    {
        public int? TotalScorePercentage { get; set; }
        public int? CompressionScorePercentage { get; set; }
        public int? VentilationScorePercentage { get; set; }
        public int? FlowFractionPercentage { get; set; }
        public bool? IsSessionPassed { get; set; }
        public string HintForImprovement { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprTrainingStatistics
    {
        public CprTrainingStatisticsCompressions Compressions { get; set; }
        public CprTrainingStatisticsVentilations Ventilations { get; set; }
        public CprTrainingStatisticsOthers Others { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprTrainingStatisticsCompressions
    {
        public int? CompressionCount { get; set; }
        public double? AverageDepthMm { get; set; }
        public double? AverageCompressionRate { get; set; }
        public int? AverageCompressionsPerCycleCount { get; set; }
        public int? AveragePauseTimeMs { get; set; }
        public double? AdequateDepthPercentage { get; set; }
        public double? AdequateCompressionRatePercentage { get; set; }
        public double? AdequateCompressionReleasePercentage { get; set; }
        public double? AdequateHandPositionPercentage { get; set; }
        public double? TooDeepDepthPercentage { get; set; }
        public double? TooShallowDepthPercentage { get; set; }
        public double? TooFastCompressionRatePercentage { get; set; }
        public double? TooSlowCompressionRatePercentage { get; set; }
        public double? CompressionDecompressionRatio { get; set; }
        /// <summary>
        /// The one value here kept in seconds, and as a double; AveragePauseTimeMs above is an int
        /// in milliseconds.
        /// </summary>
        public double? LongestPauseInSeconds { get; set; }
        public int? NumberOfHandsOffPauses { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprTrainingStatisticsVentilations
    {
        public int? VentilationCount { get; set; }
        public double? AverageVolumeMl { get; set; }
        public double? AdequateVolumePercentage { get; set; }
        public double? TooLowVolumePercentage { get; set; }
        /// <summary>
        /// A double here, while the per-cycle count in the compressions record,
        /// AverageCompressionsPerCycleCount, is an int.
        /// </summary>
        public double? AverageVentilationsPerCycleCount { get; set; }
        public double? AverageVentilationPauses { get; set; }
        public double? PercentageVentilationPauses { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class CprTrainingStatisticsOthers
    {
        /// <summary>
        /// No key is set by hand: these become "average_shock_pauses", "percentage_of_other_pauses"
        /// and so on.
        /// </summary>
        public double? AverageShockPauses { get; set; }
        public double? PercentageShockPauses { get; set; }
        public double? AverageTimeOfOtherPauses { get; set; }
        public double? PercentageOfOtherPauses { get; set; }
        public int? BabyCriesCount { get; set; }
        public int? ForeignObjectsRemovedCount { get; set; }
    }
}

namespace Zalrevel.Events.Models.Models.Common
{
    /// <summary>
    /// Nested under Manikin as "system_metrics", with the keys "bios_boot_time_ms" and
    /// "os_boot_time_ms".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class SystemMetrics
    {
        public int? BiosBootTimeMs { get; set; }
        public int? OsBootTimeMs { get; set; }
    }
}
