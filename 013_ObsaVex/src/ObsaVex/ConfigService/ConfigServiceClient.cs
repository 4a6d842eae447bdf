/*
 * Asks an extended ScenarioCloud service for presigned upload requests for debrief files, and
 * defines the JSON shapes of that exchange. The client serializes a request that lists scenario
 * and session file metadata and posts it under the DEV_CONFIG app setting. It then reads the reply
 * with two custom converters, so each signed header value may arrive as a single string or as an
 * array of strings. Each entry in the reply pairs one file's metadata with its presigned request,
 * and ToFileSelector turns those entries into backslash-separated inclusion paths. Properties
 * marked Required.Always make Json.NET throw when they are missing or null.
 */
using ObsaVex.Debrief;
using LLEAP.ScenarioCloud;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;

namespace ObsaVex.ConfigService
{
    public class ConfigServiceClient
    {
        /// <summary>
        /// Read once when the type is first used; ConfigurationManager yields null here if the
        /// setting is absent.
        /// </summary>
        private static readonly string devConfigKey = ConfigurationManager.AppSettings["DEV_CONFIG"];
        public async Task<PostDebriefUploadUrlResponseContent> PostDebriefUploadURLRequest(
            PostDebriefUploadUrlRequestContent content)
        {
            // Declared outside the try so the catch can log the raw reply body; it is still null
            // if the failure happens before the post returns.
            string responseContent = null;
            try
            {
                var jsonContent = JsonConvert.SerializeObject(content);
                var scenarioCloud = ScenarioCloudManager.Get();
                scenarioCloud.EnsureLoggedIn();
                responseContent = await scenarioCloud.PostExtendedServiceAsync(
                  devConfigKey, jsonContent, ServicePath.DEBRIEF_UPLOAD_URL);

                // Both converters are needed. CustomHeaderDictionaryConverter reads signed_header,
                // and its inner Deserialize call goes back through this same serializer, so
                // StringValuesConverter then handles each header value.
                var jsonSettings = new JsonSerializerSettings();
                jsonSettings.Converters = new JsonConverter[]
                {
                    new StringValuesConverter(),
            new CustomHeaderDictionaryConverter()
                };
                var response = JsonConvert.DeserializeObject<PostDebriefUploadUrlResponseContent>(
                                          responseContent, jsonSettings);
                return response;
            }
            catch (Exception ex)
            {
                // Every failure in the try, including login, posting and request serialization, is
                // logged under the deserialization-failed description together with whatever body
                // arrived; the bare throw keeps the original stack trace.
                Log.Info($"{ErrorDescriptions.DESERIALIZATION_FAILED}: " +
            $"{responseContent}\n{ex}");
                throw;
            }
        }
    }

    /// <summary>
    /// Only name is mandatory when reading; path, size, md5 and content-type may be absent.
    /// </summary>
    public class FileMetaInfo
    {
        [JsonProperty("path", Required = Required.Default)]
        public string Path { get; set; }

        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("size", Required = Required.Default)]
        public long? Size { get; set; }

        [JsonProperty("md5", Required = Required.Default)]
        public string MD5 { get; set; }

