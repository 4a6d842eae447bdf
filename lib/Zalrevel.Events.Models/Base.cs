using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Zalrevel.Events.Models.Common;

namespace Zalrevel.Events.Models.Base
{
    /// <summary>
    /// The envelope of one event sent to the event hub: what happened (Type, Data), when, in which
    /// run of the application and in which context (user, manikin, training session).
    /// Fields it doesn't know (an event relayed from a manikin) are kept and sent on as they came.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class Event<T>
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public string Type { get; set; } = typeof(T).Name;

        public DateTime Timestamp { get; set; } = DateTime.UtcNow;

        public Guid ApplicationSessionId { get; set; }

        public Context Context { get; set; }

        public T Data { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Unknown { get; set; }
    }
}
