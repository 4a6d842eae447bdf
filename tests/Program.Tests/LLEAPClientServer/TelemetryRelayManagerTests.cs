/*
 * Checks how TelemetryRelayManager answers a relay request written to the client. A data batch is
 * uploaded item by item through the given callback. It is answered with an acknowledgement listing
 * the ids that were uploaded and accepted, and a success flag that is false once any item fails.
 * Acknowledgements, the manager's own send requests and text that isn't JSON get no answer. An
 * empty batch gets no answer but counts as successful. Exceptions from the upload callback and
 * from parsing are passed to the error callback.
 */
namespace Program.Tests.LLEAPClientServer
{
    using System;
    using System.Collections.Generic;
    using global::LLEAP.ClientServer.Util;
    using Newtonsoft.Json;
    using Xunit;

    /// <summary>The 3G telemetry relay as SimulationEventsHandler drives it over the "iotRelayRequest" parameter.</summary>
    public class TelemetryRelayManagerTests
    {
        /// <summary>
        /// Builds the JSON of a data message with request id r1 and one item per tuple; with no
        /// tuples its Items list is empty.
        /// </summary>
        private static string Batch(params (string id, string type, string data)[] items)
        {
            var message = new TelemetryRelayManager.RelayMessage { Type = TelemetryRelayManager.DataType, RequestId = "r1", Items = new List<TelemetryRelayManager.RelayItem>() };
            foreach (var (id, type, data) in items)
            {
                message.Items.Add(new TelemetryRelayManager.RelayItem { Id = id, DataType = type, Data = data });
            }
            return JsonConvert.SerializeObject(message);
        }

        [Fact]
        public void ABatchIsUploadedAndAcknowledgedItemByItem()
        {
            var relay = TelemetryRelayManager.Get();
            var uploaded = new List<string>();
            var errors = new List<string>();
            // Records each upload. Type Broken throws and type Refused returns false, which lets
            // the test reach both ways an item can fail.
            Func<string, string, bool> upload = (data, type) =>
            {
                if (type == "Broken") throw new InvalidOperationException("no hub");
                uploaded.Add(type + ":" + data);
                return type != "Refused";
            };

            var (ack, successful) = relay.OnRelayRequestChangedOnClient(
                Batch(("1", "ApplicationSessionStart", "{\"a\":1}"), ("2", "SystemDisk", "{\"b\":2}")), upload, (e, s) => errors.Add(s));
            Assert.True(successful);
            Assert.Equal(new[] { "ApplicationSessionStart:{\"a\":1}", "SystemDisk:{\"b\":2}" }, uploaded);
            var answer = JsonConvert.DeserializeObject<TelemetryRelayManager.RelayMessage>(ack);
            Assert.Equal(TelemetryRelayManager.AckType, answer.Type);
            // The ack names both uploaded items by their ids, 1 and 2.
            Assert.Equal(new[] { "1", "2" }, answer.Ids);

            // the ack (and the request) the client writes come back to it: nothing to answer
            Assert.Equal((null, false), relay.OnRelayRequestChangedOnClient(ack, upload, (e, s) => errors.Add(s)));
            // The manager's own send request is ignored in the same way.
            Assert.Equal((null, false), relay.OnRelayRequestChangedOnClient(relay.Create3GRelaySendRequest(), upload, (e, s) => errors.Add(s)));
            // An empty batch has nothing to acknowledge yet still reports success.
            Assert.Equal((null, true), relay.OnRelayRequestChangedOnClient(Batch(), upload, (e, s) => errors.Add(s)));
            Assert.Empty(errors);

            // items that didn't go stay unacknowledged, and the client stops asking
            (ack, successful) = relay.OnRelayRequestChangedOnClient(
                Batch(("3", "Refused", "{}"), ("4", "Broken", "{}"), ("5", "SystemDisk", "{}")), upload, (e, s) => errors.Add(s));
            // Item 3 was refused and item 4 threw, so only 5 is acknowledged and the batch is
            // unsuccessful. The throw is the one error recorded.
            Assert.False(successful);
            Assert.Equal(new[] { "5" }, JsonConvert.DeserializeObject<TelemetryRelayManager.RelayMessage>(ack).Ids);
            Assert.Single(errors);

            // Text that isn't JSON gets no answer and adds a second error.
            Assert.Equal((null, false), relay.OnRelayRequestChangedOnClient("not json", upload, (e, s) => errors.Add(s)));
            Assert.Equal(2, errors.Count);
        }
    }
}
