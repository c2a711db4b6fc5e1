using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Combat in the DOGFIGHT training, by the Player's keys alone: what the crosshair covers is hit, and an explosion's
    // wave harms a helicopter that it reaches. The bot is held where the test wants it, as Play.Aim holds the player.
    public class CombatTests : IDisposable
    {
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        // The player's helicopter 150 m off and 5 m above the bot, turned toward it: the bot sits inside the crosshair,
        // below its centre.
        [Fact]
        public void TheDogfightBotInsideTheCrosshairFallsToTheGunAlone()
        {
            using (var game = Dogfight())
            {
                var bot = Bot(game);
                for (int shot = 0; shot < 150 && (bool)Play.Member(bot, "IsActive"); shot++)
                {
                    var at = Play.Position(bot);
                    Place(game, Play.Helicopter(game), at[0], at[1] + 5f, at[2] + 150f, at[0], at[2]);
                    game.Run("frames 2", "key Space");
                }
                string screen = game.Run("screen");
                Assert.False((bool)Play.Member(bot, "IsActive"));
                Assert.Contains("GuiText (167,109 7x17) \"1\"", screen);
                Assert.Contains("GuiText (886,454 14x17) \"40\"", screen);
            }
        }

        // A rocket fired at an ammunition pickup bursts there; the bot 20 m beside it falls to the wave, which counts as
        // the player's.
        [Fact]
        public void ARocketThatBurstsBesideAnEnemyHelicopterHarmsItThroughTheWave()
        {
            using (var game = Dogfight())
            {
                var bot = Bot(game);
                Place(game, Play.Helicopter(game), 300f, 120f, -200f, 300f, -300f);
                game.Run("frames 2", "key R");
                for (int i = 0; i < 30 && (bool)Play.Member(bot, "IsActive"); i++)
                {
                    Place(game, bot, 320f, 120f, -300f, 320f, -400f);
                    game.Run("frames 1");
                }
                Assert.False((bool)Play.Member(bot, "IsActive"));
                Assert.Contains("GuiText (167,109 7x17) \"1\"", game.Run("screen"));
            }
        }

        private GameRun Dogfight()
        {
            var game = Play.AtMissionList(prefs, server.Url);
            Play.Start(game, "DOGFIGHT", "click 157 416");
            Assert.Equal("Combat", game.Get("MissionManager", "Instance.MissionDescription.Key"));
            return game;
        }

        private static object Bot(GameRun game)
        {
            return ((IList)game.Call("PlayerFactory", "GetOpponentHelicopters")).Cast<object>().Single();
        }

        // Puts a helicopter there, turned about the vertical toward (x, z).
        private static void Place(GameRun game, object helicopter, float x, float y, float z, float towardX, float towardZ)
        {
            var transform = Play.Member(helicopter, "Transform");
            Play.Member(transform, "position", Play.Vector(game, x, y, z));
            Play.Member(transform, "LookAt", Play.Vector(game, towardX, y, towardZ));
        }
    }
}