        [JsonProperty("content-type", Required = Required.Default)]
        public string ContentType { get; set; }
    }

    public class PostDebriefUploadUrlRequestContent
    {
        [JsonProperty("scenario_id", Required = Required.Always)]
        public string ScenarioID { get; set; }

        [JsonProperty("scenario_name", Required = Required.Always)]
        public string ScenarioName { get; set; }

        [JsonProperty("scenario_version", Required = Required.Always)]
        public string ScenarioVersion { get; set; }

        [JsonProperty("organization_id", Required = Required.Always)]
        public string OrganizationID { get; set; }

        [JsonProperty("session_id", Required = Required.Always)]
        public string SessionID { get; set; }

        [JsonProperty("scenario_files", Required = Required.Always)]
        public FileMetaInfo[] ScenarioFiles { get; set; }

        [JsonProperty("session_files", Required = Required.Always)]
        public FileMetaInfo[] SessionFiles { get; set; }
    }

    public class PostDebriefUploadUrlResponseContent
    {
        [JsonProperty("presigned_requests", Required = Required.Always)]
        public PresignedUploadRequestContainer[] PresignedRequests { get; set; }

        /// <summary>
        /// Returns null both for a null response and for an empty PresignedRequests array;
        /// otherwise it returns one inclusion per container, in reply order.
        /// </summary>
        public static FileSelector ToFileSelector(PostDebriefUploadUrlResponseContent response)
        {
            if (response == null)
            {
                Log.Info("Server response is empty");
                return null;
            }

            var fileSelector = new FileSelector();

            foreach (var container in response.PresignedRequests)
            {
                FileMetaInfo metaInfo = container.FileToUpload;

                // Example: path "scenario/media" and name "sub/a.png" combine to
                // "scenario\media\sub/a.png", and the outer Replace turns this into
                // "scenario\media\sub\a.png". When path is null, the name is used exactly as sent,
                // with no slash conversion.
                fileSelector.Inclusions.Add(metaInfo.Path != null
                    ? System.IO.Path.Combine(metaInfo.Path.Replace('/', '\\'), metaInfo.Name).Replace('/', '\\')
                    : metaInfo.Name);
            }

            // Checked after the loop, so an empty array yields null rather than an empty selector.
            if (response.PresignedRequests.Length == 0) return null;
            return fileSelector;
        }
    }

    public class PresignedUploadRequest
    {
        [JsonProperty(PropertyName = "url")]
        public string URL { get; set; }

        [JsonProperty(PropertyName = "method")]
        public string Method { get; set; }

        [JsonProperty(PropertyName = "signed_header")]
        public CustomHeaderDictionary SignedHeader { get; set; }
    }

    public class CustomHeaderDictionary
    {
        /// <summary>
        /// Starts out empty so a fresh instance has a usable dictionary; ReadJson replaces it with
        /// the deserialized one.
        /// </summary>
        public Dictionary<string, Microsoft.Extensions.Primitives.StringValues> Headers { get; set; } = new Dictionary<string, Microsoft.Extensions.Primitives.StringValues>();
    }

    public class CustomHeaderDictionaryConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(CustomHeaderDictionary);
        }

        /// <summary>
        /// The whole signed_header object is read as a map from header name to StringValues.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var headers = new CustomHeaderDictionary
            {
                Headers = serializer.Deserialize<Dictionary<string, Microsoft.Extensions.Primitives.StringValues>>(reader)
            };
            return headers;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var headers = (CustomHeaderDictionary)value;
            writer.WriteStartObject();
            foreach (var header in headers.Headers)
            {
                writer.WritePropertyName(header.Key);
                // The explicit string conversion joins multiple values with commas, so ["a","b"]
                // is written as "a,b" and not as an array.
                writer.WriteValue((string)header.Value);
            }
            writer.WriteEndObject();
        }
    }

    public class StringValuesConverter : JsonConverter<Microsoft.Extensions.Primitives.StringValues>
    {
        public override void WriteJson(JsonWriter writer,
        Microsoft.Extensions.Primitives.StringValues value,
        JsonSerializer serializer)
        {
            // One value is written as a bare string, while zero values give [] and two or more
            // give an array, for example ["a","b"].
            if (value.Count == 1)
            {
                writer.WriteValue(value.ToString());
            }
            else
            {
                writer.WriteStartArray();
                foreach (var s in value)
                {
                    writer.WriteValue(s);
                }
                writer.WriteEndArray();
            }
        }

        public override Microsoft.Extensions.Primitives.StringValues ReadJson(JsonReader reader,
        Type objectType,
        Microsoft.Extensions.Primitives.StringValues existingValue,
        bool hasExistingValue, JsonSerializer serializer)
        {
            // Here we are creating a new StringValues from the JSON:
            var jsonObj = JToken.Load(reader);
            // Only array tokens give multiple values. Any other token becomes a single value from
            // its ToString, so 5 becomes "5" and a string token keeps its text without quotes.
            if (jsonObj.Type == JTokenType.Array)
            {
                return new Microsoft.Extensions.Primitives.StringValues(
                          jsonObj.ToObject<string[]>());
            }

            return new Microsoft.Extensions.Primitives.StringValues(jsonObj.ToString());
        }
    }


    /// <summary>
    /// Json.NET throws when either the file metadata or its presigned request is missing or null.
    /// </summary>
    public class PresignedUploadRequestContainer
    {
        [JsonProperty("file_to_upload", Required = Required.Always)]
        public FileMetaInfo FileToUpload { get; set; }

        [JsonProperty("presigned_request", Required = Required.Always)]
        public PresignedUploadRequest PresignedRequest { get; set; }
    }
}
