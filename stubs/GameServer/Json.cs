// Part of the game-server stand-in: JSON as the game's parsers read it (property names as declared, ISO dates).
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace GameServer
{
    public static class Json
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            // The replies are read by the game, not put in a page: no need to escape <, > and quotes.
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public static string Serialize(object value)
        {
            return JsonSerializer.Serialize(value, value == null ? typeof(object) : value.GetType(), Options);
        }

        public static JsonNode Parse(string text)
        {
            try
            {
                return string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static JsonObject ParseObject(string text)
        {
            return Parse(text) as JsonObject;
        }

        /// <summary>
        /// A string member of an object; missing, null or not a string gives an empty string.
        /// </summary>
        public static string GetString(JsonObject json, string name)
        {
            var node = json == null ? null : json[name] as JsonValue;
            string value;
            return node != null && node.TryGetValue(out value) ? value ?? string.Empty : string.Empty;
        }

        public static int GetInt(JsonObject json, string name)
        {
            var node = json == null ? null : json[name] as JsonValue;
            int value;
            return node != null && node.TryGetValue(out value) ? value : 0;
        }

        public static bool GetBool(JsonObject json, string name)
        {
            var node = json == null ? null : json[name] as JsonValue;
            bool value;
            return node != null && node.TryGetValue(out value) && value;
        }
    }
}
