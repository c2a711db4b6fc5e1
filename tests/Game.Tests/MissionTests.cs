using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // The missions of the mission list (the scripted ones aside), each from the Player: chosen with the list's arrow
    // keys (the missions before it won at Easy through the game's MissionHelper, as a pilot who had played them),
    // Easy, Play, a tap; then its first state runs, its win comes from what its states wait for, the next mission
    // opens, and after RESTART on the result screen its loss. What the plain engine does not bring about of itself
    // (a bot or a base shot to pieces, the player's death, the clock of a ten-minute round) is raised through the
    // game's own Hit methods or the engine's frame step; flying is moving the helicopter there.
    public class MissionTests : IDisposable
    {
        private static readonly string[] Keys = { "Tutorial", "Flying", "Shooting", "Combat", "Defense", "Attack", "Chase", "Survival", "SOS", "Capture" };

        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void Flying_TheRingsPickedUpWinAndADeathLoses()
        {
            using (var game = Open("Flying"))
            {
                // The start ring lies at the spawn: the first state ends at once and the course of eight begins.
                string course = game.Run("frames 5", "screen");
                Assert.Contains("\"1\\9\"", course);
                Assert.Contains("\"+12 seconds\"", course);
                for (int i = 0; i < 20 && !Ended(game); i++)
                {
                    var ring = Bonuses(game, "bonus ring").FirstOrDefault();
                    if (ring != null)
                    {
                        Play.MoveTo(game, Play.Position(ring));
                    }
                    game.Run("frames 3");
                }
                Won(game, "Flying");
                Restart(game);
                Play.Kill(game);
                Lost(game);
            }
        }

        [Fact]
        public void Shooting_TheTargetsDestroyedWinAndTheClockRunningOutLoses()
        {
            using (var game = Open("Shooting"))
            {
                Assert.Contains("\"0\\9\"", game.Run("screen"));
                Assert.Equal(50000, game.Get("Profile", "Pilot.Money"));
                Play.Destroy(game, Play.MissionObjects(game));
                Won(game, "Shooting");
                // The result screen shows what the round paid: silver and experience.
                string result = game.Run("screen");
                Assert.Contains("\"5,000 silver\"", result);
                Assert.Contains("\"+10,000\"", result);
                int money = (int)game.Get("Profile", "Pilot.Money");
                Assert.True(money > 55000);
                Assert.Contains("\"" + (money - 50000).ToString("N0", System.Globalization.CultureInfo.InvariantCulture) + " silver\"", result);
                Assert.Equal(10000, game.Get("Profile", "Pilot.Experience"));
                Restart(game);
                // Two minutes on Easy.
                Frames(game, 1f, 125);
                Lost(game);
                // A lost round pays nothing.
                Assert.Equal(money, game.Get("Profile", "Pilot.Money"));
                Assert.Equal(10000, game.Get("Profile", "Pilot.Experience"));
            }
        }

        [Fact]
        public void Combat_FiveBotsDownWinAndFiveDeathsLose()
        {
            using (var game = Open("Combat"))
            {
                string rating = game.Run("screen");
                Assert.Contains("\"Computer\"", rating);
                Assert.False(Unlocked(game, "Defense"));
                for (int kill = 0; kill < 5; kill++)
                {
                    Play.KillBy(game, Opponents(game).Single(), Play.Member(Play.Helicopter(game), "UserId"));
                }
                Won(game, "Combat");
                Assert.True(Unlocked(game, "Defense"));
                Restart(game);
                Die(game, 5);
                Lost(game);
            }
        }

        [Fact]
        public void Defense_ThreeWavesBeatenWinAndTheStationDestroyedLoses()
        {
            using (var game = Open("Defense"))
            {
                var station = Play.MissionObjects(game).Single(o => o.GetType().Name == "MainTargetObject");
                Assert.Equal(8000f, Play.Member(station, "Health"));
                Assert.Equal(3, Opponents(game).Length);
                for (int wave = 0; wave < 3; wave++)
                {
                    foreach (var bot in Opponents(game))
                    {
                        Play.KillBy(game, bot, Play.Member(Play.Helicopter(game), "UserId"));
                    }
                }
                Won(game, "Defense");
                Assert.True(Unlocked(game, "Attack"));
                Restart(game);
                // The station takes damage from the other side's shooters only: a bot's hit.
                station = Play.MissionObjects(game).Single(o => o.GetType().Name == "MainTargetObject");
                Play.Member(station, "Hit", Play.Member(Play.Helicopter(game), "UserId"), 100000);
                Assert.True(Play.Alive(game, station));
                Play.Member(station, "Hit", Play.Member(Opponents(game).First(), "UserId"), 100000);
                Lost(game);
            }
        }

        [Fact]
        public void Attack_TheBaseDestroyedWinsAndThreeDeathsLose()
        {
            using (var game = Open("Attack"))
            {
                Assert.Contains("\"3\"", game.Run("screen"));
                var target = Play.MissionObjects(game).Single(o => o.GetType().Name == "MainTargetObject");
                Play.Member(target, "Hit", Play.Member(Play.Helicopter(game), "UserId"), 100000);
                Won(game, "Attack");
                Assert.True(Unlocked(game, "Chase"));
                Restart(game);
                Die(game, 3);
                Lost(game);
                // On Normal a bot downed pays 1,000, between Easy's 500 and Hard's 1,500.
                game.Run("click MISSIONS");
                Play.ToMissionList(game);
                Play.Choose(game, "Attack");
                Play.Start(game, null, "click 251 416");
                Assert.Equal("Normal", game.Get("MissionManager", "Instance.MissionDescription.ComplexityDegree").ToString());
                Play.KillBy(game, Opponents(game).First(), Play.Member(Play.Helicopter(game), "UserId"));
                target = Play.MissionObjects(game).Single(o => o.GetType().Name == "MainTargetObject");
                Play.Member(target, "Hit", Play.Member(Play.Helicopter(game), "UserId"), 100000);
                Won(game, "Attack");
                Assert.Contains("\"1,000 silver\"", game.Run("frames 300", "screen"));
            }
        }

        [Fact]
        public void Chase_TheShipSunkWinsAndThreeDeathsLose()
        {
            using (var game = Open("Chase"))
            {
                Assert.Contains("\"06:5", game.Run("frames 30", "screen"));
                var ship = Play.MissionObjects(game).OrderBy(o => (int)Play.Member(o, "Priority")).First();
                Assert.Equal(1, Play.Member(ship, "Priority"));
                Play.Member(ship, "Hit", Play.Member(Play.Helicopter(game), "UserId"), 100000);
                Won(game, "Chase");
                Assert.True(Unlocked(game, "Survival"));
                Restart(game);
                Die(game, 3);
                Lost(game);
            }
        }

        [Fact]
        public void Survival_TenFragsAndTheTimeSurvivedWinAndThreeDeathsWithoutThemLose()
        {
            using (var game = Open("Survival"))
            {
                Assert.Contains("\"Frags\"", game.Run("screen"));
                for (int kill = 0; kill < 10; kill++)
                {
                    Play.KillBy(game, Opponents(game).First(), Play.Member(Play.Helicopter(game), "UserId"));
                }
                Assert.False(Ended(game));
                // Ten minutes, a second a frame.
                Frames(game, 1f, 610);
                Won(game, "Survival");
                Assert.True(Unlocked(game, "SOS"));
                Restart(game);
                Die(game, 3);
                Lost(game);
            }
        }

        [Fact]
        public void Sos_ThePeopleCarriedToSafetyWinAndThreeDeathsLose()
        {
            using (var game = Open("SOS"))
            {
                Assert.Contains("\"InFire\"", game.Run("screen"));
                var helicopter = Play.Helicopter(game);
                for (int i = 0; i < 100 && !Ended(game); i++)
                {
                    // Down by the fire until all ten are aboard, then to the rescue point until they have walked off.
                    bool aboard = game.Run("screen").Contains("GuiText (167,109 7x17) \"0\"");
                    Play.MoveTo(game, aboard ? new[] { -1380f, 20f, 370f } : new[] { 338f, 20f, -1950f });
                    game.Run("frames 60");
                }
                Won(game, "SOS");
                Assert.True(Unlocked(game, "Capture"));
                Restart(game);
                Die(game, 3);
                Lost(game);
            }
        }

        [Fact]
        public void Tutorial_EachStepDoneWinsAndThePilotCannotDieInIt()
        {
            using (var game = Open("Tutorial"))
            {
                Assert.Contains("To move up, scroll the mouse wheel forward.", game.Run("screen"));
                Play.Kill(game);
                Assert.True((bool)Play.Member(Play.Helicopter(game), "IsActive"));
                foreach (var key in new[] { "PageUp", "PageDown", "D", "A", "W", "S", "LeftArrow", "RightArrow" })
                {
                    Play.Hold(game, key, true);
                    game.Run("frames 60");
                    Play.Hold(game, key, false);
                    game.Run("frames 2");
                }
                Assert.Contains("press “N”", game.Run("screen"));
                Assert.Contains("Press “Q” and hold it to look back.", game.Run("key N", "frames 3", "key C", "frames 3", "key C", "frames 3", "key C", "frames 3", "screen"));
                Play.Hold(game, "Q", true);
                game.Run("frames 60");
                Play.Hold(game, "Q", false);
                Assert.Contains("Collect chain gun bullet pack.", game.Run("frames 2", "screen"));
                Play.MoveTo(game, new[] { -340f, 150f, 250f });
                Play.MoveTo(game, new[] { -340f, 150f, 0f });
                var bot = Opponents(game).Single();
                Shoot(game, bot, "Space", "Fire rockets.");
                Shoot(game, bot, "R", "Wait 4 seconds");
                Play.Hold(game, "T", true);
                for (int i = 0; i < 100 && !Ended(game); i++)
                {
                    Play.Aim(game, bot);
                }
                Play.Hold(game, "T", false);
                Won(game, "Tutorial");
            }
        }

        // A pilot with an MD500 who has won the missions before this one, at the list with it chosen, then in it.
        private GameRun Open(string key)
        {
            var game = Play.AtMissionList(prefs, server.Url);
            Play.Complete(game, Keys.TakeWhile(k => k != key).ToArray());
            Play.ToMissionList(game);
            Play.Choose(game, key);
            Play.Start(game, null, key == "Tutorial" ? null : "click 157 416");
            Assert.Equal(key, game.Get("MissionManager", "Instance.MissionDescription.Key"));
            return game;
        }

        private static void Won(GameRun game, string key)
        {
            string result = game.Run("frames 60", "screen");
            Assert.Contains("\"MISSION COMPLETED\"", result);
            Assert.True((bool)game.Call("MissionHelper", "IsMissionCompleted", key, Play.Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy")));
        }

        private static void Lost(GameRun game)
        {
            Assert.Contains("\"MISSION FAILED\"", game.Run("frames 60", "screen"));
        }

        // RESTART on the result screen, and a tap on the loading screen.
        private static void Restart(GameRun game)
        {
            game.Run("click 642 546", "frames 5", "click 480 250", "frames 5");
            Assert.False(Ended(game));
        }

        private static bool Unlocked(GameRun game, string key)
        {
            return (bool)game.Call("MissionHelper", "CanPlayMission", key, Play.Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy"));
        }

        private static bool Ended(GameRun game)
        {
            return (bool)Play.Member(game.Get("GameContent", "Instance"), "IsPaused");
        }

        // The other side's helicopters in play (a downed one stays until it is removed).
        private static object[] Opponents(GameRun game)
        {
            return ((IList)game.Call("PlayerFactory", "GetOpponentHelicopters")).Cast<object>().Where(h => (bool)Play.Member(h, "IsActive")).ToArray();
        }

        private static object[] Bonuses(GameRun game, string name)
        {
            return ((Array)game.Call("UnityEngine.Object", "FindObjectsOfType", game.Type("BonusObjectBase"))).Cast<object>()
                .Where(b => ((string)Play.Member(Play.Member(b, "gameObject"), "name")).StartsWith(name)
                            && (bool)Play.Member(Play.Member(b, "gameObject"), "activeInHierarchy")).ToArray();
        }

        // The player's helicopter brought down, waiting each time for its respawn.
        private static void Die(GameRun game, int times)
        {
            for (int i = 0; i < times; i++)
            {
                Play.Kill(game);
                game.Run("frames 100");
            }
        }

        private static void Shoot(GameRun game, object target, string key, string next)
        {
            for (int i = 0; i < 60 && !game.Run("screen").Contains(next); i++)
            {
                Play.Aim(game, target);
                game.Run("key " + key);
            }
            Assert.Contains(next, game.Run("screen"));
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
    }
}
