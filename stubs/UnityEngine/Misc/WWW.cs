// Part of the engine stand-in: WWW, real HTTP in the background, with .example hosts mapped to a local server.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient Client = new HttpClient();
        private static readonly object InFlightGate = new object();
        private static int inFlight;
        private readonly CancellationTokenSource cancel = new CancellationTokenSource();
        private volatile bool done;
        private byte[] body = new byte[0];
        private string failure;
        private Texture2D tex;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            var target = Internal.HostMap.Rewrite(url, out failure);
            if (target == null) { done = true; return; }
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target);
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
                request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            if (headers != null)
                foreach (var h in headers)
                    if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                    {
                        request.Content.Headers.Remove(h.Key);
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
            lock (InFlightGate) inFlight++;
            Task.Run(() => Send(request));
        }

        // A frame lasts FrameStep of real time on a device, during which answers arrive: the engine
        // waits that long at most for the requests in flight, so an answer is read a frame or so after
        // the request however fast the frames run.
        internal static void WaitForAnswers(float seconds)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            lock (InFlightGate)
            {
                while (inFlight > 0)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) break;
                    Monitor.Wait(InFlightGate, left);
                }
            }
        }

        private async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (var response = await Client.SendAsync(request, cancel.Token))
                {
                    body = await response.Content.ReadAsByteArrayAsync(cancel.Token);
                    if (!response.IsSuccessStatusCode)
                        failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                failure = e is OperationCanceledException ? "Request aborted" : e.GetBaseException().Message;
            }
            finally
            {
                request.Dispose();
                done = true;
                lock (InFlightGate)
                {
                    inFlight--;
                    Monitor.PulseAll(InFlightGate);
                }
            }
        }

        public string url { get; private set; }
        public bool isDone { get { return done; } }
        /// <summary>
        /// Progress jumps from 0 to 1, while Unity reports the fraction downloaded so far.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
        public string error { get { return done ? failure : null; } }
        public byte[] bytes { get { return done ? body : new byte[0]; } }

        public string text
        {
            get
            {
                if (!done) return "";
                var b = body;
                var skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Texture2D texture
        {
            get
            {
                // The texture is made once and cached. If it is first read before the answer
                // arrives, it stays an empty 2×2. Unity instead gives a new Texture2D on each
                // read.
                if (tex == null) { tex = new Texture2D(2, 2); if (done) tex.LoadImage(body); }
                return tex;
            }
        }

        public void Dispose() { if (!done) cancel.Cancel(); }
    }
}

namespace UnityEngine.Internal
{
    public static class HostMap
    {
        private static string serverUrl;
        private static bool overridden;

        public static string ServerUrl
        {
            get { return overridden ? serverUrl : Environment.GetEnvironmentVariable("GAME_SERVER_URL"); }
            set { serverUrl = value; overridden = true; }
        }

        public static string Rewrite(string url, out string error)
        {
            error = null;
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                error = "Malformed URL: " + url;
                return null;
            }
            if (!uri.Host.EndsWith(".example", StringComparison.OrdinalIgnoreCase)) return uri.AbsoluteUri;
            var server = ServerUrl;
            if (string.IsNullOrEmpty(server) || !Uri.TryCreate(server, UriKind.Absolute, out var s))
            {
                error = "Could not resolve host: " + uri.Host + " (Name or service not known)";
                return null;
            }
            return new UriBuilder(uri) { Scheme = s.Scheme, Host = s.Host, Port = s.Port }.Uri.AbsoluteUri;
        }
    }
}
