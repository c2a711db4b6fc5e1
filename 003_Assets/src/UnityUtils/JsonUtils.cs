using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityUtils
{
    /// <summary>
    /// JSON reading and writing through Newtonsoft.Json. Replies that fail to parse come back as
    /// models carrying the Error, the way the game-center parsers do.
    /// </summary>
    public static class JsonUtils
    {
        public static string SerializeToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// One object. Anything else gives a T holding only the Error.
        /// </summary>
        public static T DeserializeJsonBase<T>(string json) where T : JsonBase, new()
        {
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    var jObject = JToken.Parse(json) as JObject;
                    if (jObject != null)
                    {
                        var result = jObject.ToObject<T>();
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
                catch (JsonException)
                {
                }
            }

            var error = new T();
            error.Error = typeof(T).Name + " parse error:" + json;
            return error;
        }

        /// <summary>
        /// An array. An error object ({"Error":"text"}) or an unreadable reply gives a list of one item
        /// holding the Error; for items that are not JsonBase it throws a JsonException instead.
        /// </summary>
        public static List<T> DeserializeJsonList<T>(string json)
        {
            var error = typeof(T).Name + " list parse error:" + json;
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    var token = JToken.Parse(json);
                    if (token.Type == JTokenType.Array)
                    {
                        return token.ToObject<List<T>>();
                    }

                    var jObject = token as JObject;
                    if (jObject != null && jObject["Error"] != null && !string.IsNullOrEmpty(jObject["Error"].ToString()))
                    {
                        error = jObject["Error"].ToString();
                    }
                }
                catch (JsonException)
                {
                }
            }

            if (!typeof(JsonBase).IsAssignableFrom(typeof(T)))
            {
                throw new JsonException(error);
            }

            var item = (JsonBase)Activator.CreateInstance(typeof(T));
            item.Error = error;
            return new List<T> { (T)(object)item };
        }

        public static bool HasError<T>(this List<T> list) where T : JsonBase
        {
            return list != null && list.Exists(item => item != null && item.HasError);
        }

        /// <summary>
        /// The first error in the list, or an empty string.
        /// </summary>
        public static string GetError<T>(this List<T> list) where T : JsonBase
        {
            if (list != null)
            {
                var item = list.Find(i => i != null && i.HasError);
                if (item != null)
                {
                    return item.Error;
                }
            }
            return string.Empty;
        }
    }
}
