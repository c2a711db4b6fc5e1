// Part of the game-server stand-in: what a route answers.
using System.Text;

namespace GameServer
{
    public sealed class Reply
    {
        public Reply(int status, string contentType, string body)
        {
            Status = status;
            ContentType = contentType;
            Body = body ?? string.Empty;
        }

        public int Status { get; private set; }

        public string ContentType { get; private set; }

        public string Body { get; private set; }

        public static Reply Json(object value)
        {
            return new Reply(200, "application/json; charset=utf-8", GameServer.Json.Serialize(value));
        }

        public static Reply Text(string text)
        {
            return new Reply(200, "text/plain; charset=utf-8", text);
        }

        public static Reply NotFound(string path)
        {
            return new Reply(404, "text/plain; charset=utf-8", "No route for " + path);
        }

        public byte[] GetBytes()
        {
            return Encoding.UTF8.GetBytes(Body);
        }
    }
}
