using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Combat in the DOGFIGHT training, by the Player's keys alone: the guns fly to the point of the crosshair's line as far
    // off as what it covers, so a shot led ahead of a crossing bot meets it; a rocket harms by its own damage where it
    // bursts, and only a wreck's wave reaches further. The bot is held where the test wants it, as Play.Aim holds the
    // player. The camera sits 10 m above the player's helicopter, so the helicopter flies 10 m below its target.
    public class CombatTests : IDisposable
    {
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        // The bot crosses 150 m ahead at 75 m/s, side on; the player keeps the crosshair 8 m ahead of it, where it will
        // be when the bullets arrive, with the gun held down.
        [Fact]
        public void AGunLedAheadOfACrossingBotHitsIt()
        {
            using (var game = Dogfight())
            {
                var bot = Bot(game);
                float before = HitPoints(bot);
                Play.Hold(game, "Space", true);
                for (int frame = 0; frame < 30; frame++)
                {
                    float x = -40f + frame * 2.5f;
                    Place(game, bot, x, 120f, -300f, x, -600f);
                    Place(game, Play.Helicopter(game), x + 8f, 110f, -150f, x + 8f, -300f);
                    game.Run("frames 1");
                }
                Play.Hold(game, "Space", false);
                Assert.True(before - HitPoints(bot) >= 50f, "the bot kept " + HitPoints(bot) + " of " + before);
            }
        }

        // A rocket fired at an ammunition pickup bursts there and harms neither the bot 20 m beside it nor the player; one
        // fired at the bot takes the rocket's 20 points. A wreck's wave, though, harms the other side's helicopter it
        // reaches: the bot brought down beside the player takes the player with it.
        [Fact]
        public void ARocketHarmsByItsOwnDamageWhereItHitsAndAWrecksWaveFurther()
        {
            using (var game = Dogfight())
            {
                var bot = Bot(game);
                var player = Play.Helicopter(game);
                float before = HitPoints(bot);
                Place(game, player, 300f, 110f, -200f, 300f, -300f);
                game.Run("frames 2", "key R");
                for (int i = 0; i < 30; i++)
                {
                    Place(game, bot, 320f, 120f, -300f, 320f, -400f);
                    game.Run("frames 1");
                }
                Assert.Equal(before, HitPoints(bot));
                Assert.Equal(150f, HitPoints(player));

                Place(game, player, 320f, 110f, -200f, 320f, -300f);
                game.Run("frames 2", "key R");
                for (int i = 0; i < 30; i++)
                {
                    Place(game, bot, 320f, 120f, -300f, 320f, -400f);
                    game.Run("frames 1");
                }
                Assert.Equal(before - 20f, HitPoints(bot));

                Place(game, bot, 320f, 120f, -220f, 320f, -400f);
                Play.KillBy(game, bot, Play.Member(player, "UserId"));
                game.Run("frames 40");
                Assert.False((bool)Play.Member(player, "IsActive"));
            }
        }

        // The fire rounds and the fire rockets of the armory add their 5 points to each shot, as the hangar shows: the
        // Md500's bullet does 10 and its rocket takes 25 from the bot.
        [Fact]
        public void FireAmmunitionAddsItsPointsToEachShot()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                foreach (var slot in new[] { "Gun", "Rocket" })
                {
                    var item = Play.Enum(game, "ArmoryItem", slot + "Fire");
                    game.Call("ArmoryManager", "AddItems", item, 10);
                    game.Call("ArmoryManager", "SelectItem", item, Play.Enum(game, "ArmoryItemType", slot));
                }
                Play.Start(game, "DOGFIGHT", "click 157 416");
                var bot = Bot(game);
                var player = Play.Helicopter(game);
                Assert.Equal(10, Play.Member(Play.Member(player, "HelicopterInfo"), "BulletDamage"));
                float before = HitPoints(bot);
                Place(game, player, 320f, 110f, -200f, 320f, -300f);
                Place(game, bot, 320f, 120f, -300f, 320f, -400f);
                game.Run("frames 2", "key R");
                for (int i = 0; i < 30; i++)
                {
                    Place(game, bot, 320f, 120f, -300f, 320f, -400f);
                    game.Run("frames 1");
                }
                Assert.Equal(before - 25f, HitPoints(bot));
            }
        }

        // The bot brought down far from the player leaves its wreck's wave, which passes after 1.5 s; the player who flies
        // into its point 2 s after is unharmed, though the wave's object stays for its 10 s.
        [Fact]
        public void AWrecksWaveThatHasPassedHarmsNoOne()
        {
            using (var game = Dogfight())
            {
                var bot = Bot(game);
                var player = Play.Helicopter(game);
                Place(game, player, 320f, 110f, 0f, 320f, 100f);
                Place(game, bot, 320f, 120f, -220f, 320f, -400f);
                Play.KillBy(game, bot, Play.Member(player, "UserId"));
                game.Run("frames 60");
                Assert.NotNull(game.Call("UnityEngine.Object", "FindObjectOfType", game.Type("ExplosionNew")));
                Place(game, player, 320f, 120f, -220f, 320f, -400f);
                game.Run("frames 5");
                Assert.Equal(150f, HitPoints(player));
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

        private static float HitPoints(object helicopter)
        {
            return (float)Play.Member(Play.Member(helicopter, "HelicopterInfo"), "HitPoints");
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
