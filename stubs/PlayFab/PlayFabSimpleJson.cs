// Stand-in for the PlayFab SDK's JSON helper (PlayFab.Json) over System.Text.Json, public fields and properties; also the imported-only namespace PlayFab.Public.
using System.Text.Json;

namespace PlayFab.Json
{
    public static class PlayFabSimpleJson
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string SerializeObject(object json, object jsonSerializerStrategy = null)
        {
            return JsonSerializer.Serialize(json, json == null ? typeof(object) : json.GetType(), options);
        }

        public static T DeserializeObject<T>(string json, object jsonSerializerStrategy = null)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

namespace PlayFab.Public
{
    internal static class PlayFabPublic
    {
    }
}
