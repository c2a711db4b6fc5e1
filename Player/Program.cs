using System;
using System.IO;
using UnityEngine.Internal;

namespace Player
{
    // Starts the game: loads the menu scene, then reads commands from a file named as argument or from standard input.
    public static class Program
    {
        public static int Main(string[] args)
        {
            TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            var session = new Session(Console.Out);
            Engine.QuitRequested += () => Console.Out.WriteLine("the game asked to quit");
            session.Start();
            string line;
            while (!session.Quit && (line = input.ReadLine()) != null)
            {
                session.Execute(line);
            }
            return 0;
        }
    }
}
