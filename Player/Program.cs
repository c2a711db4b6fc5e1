using System;
using System.IO;
using UnityEngine.Internal;

namespace Player
{
    // Starts the game: loads the menu scene, then reads commands from a file named as argument or from standard input.
    // The .example hosts go to GAME_SERVER_URL, else to a game server stand-in started here.
    public static class Program
    {
        public static int Main(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            GameServer.Server server = null;
            if (string.IsNullOrEmpty(HostMap.ServerUrl))
            {
                // No server named: the game's web services answer from one started in this process.
                server = GameServer.Server.Start();
                HostMap.ServerUrl = server.Url;
            }
            Console.Error.WriteLine("game server: " + HostMap.ServerUrl);
            var session = new Session(Console.Out);
            session.Start();
            string line;
            while (!session.Quit && (line = input.ReadLine()) != null)
            {
                session.Execute(line);
            }
            Engine.Shutdown();
            server?.Dispose();
            return 0;
        }
    }
}
