// The game-server stand-in as a console program: starts it on --port (default 5080) and prints its URL.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public const int DefaultPort = 5080;

        public static int Main(string[] args)
        {
            var port = DefaultPort;
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out port))
                {
                    i++;
                }
                else
                {
                    Console.Error.WriteLine("usage: GameServer [--port N]   (N = 0 takes a free port; default " + DefaultPort + ")");
                    return 2;
                }
            }

            using (var server = Server.Start(port))
            {
                Console.WriteLine(server.Url);
                Console.WriteLine("Set GAME_SERVER_URL=" + server.Url + " for the game. Ctrl+C stops.");
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
                stop.Wait();
            }

            return 0;
        }
    }
}
