// Stands in for MiniJSON, the small JSON reader that came with the plug-ins; it hands the reading on
// to Newtonsoft.Json. Objects come back as Hashtable, arrays as ArrayList, numbers as double, then
// string, bool and null; text that is not JSON gives null.
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class MiniJSON
{
    public static object jsonDecode(string json)
    {
        return ToObject(Parse(json));
    }

    /// <summary>
    /// The one JSON value of the text, with dates and numbers left as written; null when the text
    /// is not a single JSON value.
    /// </summary>
    internal static JToken Parse(string json)
    {
        if (json == null)
        {
            return null;
        }
        try
        {
            using (var reader = new JsonTextReader(new StringReader(json)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                reader.FloatParseHandling = FloatParseHandling.Double;
                var token = JToken.ReadFrom(reader);
                return reader.Read() ? null : token;
            }
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// The plain value of a number, string, bool or null token.
    /// </summary>
    internal static object ToScalar(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Integer:
            case JTokenType.Float:
                return Convert.ToDouble(((JValue)token).Value);
            case JTokenType.Null:
            case JTokenType.Undefined:
                return null;
            default:
                return ((JValue)token).Value;
        }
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
            var table = new Hashtable();
            foreach (var property in jObject.Properties())
            {
                table[property.Name] = ToObject(property.Value);
            }
            return table;
        }
        var jArray = token as JArray;
        if (jArray != null)
        {
            var list = new ArrayList();
            foreach (var item in jArray)
            {
                list.Add(ToObject(item));
            }
            return list;
        }
        return ToScalar(token);
    }
}
