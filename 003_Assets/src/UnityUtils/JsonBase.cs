using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityUtils
{
    /// <summary>
    /// Base of the models read from the web services: a reply carries either the data or an Error.
    /// </summary>
    public class JsonBase
    {
        public JsonBase()
        {
        }

        public JsonBase(string error)
        {
            Error = error;
        }

        /// <summary>
        /// JsonProperty keeps Error read and written for models marked [DataContract] too.
        /// </summary>
        [JsonProperty]
        public string Error { get; set; }

        [JsonIgnore]
        public bool HasError
        {
            get { return !string.IsNullOrEmpty(Error); }
        }

        /// <summary>
        /// Reads an acknowledgement such as {"Error":"","Ok":true} or {"Error":"text","Id":0}. A reply
        /// that is not a JSON object is an error holding the reply.
        /// </summary>
        public static JsonBase Parse(string json)
        {
            var jsonBase = new JsonBase("Parse error:" + json);
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    var jObject = JToken.Parse(json) as JObject;
                    if (jObject != null)
                    {
                        var error = jObject["Error"];
                        jsonBase.Error = error != null && error.Type != JTokenType.Null ? error.ToString() : string.Empty;
                    }
                }
                catch (JsonException)
                {
                }
            }
            return jsonBase;
        }
    }
}
