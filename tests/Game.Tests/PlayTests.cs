using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // Playing a mission from the Player: the mission list, the loading screen, the level with its HUD, flight, guns,
    // actives and the pause (the result screen is in MissionTests). Each test has its own game server. The pilot is a
    // guest (logged in by a click) whose pilot and MD500 come through the game's own PilotHelper and
    // ProfileHelicopterHelper; the mission list then opens through the menu's own GuiMenuCommon.Click.OnNextDialogClick,
    // and from there everything is clicks and keys.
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
                string loading = game.Run("click FIRING", "click 573 446", "frames 5", "screen");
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

        [Fact]
        public void AnActiveIsUsedFromItsKeyAndItsCounterFalls()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                var item = Play.Enum(game, "ArmoryItem", "ActiveIRCM");
                game.Call("ArmoryManager", "AddItems", item, 3);
                game.Call("ArmoryManager", "SelectItem", item, Play.Enum(game, "ArmoryItemType", "Active"));
                Assert.Contains("GuiText (741,596 7x17) \"3\"", Play.Start(game, "FIRING") + game.Run("screen"));
                var helicopter = Play.Helicopter(game);
                Assert.Contains("GuiText (741,596 7x17) \"2\"", game.Run("key X", "screen"));
                Assert.Equal(2, Play.Member(Play.Member(helicopter, "HelicopterInfo"), "Actives"));
                Assert.True((bool)game.Call("IRCMManager", "IsHelicopterLaunchedIRCM", Play.Member(helicopter, "UserId")));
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

        // The HUD's messages stack down from the top centre; once the ones above a message have gone, it moves up to the
        // top, and the next message takes the place below it.
        [Fact]
        public void HudMessagesCloseTheGapsLeftByMessagesThatGoFirst()
        {
            using (var game = Play.AtMissionList(prefs, server.Url))
            {
                Play.Start(game, "FIRING");
                var gui = game.Get("GuiManager", "Instance");
                Play.Member(gui, "AddMessage", "First", 2f);
                Play.Member(gui, "AddMessage", "Second", 1f);
                Play.Member(gui, "AddMessage", "Third", 4f);
                Assert.Contains("GuiText (463,22 35x17) \"First\"", game.Run("frames 1", "screen"));
                game.Run("frames 70");
                Play.Member(gui, "AddMessage", "Fourth", 4f);
                string screen = game.Run("frames 1", "screen");
                Assert.Contains("GuiText (463,22 35x17) \"Third\"", screen);
                Assert.Contains("GuiText (459,59 42x17) \"Fourth\"", screen);
            }
        }

        // A phone with no pad: the HUD makes its on-screen stick from the level's Joystick prefab.
        [Fact]
        public void OnAPhoneAMissionRunsWithNoExceptionAndItsStickOnScreen()
        {
            using (var game = Play.AtMissionList(prefs, server.Url, "Android"))
            {
                var logged = new List<string>();
                var log = game.Type("UnityEngine.Internal.Engine").GetEvent("LogMessage");
                var args = log.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                log.AddEventHandler(null, Expression.Lambda(log.EventHandlerType, Expression.Call(Expression.Constant(logged), "Add", null, args[0]), args).Compile());
                string hud = Play.Start(game, "FIRING") + game.Run("frames 30", "screen");
                Assert.Contains("[Textures/ggui movie button inner]", hud);
                Assert.DoesNotContain(logged, line => line.Contains("Exception"));
            }
        }
    }

    // Shared steps of the play and mission tests.
    internal static class Play
    {
        // A guest pilot with an MD500, at the menu's mission list (on the platform named, else a PC).
        public static GameRun AtMissionList(string prefs, string serverUrl, string platform = null)
        {
            var game = new GameRun(prefs, serverUrl, platform);
            if (platform == "Android")
            {
                WaitFor(game, "\"No\"");
                game.Run("click No"); // a phone signs in as a guest of itself, and first offers the HD edition
            }
            else
            {
                WaitFor(game, "Play as a Guest");
                game.Run("click Play as a Guest");
            }
            WaitFor(game, "You logged in as a Guest");
            game.Run("click 640 350");
            WaitFor(game, "CREATE NEW PILOT");
            Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", "Ace"));
            game.Call("ProfileHelicopterHelper", "BuyHelicopter", Enum(game, "Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType", "Md500"), false);
            return ToMissionList(game);
        }

        // Opens the mission list through the menu's own click handler; it selects the last mission open to the pilot.
        public static GameRun ToMissionList(GameRun game)
        {
            game.Call("Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon+Click", "OnNextDialogClick", Enum(game, "GameDialog", "ChooseMission"), 0f);
            WaitFor(game, "<select mission>");
            return game;
        }

        // Marks the missions as won at Easy, through the game's MissionHelper, as the result screen does.
        public static void Complete(GameRun game, params string[] keys)
        {
            foreach (var key in keys)
            {
                game.Call("MissionHelper", "SetMissionCompleted", key, Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy"));
            }
        }

        // Closes the notices that the menu shows of itself (an Ok, or No to the guest's sign-up prompt), so that they
        // take no click.
        public static void Dismiss(GameRun game)
        {
            for (int i = 0; i < 5 && (bool)game.Get("AlertHelper", "IsActive"); i++)
            {
                game.Run(game.Run("screen").Contains("\"No\"") ? "click 470 350" : "click 640 350", "frames 2");
            }
        }

        // Clicks the mission's icon, the difficulty (its button's centre, if given), Play, and taps the loading screen.
        public static string Start(GameRun game, string mission, string complexityClick = null)
        {
            Dismiss(game);
            string shown = mission == null ? "" : game.Run("click " + mission, "frames 3");
            if (complexityClick != null)
            {
                shown += game.Run(complexityClick, "frames 3");
            }
            shown += game.Run("click 573 446", "frames 5", "click 480 250", "frames 5");
            var manager = game.Get("MissionManager", "Instance");
            Assert.True(manager != null && Member(manager, "MissionDescription") != null, "no mission runs:\n" + shown + game.Run("screen"));
            return shown;
        }

        // Steps through the mission list with the arrow keys (the list's own keyboard) to the mission of that key.
        public static void Choose(GameRun game, string key)
        {
            var missions = ((System.Collections.IList)game.Get("GuiMenuChooseMission", "AllMissions")).Cast<object>().ToList();
            int wanted = missions.FindIndex(m => (string)Member(m, "Key") == key);
            for (int i = 0; i < 30; i++)
            {
                Dismiss(game);
                int selected = (int)game.Get("GuiMenuChooseMission", "selectedMissionIndex");
                if (selected == wanted)
                {
                    return;
                }
                game.Run(selected < wanted ? "key RightArrow" : "key LeftArrow", "frames 8");
            }
            Assert.Fail("the mission list never selected " + key);
        }

        // Shoots each of the targets with the gun until it is gone (a shot may miss a moving one).
        public static void Destroy(GameRun game, params object[] targets)
        {
            foreach (var target in targets)
            {
                for (int shot = 0; shot < 100 && Alive(game, target); shot++)
                {
                    Aim(game, target);
                    game.Run("key Space", "frames 5");
                }
            }
        }

        // Not yet destroyed, as the engine's own test of an object says.
        public static bool Alive(GameRun game, object target)
        {
            var type = game.Type("UnityEngine.Object");
            return (bool)type.GetMethod("op_Implicit", new[] { type }).Invoke(null, new[] { target });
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
            KillBy(game, Helicopter(game), 0);
        }

        // A hit from the shooter (a user id) that brings the helicopter down.
        public static void KillBy(GameRun game, object helicopter, object shooter)
        {
            Member(helicopter, "Hit", (int)shooter, 100000, 0, Enum(game, "Irrelevant.Assets.Scripts.World.Projectile.ProjectileType", "Bullet"));
            game.Run("frames 2");
        }

        // Puts the player's helicopter there (flying it there is the same to the game), for a few frames.
        public static void MoveTo(GameRun game, float[] position)
        {
            Member(Member(Helicopter(game), "Transform"), "position", Vector(game, position[0], position[1], position[2]));
            game.Run("frames 3");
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

        // Puts the player's helicopter 150 units (or the distance) before the target and 10 below it, level, so that the crosshair
        // (the camera's line, 10 above the helicopter) meets where the target will be when a shot fired in the next frame
        // reaches it (a moving bot is led by its last frame's move), and lets the camera follow.
        public static void Aim(GameRun game, object target, float distance = 150f)
        {
            var transform = Member(Helicopter(game), "Transform");
            var before = Position(target);
            game.Run("frames 1");
            var now = Position(target);
            var ahead = new float[3];
            for (int i = 0; i < 3; i++)
            {
                ahead[i] = now[i] + (now[i] - before[i]) * 9f;
            }
            var aimed = Vector(game, ahead[0], ahead[1] - 10f, ahead[2]);
            Member(transform, "position", Vector(game, ahead[0], ahead[1] - 10f, ahead[2] + distance));
            Member(transform, "LookAt", aimed);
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
