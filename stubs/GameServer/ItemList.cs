// Part of the game-server stand-in: a list of JSON objects that the server hands out as they were added.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public sealed class ItemList
    {
        private readonly List<JsonObject> items = new List<JsonObject>();

        public int Count
        {
            get { lock (items) { return items.Count; } }
        }

        /// <summary>
        /// Adds one object, or every object of an array; gives how many were added (0 for anything else).
        /// </summary>
        public int Add(string json)
        {
            var node = Json.Parse(json);
            var added = node is JsonArray array ? array.OfType<JsonObject>().ToList() : node is JsonObject one ? new List<JsonObject> { one } : new List<JsonObject>();
            lock (items)
            {
                items.AddRange(added.Select(item => (JsonObject)item.DeepClone()));
            }

            return added.Count;
        }

        public void Clear()
        {
            lock (items)
            {
                items.Clear();
            }
        }

        public JsonArray ToArray()
        {
            lock (items)
            {
                return new JsonArray(items.Select(item => (JsonNode)item.DeepClone()).ToArray());
            }
        }

        /// <summary>
        /// The admin routes: POST PATH adds the body (an object or an array), PATH/clear empties the list.
        /// </summary>
        public void MapAdmin(Router router, string path)
        {
            router.Map(path, request => Reply.Json(new { Added = request.Method == "GET" ? 0 : Add(request.Body), Count }));
            router.Map(path + "/clear", request =>
            {
                Clear();
                return Reply.Json(new { Added = 0, Count });
            });
        }
    }
}
