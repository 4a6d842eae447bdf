/*
 * Serializes events into the JSON the event hub receives, leaving out null properties and writing
 * enum values as their names, not numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Zalrevel.Events.Models.Base;

namespace Lleap.EventHub.Handler.Extensions
{
    public static class EventExtensions
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { new StringEnumConverter() }
        };

        /// <summary>The event as the hub receives it.</summary>
        public static string ToJson<T>(this Event<T> e)
        {
            return JsonConvert.SerializeObject(e, settings);
        }
    }
}
