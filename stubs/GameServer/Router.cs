// Part of the game-server stand-in: the routes of all areas, by path (case-insensitive, any method).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public sealed class Router
    {
        private readonly Dictionary<string, Func<Request, Reply>> routes =
            new Dictionary<string, Func<Request, Reply>>(StringComparer.OrdinalIgnoreCase);

        public void Map(string path, Func<Request, Reply> handler)
        {
            routes[path] = handler;
        }

        public IEnumerable<string> Paths
        {
            get { return routes.Keys; }
        }

        public Reply Handle(Request request)
        {
            Func<Request, Reply> handler;
            return routes.TryGetValue(request.Path.TrimEnd('/'), out handler) ? handler(request) : Reply.NotFound(request.Path);
        }
    }
}
