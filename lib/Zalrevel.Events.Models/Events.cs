/*
 * Data classes, each the payload T of one Event<T>. Event<T>.Type defaults to typeof(T).Name, so a
 * class name here, such as "TrainingSessionEnd", becomes the event's type string, and renaming a
 * class changes that string. Most classes nest the Common records and take snake-case keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;

// The events' data (Event<T>.Data): one class per kind of event.
namespace Zalrevel.Events.Models
{
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ApplicationSessionStart
    {
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
        public string OsVersion { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ApplicationSessionEnd
    {
        /// <summary>
        /// Non-nullable: a missing "end_cause" key reads as the enum's zero value.
        /// </summary>
        public AppEndCause EndCause { get; set; }
        public long? DurationMs { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class GenericLog
    {
        public LogLevel Level { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// A plain string rather than an exception object, so whatever text the caller stores is
        /// serialized as it is.
        /// </summary>
        public string Exception { get; set; }
    }

    /// <summary>The user did something on a page (a window, dialog or pane) of the application.</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class UserInteraction
    {
        public string PageContext { get; set; }
        public UserInteractionTransitionData TransitionData { get; set; }
    }

    /// <summary>A manikin connected: the context the following simulation events run in, and the manikin.</summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ManikinConnected
    {
        /// <summary>
        /// This is separate from Event&lt;T&gt;.Context: a ManikinConnected event carries a second
        /// Context inside its data, under the key "context".
        /// </summary>
        public Context Context { get; set; }
        public Manikin Manikin { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class TrainingSessionStart
    {
        public Manikin Manikin { get; set; }
        public TrainingSession TrainingSession { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class TrainingSessionEnd
    {
        public Manikin Manikin { get; set; }
        public TrainingSession TrainingSession { get; set; }
        /// <summary>
        /// Each Cpr record is a nested object under its own key, for example
        /// "cpr_scoring_guidelines" or "cpr_training_statistics".
        /// </summary>
        public CprScoringGuidelines CprScoringGuidelines { get; set; }
        public CprSettings CprSettings { get; set; }
        public CprScore CprScore { get; set; }
        public CprTrainingStatistics CprTrainingStatistics { get; set; }
    }

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class ManikinLifetime
    {
        public Manikin Manikin { get; set; }
        public ManikinLifetimeMetrics Metrics { get; set; }
    }
}

namespace Zalrevel.Events.Models.Modules
{
    using System.Collections.Generic;
    using Newtonsoft.Json.Linq;

    /// <summary>A manikin's disk report, relayed from the manikin as it came.</summary>
    public class SystemDisk
    {
        /// <summary>
        /// With no other properties and no naming strategy, every key of an incoming object lands
        /// in Fields with its name unchanged. Serializing writes those keys back as top-level
        /// fields, and nothing is written when Fields is null.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> Fields { get; set; }
    }
}
