using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // Playing a mission from the Player: the mission list, the loading screen, the level with its HUD, flight, guns,
    // actives, the pause and the result screen. Each test has its own game server, kept across its restarts as the
    // real service would be. The pilot is a guest (logged in by a click) whose pilot and MD500 come through the
    // game's own PilotHelper and ProfileHelicopterHelper; the mission list then opens through the menu's own
    // GuiMenuCommon.Click.OnNextDialogClick, and from there everything is clicks and keys.
    public class PlayTests : IDisposable
    {
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void ChoosingAMissionAndPlayShowsTheLoadingScreenAndATapStartsTheLevelWithItsHud()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                string loading = game.Run("click FIRING", "click PLAY", "frames 5", "screen");
                Assert.Contains("scene: GreatIndustry", loading);
                Assert.Contains("CLICK TO CONTINUE", loading);
                string hud = game.Run("click 480 250", "frames 5", "screen");
                Assert.DoesNotContain("CLICK TO CONTINUE", hud);
                Assert.Contains("[Textures/ggui health]", hud);
                Assert.Contains("GuiText (71,20 21x17) \"150\"", hud);
                Assert.Contains("\"0\\9\"", hud);
                Assert.Equal("Shooting", game.Get("MissionManager", "Instance.MissionDescription.Key"));
            }
        }

        [Fact]
        public void TheFlightKeysMoveTheControlAxesAndTheHelicopter()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                var helicopter = Play.Helicopter(game);
                var before = Play.Position(helicopter);
                Play.Hold(game, "W", true);
                Play.Hold(game, "PageUp", true);
                game.Run("frames 30");
                var axis = Play.Member(helicopter, "ControlAxis");
                Assert.Equal(1f, Play.Member(axis, "Forward"));
                Assert.Equal(1f, Play.Member(axis, "Vertical"));
                Play.Hold(game, "W", false);
                Play.Hold(game, "PageUp", false);
                game.Run("frames 1");
                var after = Play.Position(helicopter);
                Assert.True(after[1] > before[1] + 1f, "the helicopter climbs");
                Assert.True(Math.Abs(after[2] - before[2]) > 10f, "the helicopter flies ahead");
                Assert.Equal(0f, Play.Member(axis, "Forward"));
            }
        }

        [Fact]
        public void TheGunAndARocketSpendTheirCountersAndAHitLowersATargetsHealth()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING", "click 251 416");
                var target = Play.MissionObjects(game).First();
                Assert.Equal(45f, Play.Member(target, "Health"));
                Play.Aim(game, target);
                string shot = game.Run("key Space", "frames 10", "screen");
                Assert.Contains("GuiText (867,587 21x17) \"189\"", shot);
                Assert.Equal(40f, Play.Member(target, "Health"));
                shot = game.Run("key R", "frames 10", "screen");
                Assert.Contains("GuiText (886,454 14x17) \"39\"", shot);
                Assert.True((float)Play.Member(target, "Health") < 40f);
            }
        }

        [Theory]
        [InlineData("ActiveShield")]
        [InlineData("ActiveRepair")]
        [InlineData("ActiveIRCM")]
        [InlineData("ActiveStealth")]
        public void AnActiveIsUsedFromItsKeyAndItsCounterFalls(string active)
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                var item = Play.Enum(game, "ArmoryItem", active);
                game.Call("ArmoryManager", "AddItems", item, 3);
                game.Call("ArmoryManager", "SelectItem", item, Play.Enum(game, "ArmoryItemType", "Active"));
                Assert.Contains("GuiText (741,596 7x17) \"3\"", Play.Start(game, "FIRING") + game.Run("screen"));
                var helicopter = Play.Helicopter(game);
                string used = game.Run("key X", "screen");
                Assert.Contains("GuiText (741,596 7x17) \"2\"", used);
                Assert.Equal(2, Play.Member(Play.Member(helicopter, "HelicopterInfo"), "Actives"));
                bool working = active == "ActiveIRCM"
                                   ? (bool)game.Call("IRCMManager", "IsHelicopterLaunchedIRCM", Play.Member(helicopter, "UserId"))
                                   : (bool)Play.Member(helicopter, "IsActivateActiveArmory");
                Assert.True(working);
                if (active == "ActiveShield")
                {
                    Assert.Contains("GuiText (71,20 21x17) \"250\"", used);
                }
            }
        }

        [Fact]
        public void TheMenuButtonPausesWithTheOptionsResumeGoesOnAndMainMenuLeavesTheLevel()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                string hud = Play.Start(game, "FIRING") + game.Run("screen");
                Assert.Contains("GuiTexture (864,17 64x64) [Textures/ggui menu]", hud);
                string paused = game.Run("click 896 48", "frames 3", "screen");
                Assert.Contains("\"OPTIONS\"", paused);
                Assert.Contains("\"Volume\"", paused);
                Assert.Equal(0f, game.Get("UnityEngine.Time", "timeScale"));
                string resumed = game.Run("click RESUME", "frames 3", "screen");
                Assert.DoesNotContain("\"Volume\"", resumed);
                Assert.Equal(1f, game.Get("UnityEngine.Time", "timeScale"));
                string left = game.Run("click 896 48", "frames 3", "click MAIN MENU", "frames 5", "screen");
                Assert.Contains("scene: Menu", left);
                Assert.Contains("\"MISSIONS\"", left);
                Assert.Equal("MainMenu", game.Get("DialogsHelper", "CurrentDialog").ToString());
            }
        }

        [Fact]
        public void AWonRoundPaysItsMoneyAndExperienceOnTheResultScreenAndThePilotKeepsThemAfterARestart()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                Assert.Equal(50000, game.Get("Profile", "Pilot.Money"));
                foreach (var target in Play.MissionObjects(game))
                {
                    Play.Aim(game, target);
                    game.Run("key Space", "frames 10");
                }
                string result = game.Run("frames 60", "screen");
                Assert.Contains("\"MISSION COMPLETED\"", result);
                Assert.Contains("\"5,000 silver\"", result);
                Assert.Contains("\"+10,000\"", result);
                int money = (int)game.Get("Profile", "Pilot.Money");
                Assert.True(money > 55000);
                Assert.Equal(10000, game.Get("Profile", "Pilot.Experience"));
                Assert.Contains("\"" + (money - 50000).ToString("N0", System.Globalization.CultureInfo.InvariantCulture) + " silver\"", result);
            }
            using (var restarted = new GameRun(prefs, server.Url))
            {
                Play.WaitFor(restarted, "\"Ace\"");
                Assert.True((int)restarted.Get("Profile", "Pilot.Money") > 55000);
                Assert.Equal(10000, restarted.Get("Profile", "Pilot.Experience"));
                Assert.True((bool)restarted.Call("MissionHelper", "IsMissionCompleted", "Shooting", Play.Enum(restarted, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy")));
            }
        }

        [Fact]
        public void ALostRoundSaysSoAndPaysNothing()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                Play.Kill(game);
                string result = game.Run("frames 10", "screen");
                Assert.Contains("\"MISSION FAILED\"", result);
                Assert.Equal(50000, game.Get("Profile", "Pilot.Money"));
                Assert.Equal(0, game.Get("Profile", "Pilot.Experience"));
            }
        }
    }

    // Shared steps of the play and mission tests.
    internal static class Play
    {
        // A guest pilot with an MD500, at the menu's mission list.
        public static GameRun AtMissionList(string prefs, string serverUrl)
        {
            var game = new GameRun(prefs, serverUrl);
            WaitFor(game, "Play as a Guest");
            game.Run("click Play as a Guest");
            WaitFor(game, "You logged in as a Guest");
            game.Run("click 640 350");
            WaitFor(game, "CREATE NEW PILOT");
            Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", "Ace"));
            game.Call("ProfileHelicopterHelper", "BuyHelicopter", Enum(game, "Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType", "Md500"), false);
            game.Call("Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon+Click", "OnNextDialogClick", Enum(game, "GameDialog", "ChooseMission"), 0f);
            WaitFor(game, "<select mission>");
            return game;
        }

        // Clicks the mission's icon, the difficulty (its button's centre, if given), Play, and taps the loading screen.
        public static string Start(GameRun game, string mission, string complexityClick = null)
        {
            string shown = game.Run("click " + mission, "frames 3");
            if (complexityClick != null)
            {
                shown += game.Run(complexityClick, "frames 3");
            }
            shown += game.Run("click PLAY", "frames 5", "click 480 250", "frames 5");
            Assert.NotNull(game.Get("MissionManager", "Instance.MissionDescription"));
            return shown;
        }

        public static object[] MissionObjects(GameRun game)
        {
            var objects = (System.Collections.IDictionary)Member(game.Get("MissionManager", "Instance"), "GetMissionObjects");
            return objects.Values.Cast<object>().ToArray();
        }

        public static float[] Position(object component)
        {
            var position = Member(Member(component, "transform"), "position");
            return new[] { (float)Member(position, "x"), (float)Member(position, "y"), (float)Member(position, "z") };
        }

        // A hit the plain engine has no one to fire: enough damage from nobody to bring the player's helicopter down.
        public static void Kill(GameRun game)
        {
            Member(Helicopter(game), "Hit", 0, 100000, 0, Enum(game, "Irrelevant.Assets.Scripts.World.Projectile.ProjectileType", "Bullet"));
            game.Run("frames 2");
        }

        public static object Helicopter(GameRun game)
        {
            return game.Call("PlayerFactory", "GetMineHelicopter");
        }

        // A member (property or field) of an object of the game, or a method called on it.
        public static object Member(object target, string name, params object[] args)
        {
            var type = target.GetType();
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select(a => a.GetType())));
            if (method != null)
            {
                return method.Invoke(target, args);
            }
            var property = type.GetProperty(name, flags);
            if (args.Length == 1)
            {
                property.SetValue(target, args[0]);
                return null;
            }
            return property != null ? property.GetValue(target) : type.GetField(name, flags).GetValue(target);
        }

        // Puts the player's helicopter 150 units before the target, at its height, facing it, and lets the camera
        // and the crosshair follow.
        public static void Aim(GameRun game, object target)
        {
            var transform = Member(Helicopter(game), "Transform");
            var position = Member(Member(target, "transform"), "position");
            float x = (float)Member(position, "x"), y = (float)Member(position, "y"), z = (float)Member(position, "z");
            Member(transform, "position", Vector(game, x, y, z + 150f));
            Member(transform, "LookAt", position);
            game.Run("frames 2");
        }

        public static object Vector(GameRun game, float x, float y, float z)
        {
            return Activator.CreateInstance(game.Type("UnityEngine.Vector3"), x, y, z);
        }

        public static void Hold(GameRun game, string key, bool down)
        {
            game.Call("UnityEngine.Internal.PlayerInput", "Hold", Enum(game, "UnityEngine.KeyCode", key), down);
        }

        public static object Enum(GameRun game, string type, string name)
        {
            return System.Enum.Parse(game.Type(type), name);
        }

        // Runs frames until the screen shows the text (web requests answer in real time).
        public static string WaitFor(GameRun game, string text)
        {
            for (int i = 0; i < 300; i++)
            {
                var screen = game.Run("frames 1", "screen");
                if (screen.Contains(text))
                {
                    return screen;
                }
                Thread.Sleep(10);
            }
            throw new Xunit.Sdk.XunitException("the screen never showed " + text + ":\n" + game.Run("screen"));
        }
    }
}
