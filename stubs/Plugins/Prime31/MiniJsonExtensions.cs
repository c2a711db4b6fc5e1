// Stands in for the JSON string extensions of the Prime31 plug-ins (dictionaryFromJson), handed on
// to Newtonsoft.Json through MiniJSON's reader. Objects come back as Dictionary<string, object>,
// arrays as List<object>, numbers as double.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Prime31
{
    public static class MiniJsonExtensions
    {
        /// <summary>
        /// The JSON object in the text; null when the text is not a JSON object.
        /// </summary>
        public static Dictionary<string, object> dictionaryFromJson(this string json)
        {
            return ToObject(MiniJSON.Parse(json)) as Dictionary<string, object>;
        }

        private static object ToObject(JToken token)
        {
            if (token == null)
            {
                return null;
            }
            var jObject = token as JObject;
            if (jObject != null)
            {
                var dictionary = new Dictionary<string, object>();
                foreach (var property in jObject.Properties())
                {
                    dictionary[property.Name] = ToObject(property.Value);
                }
                return dictionary;
            }
            var jArray = token as JArray;
            if (jArray != null)
            {
                var list = new List<object>();
                foreach (var item in jArray)
                {
                    list.Add(ToObject(item));
                }
                return list;
            }
            return MiniJSON.ToScalar(token);
        }
    }
}
