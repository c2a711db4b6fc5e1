using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Sound and replays from the Player's start: the menu music, a mission's sounds, a recorded round played back.
    // The engine plays no sound; its audio sources keep their clip, volume, loop and playing state.
    public class MediaTests : IDisposable
    {
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void TheMenuMusicFollowsTheMusicVolumeOfTheSettings()
        {
            using (var game = StartWithPilot())
            {
                Assert.True((bool)Music(game, "isPlaying"));
                Assert.True((bool)Music(game, "loop"));
                Assert.Equal(1f, Music(game, "volume"));
                game.Run("click 880 546", "click SettingsDropUp");
                WaitFor(game, "\"Music\"");
                // The placeholder slider is one thumb wide: its left half is the lowest value.
                game.Run("click 498 457");
                Assert.Equal(0f, Music(game, "volume"));
                game.Run("key Escape");
            }
            using (var game = new GameRun(prefs, server.Url))
            {
                game.Run("frames 30");
                Assert.True((bool)Music(game, "isPlaying"));
                Assert.Equal(0f, Music(game, "volume"));
            }
        }

        // A recorded round in the format documented in VideoFileReader: the players, then each frame with the
        // helicopters (model 0, skin 0) flying along x, 10 units a frame, the first at y 100 and the second at y 200.
        internal static void WriteVideo(string path, float framerate, (int id, string nick)[] players, int frames)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write("HVID".ToCharArray());
                writer.Write(framerate);
                writer.Write(players.Length);
                foreach (var player in players)
                {
                    writer.Write(player.id.ToString());
                    writer.Write(player.nick);
                }
                for (int frame = 0; frame < frames; frame++)
                {
                    var data = new MemoryStream();
                    using (var w = new BinaryWriter(data))
                    {
                        w.Write(players.Length);
                        for (int i = 0; i < players.Length; i++)
                        {
                            w.Write(players[i].id);
                            w.Write(0);
                            w.Write(0);
                            w.Write(10f * frame);
                            w.Write(100f * (i + 1));
                            w.Write(0f);
                            w.Write(0f);
                            w.Write(0f);
                            w.Write(0f);
                            w.Write(1f);
                            w.Write(true);
                        }
                        w.Write(0);
                        w.Write(0);
                        w.Write(0);
                        w.Write(frame == 0);
                        if (frame == 0)
                        {
                            w.Write(players.Length);
                            for (int i = 0; i < players.Length; i++)
                            {
                                w.Write(players[i].id);
                                w.Write((float)i);
                            }
                        }
                    }
                    byte[] bytes = data.ToArray();
                    writer.Write(bytes.Length);
                    writer.Write(bytes);
                }
            }
        }

        private static object Music(GameRun game, string property)
        {
            return game.Get("GuiMenuManager", "Instance.Audio." + property);
        }

        // A first start taken to the main menu with the pilot Alice, her helicopter bought and the day's bonus taken.
        private GameRun StartWithPilot()
        {
            var game = new GameRun(prefs, server.Url);
            WaitFor(game, "CREATE NEW PILOT", "You logged in as a Guest");
            game.Run("key Return");
            game.Run(Enumerable.Repeat("key Backspace", "Pilot".Length).Concat(new[] { "type Alice", "key Return", "frames 5" }).ToArray());
            game.Run("click BUY", "click Yes");
            WaitFor(game, "\"Hangar\"");
            game.Run("key Escape");
            WaitFor(game, "TAKE BONUS");
            game.Run("click TAKE BONUS", "key Return", "frames 3");
            WaitFor(game, "\"MISSIONS\"");
            return game;
        }

        private static string WaitFor(GameRun game, params string[] texts)
        {
            for (int i = 0; i < 100; i++)
            {
                string screen = game.Run("frames 3", "screen");
                if (texts.All(screen.Contains))
                {
                    return screen;
                }
            }
            throw new Exception("never shown: " + string.Join(", ", texts) + "\n" + game.Output);
        }
    }
}
