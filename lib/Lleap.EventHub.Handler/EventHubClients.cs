using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Lleap.EventHub.Handler.Interfaces;

namespace Lleap.EventHub.Handler.Interfaces
{
    /// <summary>Where serialized events go: the event hub, or the log.</summary>
    public interface IEventHubClient
    {
        /// <summary>Hands one serialized event on. Failures are logged, never thrown.</summary>
        Task SendAsync(string eventType, string json);
    }
}

namespace Lleap.EventHub.Handler.Services
{
    public static class EventHubClients
    {
        /// <summary>The appSettings key that names the event hub's endpoint (an http or https URL).</summary>
        public const string EndpointSetting = "EventHubEndpoint";

        /// <summary>The client for the endpoint in the application's settings.</summary>
        public static IEventHubClient FromSettings()
        {
            return FromSetting(ConfigurationManager.AppSettings[EndpointSetting]);
        }

        /// <summary>An endpoint URL posts there; none (or not a URL) writes to the log.</summary>
        public static IEventHubClient FromSetting(string endpoint)
        {
            if (Uri.TryCreate(endpoint?.Trim(), UriKind.Absolute, out var uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return new HttpEventHubClient(uri);
            }
            if (!string.IsNullOrWhiteSpace(endpoint))
            {
                Trace.TraceWarning("EventHub: setting {0} is not an http(s) URL: '{1}'; events go to the log", EndpointSetting, endpoint);
            }
            return new LogEventHubClient();
        }
    }

    /// <summary>Posts each event as JSON to the event hub's endpoint.</summary>
    public class HttpEventHubClient : IEventHubClient
    {
        private static readonly HttpClient http = new HttpClient();

        public Uri Endpoint { get; }

        public HttpEventHubClient(Uri endpoint)
        {
            Endpoint = endpoint;
        }

        public async Task SendAsync(string eventType, string json)
        {
            try
            {
                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                using (var response = await http.PostAsync(Endpoint, content).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        Trace.TraceWarning("EventHub: {0} refused by {1}: {2}", eventType, Endpoint, (int)response.StatusCode);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("EventHub: {0} not sent to {1}: {2}", eventType, Endpoint, ex.Message);
            }
        }
    }

    /// <summary>Writes each event to the application's log (the trace listeners).</summary>
    public class LogEventHubClient : IEventHubClient
    {
        public Task SendAsync(string eventType, string json)
        {
            Trace.TraceInformation("EventHub {0}: {1}", eventType, json);
            return Task.CompletedTask;
        }
    }
}
