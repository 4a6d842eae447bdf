// Stand-in for LLEAP.ScenarioCloud, the client of the vendor's scenario cloud (the SimStore 2020 and its sign-in).
// The cloud and its sign-in can't be had: no one is signed in, nothing is synced, no scenario is found, and its licence
// check refuses. Its extended services are plain HTTP: a POST of JSON to the endpoint that the application setting
// "ScenarioCloudServiceUrl" names.
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using LLEAP.ScenarioCloud.API_Dataformat;

namespace LLEAP.ScenarioCloud
{
    public static class ServicePath
    {
        public const string DEBRIEF_UPLOAD_URL = "debrief/upload-url";
    }

    public static class PublicConstants
    {
        /// <summary>The page of a scenario's support material (its id follows): the setting "ScenarioCloudSupportMaterialUrl".</summary>
        public static readonly string SUPPORTMATERIAL_URL = ConfigurationManager.AppSettings["ScenarioCloudSupportMaterialUrl"] ?? "";
    }

    public static class ErrorDescriptions
    {
        public const string DESERIALIZATION_FAILED = "Failed to deserialize the service response";
    }

    /// <summary>How far a sync has come.</summary>
    public class SyncProgress
    {
        public int TotalProgressPercent { get; set; }
    }

    public class ScenarioCloudManager
    {
        private static readonly ScenarioCloudManager instance = new ScenarioCloudManager();
        private static readonly HttpClient http = new HttpClient();

        public bool _SyncInProgress;

        public static ScenarioCloudManager Get()
        {
            return instance;
        }

        public bool StartedApplicationFromScenarioCloud { get; set; }

        /// <summary>The sign-in service is not reachable: no one is signed in.</summary>
        public bool IsLoggedIn
        {
            get { return false; }
        }

        public void Login()
        {
        }

        public void EnsureLoggedIn()
        {
        }

        public string GetUserID()
        {
            return null;
        }

        public string GetOrganzationID()
        {
            return null;
        }

        public Task ParseStartupArgumentsAsync(string[] args)
        {
            return Task.FromResult(0);
        }

        /// <summary>Nothing is synced.</summary>
        public void Sync(Action<SyncProgress> progress)
        {
        }

        /// <summary>No one is signed in, so there is nothing to remind of.</summary>
        public void CheckNagWindows(Action<Action<int>, Action> startSync)
        {
        }

        /// <summary>Nothing is synced, so no scenario of the cloud is at this path.</summary>
        public Scenario FindScenarioByPath(string path)
        {
            return null;
        }

        /// <summary>Refuses: no cloud licence is held.</summary>
        public bool IsLicenseValid(string fileOrId)
        {
            return false;
        }

        /// <summary>Posts the JSON to the service path under the configured endpoint and returns the response body.</summary>
        public async Task<string> PostExtendedServiceAsync(string devConfigKey, string jsonContent, string servicePath)
        {
            string baseUrl = ConfigurationManager.AppSettings["ScenarioCloudServiceUrl"];
            if (string.IsNullOrEmpty(baseUrl))
            {
                throw new InvalidOperationException("No scenario cloud service endpoint is configured");
            }
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, baseUrl.TrimEnd('/') + "/" + servicePath))
            {
                request.Content = new StringContent(jsonContent, Encoding.UTF8, "application/json");
                if (!string.IsNullOrEmpty(devConfigKey))
                {
                    request.Headers.Add("X-Dev-Config", devConfigKey);
                }
                using (HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
        }
    }
}
