// Stands in for the game's web services (the .example hosts that the code names, all on one server,
// routed on path): an HTTP server on 127.0.0.1 that keeps its data in memory and computes each answer
// from the requests it got.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        private readonly HttpListener listener;
        private readonly Router router = new Router();
        private readonly Task loop;

        private Server(HttpListener listener, int port)
        {
            this.listener = listener;
            Port = port;
            Url = "http://127.0.0.1:" + port;

            Accounts = new AccountArea();
            Promotions = new PromotionArea();
            RecommendedApplications = new RecommendationArea();
            Orders = new OrderArea();
            TopScores = new TopScoreArea(Accounts);
            Chat = new ChatArea();
            foreach (var area in new IArea[] { Accounts, Promotions, RecommendedApplications, Orders, TopScores, new TournamentArea(), Chat })
            {
                area.Map(router);
            }
            new UserServiceArea().Map(router);

            loop = Task.Run(Listen);
        }

        public string Url { get; private set; }

        public int Port { get; private set; }

        public AccountArea Accounts { get; private set; }

        public PromotionArea Promotions { get; private set; }

        public RecommendationArea RecommendedApplications { get; private set; }

        public OrderArea Orders { get; private set; }

        public TopScoreArea TopScores { get; private set; }

        public ChatArea Chat { get; private set; }

        /// <summary>
        /// Starts listening on 127.0.0.1; port 0 takes a free one.
        /// </summary>
        public static Server Start(int port = 0)
        {
            for (var attempt = 0; ; attempt++)
            {
                var chosen = port != 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + chosen + "/");
                try
                {
                    listener.Start();
                    return new Server(listener, chosen);
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    // A free port can be taken between the probe and the start: try another.
                    if (port != 0 || attempt >= 10)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Answers one request in process, without HTTP (the same routes).
        /// </summary>
        public Reply Handle(Request request)
        {
            try
            {
                return router.Handle(request);
            }
            catch (Exception e)
            {
                return new Reply(500, "text/plain; charset=utf-8", e.GetBaseException().Message);
            }
        }

        public void Dispose()
        {
            if (listener.IsListening)
            {
                listener.Stop();
            }

            listener.Close();
            try
            {
                loop.Wait(TimeSpan.FromSeconds(5));
            }
            catch (AggregateException)
            {
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var url = context.Request.Url;
                var reply = Handle(new Request(context.Request.HttpMethod, url.AbsolutePath, url.Query, body));
                var bytes = reply.GetBytes();
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException)
            {
                // The client went away.
            }
        }
    }
}
