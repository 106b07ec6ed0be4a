using System.Text.Json;

namespace Bralavia.Business.Account.Adapters.MultiSite
{
    /// <summary>
    /// The arguments of a single-site AccountController method as the JSON text of a
    /// WebRequestInDto carries them, each named as the method's parameter: "accountId",
    /// "trackData" and "data" (the method's DTO). The site reads them through this class and
    /// <see cref="JsonOptions"/>.
    /// </summary>
    public class MultiSiteArguments
    {
        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        public long AccountId { get; set; }
        public string TrackData { get; set; }
        public JsonElement Data { get; set; }

        public static MultiSiteArguments FromJson(string json)
        {
            return JsonSerializer.Deserialize<MultiSiteArguments>(string.IsNullOrEmpty(json) ? "{}" : json, JsonOptions);
        }

        /// <summary>
        /// The "data" argument as the method's DTO; the default when the JSON has none.
        /// </summary>
        public T DataAs<T>()
        {
            return Data.ValueKind == JsonValueKind.Undefined ? default : Data.Deserialize<T>(JsonOptions);
        }
    }
}
