using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LLEAP.ClientServer.Util
{
    /// <summary>
    /// Relays the telemetry a 3G simulator keeps (it has no internet of its own) through the instructor PC to the
    /// event hub, over one string parameter that both sides write ("iotRelayRequest"). The client asks for data
    /// (Create3GRelaySendRequest); the simulator answers with a batch of items, each an event of a data type; the
    /// client uploads each item and answers with the ids it uploaded, which the simulator may then drop, and asks
    /// again until a batch comes empty. The messages are JSON objects told apart by their "Type".
    /// </summary>
    public class TelemetryRelayManager
    {
        public const string SendRequestType = "SendRequest";
        public const string DataType = "Data";
        public const string AckType = "Ack";

        private static readonly TelemetryRelayManager instance = new TelemetryRelayManager();

        public static TelemetryRelayManager Get()
        {
            return instance;
        }

        /// <summary>The message that asks the simulator for its pending telemetry.</summary>
        public string Create3GRelaySendRequest()
        {
            return JsonConvert.SerializeObject(new RelayMessage { Type = SendRequestType, RequestId = Guid.NewGuid().ToString() });
        }

        /// <summary>
        /// Handles a new value of the relay parameter. For a batch of data from the simulator: uploads each item
        /// (dataUploadFunc(data, dataType) is true when it went) and returns the acknowledgement to write back, and
        /// whether all went (then the client may ask for more). Anything else (the client's own messages, an empty
        /// batch) returns no acknowledgement.
        /// </summary>
        public (string toReturn, bool successful) OnRelayRequestChangedOnClient(string value, Func<string, string, bool> dataUploadFunc, Action<Exception, string> onError)
        {
            RelayMessage message;
            try
            {
                message = string.IsNullOrEmpty(value) ? null : JsonConvert.DeserializeObject<RelayMessage>(value);
            }
            catch (JsonException e)
            {
                onError?.Invoke(e, "Telemetry relay: not a relay message: " + value);
                return (null, false);
            }

            if (message == null || message.Type != DataType)
            {
                return (null, false);
            }
            if (message.Items == null || message.Items.Count == 0)
            {
                return (null, true);
            }

            var uploaded = new List<string>();
            foreach (RelayItem item in message.Items)
            {
                bool went;
                try
                {
                    went = dataUploadFunc(item.Data, item.DataType);
                }
                catch (Exception e)
                {
                    onError?.Invoke(e, "Telemetry relay: upload of " + item.DataType + " " + item.Id + " failed");
                    went = false;
                }
                if (went)
                {
                    uploaded.Add(item.Id);
                }
            }

            string ack = JsonConvert.SerializeObject(new RelayMessage { Type = AckType, RequestId = message.RequestId, Ids = uploaded });
            return (ack, uploaded.Count == message.Items.Count);
        }

        /// <summary>One message on the relay parameter.</summary>
        public class RelayMessage
        {
            public string Type { get; set; }

            public string RequestId { get; set; }

            /// <summary>The batch, in a Data message.</summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<RelayItem> Items { get; set; }

            /// <summary>The items uploaded, in an Ack message.</summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<string> Ids { get; set; }
        }

        /// <summary>One event the simulator kept: its id in the simulator's store, its data type and its JSON.</summary>
        public class RelayItem
        {
            public string Id { get; set; }

            public string DataType { get; set; }

            public string Data { get; set; }
        }
    }
}
