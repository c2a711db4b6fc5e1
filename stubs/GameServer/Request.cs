// Part of the game-server stand-in: one HTTP request as the areas read it.
using System;
using System.Collections.Specialized;
using System.Text.Json.Nodes;
using System.Web;

namespace GameServer
{
    public sealed class Request
    {
        public Request(string method, string path, string query, string body)
        {
            Method = method;
            Path = path;
            Query = HttpUtility.ParseQueryString(query ?? string.Empty);
            Body = body ?? string.Empty;
        }

        public string Method { get; private set; }

        public string Path { get; private set; }

        public NameValueCollection Query { get; private set; }

        public string Body { get; private set; }

        public string Get(string name)
        {
            return Query[name] ?? string.Empty;
        }

        public int GetInt(string name, int defaultValue = 0)
        {
            int value;
            return int.TryParse(Query[name], out value) ? value : defaultValue;
        }

        /// <summary>
        /// The body as a JSON object, or null when it is not one.
        /// </summary>
        public JsonObject BodyObject()
        {
            return Json.ParseObject(Body);
        }
    }
}
