/*
 * Each test gets a fresh server, prefs file and video path, because xUnit builds a new instance
 * per test, and Dispose removes them afterwards. StartWithPilot takes a first start to the main
 * menu, and a second GameRun on the same prefs file is used as a restart. WriteVideo builds the
 * replay files handed to PlayVideo. Helicopters and LoopsPlaying read live game objects through
 * FindObjectsOfType to check what the screen text cannot show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Sound and replays from the Player's start: the menu music, a mission's looped sounds, a recorded round played
    // back. The engine plays no sound; its audio sources keep their clip, volume, loop and playing state. No screen
    // of the game reaches the replay's entry (MissionDescriptionVideo.PlayVideo), so the tests call it, with a file
    // they write in the format documented in VideoFileReader.
    public class MediaTests : IDisposable
    {
        /// <summary>
        /// A server, prefs file and video file owned by this test instance; the video file is only
        /// written by the replay tests.
        /// </summary>
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();
        private readonly string video = Path.Combine(Path.GetTempPath(), "video-" + Guid.NewGuid() + ".hvid");

        public void Dispose()
        {
            server.Dispose();
            // File.Delete does nothing for a file that was never written, so tests without a video
            // need no special case.
            File.Delete(prefs);
            File.Delete(video);
        }

        [Fact]
        public void TheMenuMusicFollowsTheMusicVolumeOfTheSettings()
        {
            using (var game = StartWithPilot())
            {
                Assert.True((bool)Music(game, "isPlaying"));
                Assert.True((bool)Music(game, "loop"));
                Assert.Equal(1f, Music(game, "volume"));
                // The slider is only clicked after WaitFor shows the Music label, so the settings
                // are open when the click lands.
                game.Run("click 880 546", "click SettingsDropUp");
                WaitFor(game, "\"Music\"");
                // The placeholder slider is one thumb wide: its left half is the lowest value.
                game.Run("click 498 457");
                Assert.Equal(0f, Music(game, "volume"));
                game.Run("key Escape");
            }
            // Same prefs file, new run: the muted volume must survive the restart.
            using (var game = new GameRun(prefs, server.Url))
            {
                // Thirty frames give the restarted menu time to start its music.
                game.Run("frames 30");
                Assert.True((bool)Music(game, "isPlaying"));
                Assert.Equal(0f, Music(game, "volume"));
            }
        }

        [Fact]
        public void AMissionsLoopedSoundsStopOnPause()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                Wound(game);
                Assert.Equal(new[] { "AudioSources/MissileAlert" }, LoopsPlaying(game));
                // A time scale of 0 after the click shows the game is paused; the looped sources
                // must stop and the low-health clip must no longer count as playing.
                game.Run("click 896 48", "frames 3");
                Assert.Equal(0f, game.Get("UnityEngine.Time", "timeScale"));
                Assert.Empty(LoopsPlaying(game));
                Assert.False((bool)game.Call("Assets.Scripts.AudioManager", "IsPlayingLoopedClip", Play.Enum(game, "AudioEvent", "LowHealth")));
            }
        }

        [Fact]
        public void AMissionsEndStopsItsAlarmAndPlaysTheResultMusic()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                Wound(game);
                // Each mission object is aimed at and fired on, with ten frames for the shot to
                // land; sixty more frames let the result screen appear.
                foreach (var target in Play.MissionObjects(game))
                {
                    Play.Aim(game, target);
                    game.Run("key Space", "frames 10");
                }
                Assert.Contains("\"MISSION COMPLETED\"", game.Run("frames 60", "screen"));
                Assert.Equal(new[] { "AudioSources/Mission_complete" }, LoopsPlaying(game));
            }
        }

        [Fact]
        public void ARecordedRoundIsReplayedFromItsFileWithTheHelicoptersPositionsAtEachFrame()
        {
            using (var game = StartWithPilot())
            {
                WriteVideo(video, 10f, 12);
                // PlayVideo returns true when the file is accepted and the replay starts.
                Assert.True((bool)game.Call("MissionDescriptionVideo", "PlayVideo", 7, video));
                string shown = game.Run("frames 5", "screen");
                // Output minus the text printed by this last Run is what PlayVideo itself printed;
                // its last line must be the replay scene's load.
                Assert.EndsWith("scene: GreatIndustry", game.Output.Substring(0, game.Output.Length - shown.Length).TrimEnd());
                Assert.Contains("\"Ace\"", shown);
                Assert.Contains("\"Bee\"", shown);
                // Twelve frames at 10 per second last 1.2 s, and the remaining time reads -00:01.
                Assert.Contains("\"-00:01\"", shown);
                // During a replay the player has no helicopter of their own.
                Assert.Null(game.Call("PlayerFactory", "GetMineHelicopter"));
                var framesShown = new List<int>();
                // Stops when the replay's end screen appears, or after 200 frames.
                for (int i = 0; i < 200 && !game.Run("screen").Contains("\"MAIN MENU\""); i++)
                {
                    var positions = Helicopters(game);
                    Assert.Equal(new[] { 11, 12 }, positions.Keys.OrderBy(id => id));
                    // WriteVideo puts Ace at x = 10 × frame, so x 70 means frame 7; Bee must share
                    // that x at y 200.
                    int frame = (int)Math.Round(positions[11].x / 10f);
                    Assert.Equal((frame * 10f, 100f), positions[11]);
                    Assert.Equal((frame * 10f, 200f), positions[12]);
                    if (!framesShown.Contains(frame))
                    {
                        framesShown.Add(frame);
                    }
                    game.Run("frames 1");
                }
                // Every frame 0 to 11 was shown, and the list being ascending shows they came in
                // order.
                Assert.Equal(Enumerable.Range(0, 12), framesShown);
            }
        }

        [Fact]
        public void TheEndOfAReplayPaysNothingAndItsTournamentsButtonOpensTheTournaments()
        {
            using (var game = StartWithPilot())
            {
                // Three frames keep the replay short so its end screen comes quickly.
                WriteVideo(video, 10f, 3);
                game.Call("MissionDescriptionVideo", "PlayVideo", 7, video);
                string end = WaitFor(game, "\"MAIN MENU\"");
                Assert.Contains("\"TOURNAMENTS\"", end);
                Assert.DoesNotContain("MISSION COMPLETED", end);
                // Money, experience and the mission's completion are checked so that reaching a
                // replay's end pays and marks nothing.
                Assert.Equal(6000, game.Get("Profile", "Pilot.Money"));
                Assert.Equal(0, game.Get("Profile", "Pilot.Experience"));
                Assert.False((bool)game.Call("MissionHelper", "IsMissionCompleted", "Flying", Play.Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy")));
                Assert.Contains("scene: Menu", game.Run("click TOURNAMENTS"));
                WaitFor(game, "No available tournaments");
            }
        }

        [Fact]
        public void TheTimeSliderTakesTheReplayToItsPlace()
        {
            using (var game = StartWithPilot())
            {
                // A hundred frames at 10 per second make a 10 s replay.
                WriteVideo(video, 10f, 100);
                game.Call("MissionDescriptionVideo", "PlayVideo", 7, video);
                string shown = game.Run("frames 5", "screen");
                // The slider spans x 200 to 760. A click at x 620 is (620 − 200) / 560 = 0.75
                // along, which is 7.5 s, frame 75, Ace at x 750.
                Assert.Contains("UISlider (200,600 560x20) \"0.00\"", shown);
                // Three quarters along the slider: 7.5 s of the 10.
                string seeked = game.Run("click 620 610", "frames 2", "screen");
                // 7.5 s shows as 00:07 elapsed and -00:03 remaining.
                Assert.Contains("\"00:07\"", seeked);
                Assert.Contains("\"-00:03\"", seeked);
                // The upper bound allows for the frames played after the seek.
                Assert.InRange(Helicopters(game)[11].x, 750f, 780f);
            }
        }

        [Theory]
        [InlineData("missing")]
        [InlineData("not a video")]
        [InlineData("no frame rate")]
        public void AFileThatIsNotAVideoIsRefusedAndNothingLoads(string file)
        {
            using (var game = StartWithPilot())
            {
                // For "missing" nothing is written; the Guid in the path keeps any earlier file
                // from being found.
                if (file == "not a video")
                {
                    File.WriteAllText(video, "<profile />");
                }
                else if (file == "no frame rate")
                {
                    // A well-formed file whose frame rate is 0.
                    WriteVideo(video, 0f, 3);
                }
                Assert.False((bool)game.Call("MissionDescriptionVideo", "PlayVideo", 7, video));
                // A refused file loads no scene, and the loaded level stays Menu.
                Assert.DoesNotContain("scene:", game.Run("frames 5"));
                Assert.Equal("Menu", game.Get("UnityEngine.Application", "loadedLevelName"));
            }
        }

        // Two players, Ace (11) and Bee (12), flying along x 10 units a frame, Ace at y 100 and Bee at y 200, as the
        // reader reads them: "HVID", the frame rate, the players; then each frame, its length first: the helicopters
        // (user id, Md500, its default skin, position, rotation, visible), no explosions, messages or rockets, and
        // the rating table in the first frame only.
        private static void WriteVideo(string path, float framerate, int frames)
        {
            // Ids are written as strings in the header but as ints in each frame.
            var players = new[] { (id: 11, nick: "Ace"), (id: 12, nick: "Bee") };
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
                    // Each frame is built in its own MemoryStream because its byte length has to
                    // be written before it.
                    var data = new MemoryStream();
                    using (var w = new BinaryWriter(data))
                    {
                        w.Write(players.Length);
                        for (int i = 0; i < players.Length; i++)
                        {
                            w.Write(players[i].id);
                            // These two ints are the model and skin values the comment above
                            // names.
                            w.Write(1);
                            w.Write(0);
                            // Position (x, y, 0), then the identity rotation quaternion (0, 0, 0,
                            // 1). For frame 3, Bee (i = 1) is at (30, 200, 0).
                            foreach (var value in new[] { 10f * frame, 100f * (i + 1), 0f, 0f, 0f, 0f, 1f })
                            {
                                w.Write(value);
                            }
                            w.Write(true);
                        }
                        // Counts of explosions, messages and rockets, all zero.
                        w.Write(0);
                        w.Write(0);
                        w.Write(0);
                        // Flag for whether a rating table follows: true only for frame 0.
                        w.Write(frame == 0);
                        if (frame == 0)
                        {
                            w.Write(players.Length);
                            for (int i = 0; i < players.Length; i++)
                            {
                                w.Write(players[i].id);
                                // Ace rates 0 and Bee rates 1.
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

        // The replay's helicopters by user id: where they are (x, y).
        private static Dictionary<int, (float x, float y)> Helicopters(GameRun game)
        {
            // ToDictionary throws if two replay helicopters share a UserId, which fails the test.
            var all = (Array)game.Call("UnityEngine.Object", "FindObjectsOfType", game.Type("HelicopterVideo"));
            return all.Cast<object>().ToDictionary(h => (int)Play.Member(h, "UserId"), h =>
            {
                // Only the first two components of the position, x and y, are kept.
                var p = Play.Position(h);
                return (p[0], p[1]);
            });
        }

        // Brings the player's helicopter low enough for the low-health alarm.
        private static void Wound(GameRun game)
        {
            // Two frames after the hit let the alarm sound start.
            Play.Member(Play.Helicopter(game), "Hit", 0, 130, 0, Play.Enum(game, "Irrelevant.Assets.Scripts.World.Projectile.ProjectileType", "Bullet"));
            game.Run("frames 2");
        }

        // The clips of the looped audio sources that play.
        private static string[] LoopsPlaying(GameRun game)
        {
            // Only sources that both loop and are playing count; their clip names are returned.
            var sources = (Array)game.Call("UnityEngine.Object", "FindObjectsOfType", game.Type("UnityEngine.AudioSource"));
            return sources.Cast<object>()
                .Where(s => (bool)Play.Member(s, "loop") && (bool)Play.Member(s, "isPlaying"))
                .Select(s => Play.Member(Play.Member(s, "clip"), "name").ToString())
                .ToArray();
        }

        private static object Music(GameRun game, string property)
        {
            // Static Instance first, then Audio and the named property on it.
            return game.Get("GuiMenuManager", "Instance.Audio." + property);
        }

        // A first start taken to the main menu with the pilot Alice, her helicopter bought and the day's bonus taken.
        private GameRun StartWithPilot()
        {
            // The prefs file is still new here, so this is a first start.
            var game = new GameRun(prefs, server.Url);
            WaitFor(game, "CREATE NEW PILOT", "You logged in as a Guest");
            game.Run("key Return");
            // Erases five characters, the length of "Pilot", before typing Alice.
            game.Run(Enumerable.Repeat("key Backspace", "Pilot".Length).Concat(new[] { "type Alice", "key Return", "frames 5" }).ToArray());
            game.Run("click BUY", "click Yes");
            WaitFor(game, "\"Hangar\"");
            game.Run("key Escape");
            WaitFor(game, "TAKE BONUS");
            game.Run("click TAKE BONUS", "key Return", "frames 3");
            WaitFor(game, "\"MISSIONS\"");
            return game;
        }

        /// <summary>
        /// Tries 100 times, three frames each, without sleeping; every text must be on the same
        /// screen, and a failure reports the run's whole output.
        /// </summary>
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
