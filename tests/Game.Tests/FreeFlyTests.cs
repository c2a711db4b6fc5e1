using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Free fly is in no list and nothing of the game loads it (the mission list only builds one to compare keys), so
    // it is loaded here the way PlayerFactory.LoadTraining loads any training description, and the loading screen tapped.
    public class FreeFlyTests : IDisposable
    {
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void FreeFly_LoadsItsRandomMapWithThreeBotsAndNeverEnds()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                var description = Activator.CreateInstance(game.Type("MissionDescriptionTrainingFreeFly"));
                string map = Play.Member(description, "Level").ToString();
                Assert.NotEqual("Tutorial", map);
                game.Type("GameContent").GetField("GameTypeMission").SetValue(null, Play.Enum(game, "Irrelevant.Assets.Scripts.Menu.GameType", "DeathMatch"));
                game.Call("PlayerFactory", "LoadTraining", description);
                string shown = game.Run("frames 5", "click 480 250", "frames 5", "screen");
                Assert.Same(description, game.Get("MissionManager", "Instance.MissionDescription"));
                Assert.True((bool)game.Get("PlayerFactory", "IsTrainingFreeFlyMission"));
                Assert.Equal(map, game.Get("UnityEngine.Application", "loadedLevelName"));
                Assert.Equal(3, Opponents(game).Length);
                Assert.Equal(18000, game.Get("Options", "RoundStake"));
                // The round's rating lists the pilot and the three bots.
                Assert.Contains("\"Ace\"", shown);
                Assert.Equal(4, shown.Split("[Textures/ggui player name]").Length - 1);
                // No end: its description subscribes to no win or loss, and the round's clock only counts down.
                // A death respawns the pilot, and the round's time run out (a second a frame) ends nothing.
                Play.Kill(game);
                game.Run("frames 100");
                Assert.True((bool)Play.Member(Play.Helicopter(game), "IsActive"));
                Frames(game, 1f, (int)game.Get("Options", "GameTime") + 10);
                Assert.Equal(0f, Play.Member(game.Get("GameContent", "Instance.PlayersRating"), "LeftGameTime"));
                string after = game.Run("frames 60", "screen");
                Assert.False((bool)Play.Member(game.Get("GameContent", "Instance"), "IsPaused"));
                Assert.DoesNotContain("MISSION COMPLETED", after);
                Assert.DoesNotContain("MISSION FAILED", after);
            }
        }

        // Runs frames of the given length (the engine's frame step), then puts the step back.
        private static void Frames(GameRun game, float step, int count)
        {
            var frameStep = game.Type("UnityEngine.Internal.Engine").GetProperty("FrameStep");
            object old = frameStep.GetValue(null);
            frameStep.SetValue(null, step);
            game.Run("frames " + count);
            frameStep.SetValue(null, old);
        }

        private static object[] Opponents(GameRun game)
        {
            return ((IList)game.Call("PlayerFactory", "GetOpponentHelicopters")).Cast<object>().Where(h => (bool)Play.Member(h, "IsActive")).ToArray();
        }
    }
}
