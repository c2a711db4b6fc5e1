/*
 * Start prepares a guest pilot in the test's prefs file and marks the earlier missions as won so
 * that the chosen one is offered. It then plays that mission and returns once the mission manager
 * holds its description. Tests step the game with frame commands: WaitForTask polls a named task's
 * status, ShootDown hits every unit of the named tasks, and Result clicks through panels until a
 * title starting with MISSION appears. Tasks, triggers and units are reached through Member and
 * Set, which read or write public properties and fields by name, or call a method when given
 * arguments. Every wait is bounded and throws or fails when its count runs out.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // The six scripted missions of the mission list, played from the Player: each loads its script (MMissionManager),
    // shows its first task's radio talk, goes on from task to task as their rules are met and ends on the result
    // screen. The plain engine has no one to fly or shoot: the test brings a task's units down with the hit that a
    // projectile would deal them, and lets game time pass for the timed rules. Each test has its own game server.
    public class ScriptedMissionTests : IDisposable
    {
        /// <summary>
        /// Built per test instance, so every test has its own server and its own prefs file, which
        /// Dispose deletes.
        /// </summary>
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void AttackHongKongParachutesIsWonWhenTheHelicoptersAndThePortDefencesAreDown()
        {
            using (var game = Start("AttackHongKongParachutes"))
            {
                Assert.Contains("scene: HongKong", game.Output);
                // The first task's radio talk is already on screen when Start returns, with the
                // Start task ON.
                Assert.Contains("\"Overlord: Echo-3 are entering the airspace (Honkong)", game.Run("screen"));
                Assert.Equal("ON", Status(game, "Start"));
                // WaitForTask returns the screen from the step in which the task turned ON, so the
                // talk checked is the one shown as that task began.
                Assert.Contains("\"Overlord: Attention! Enemy helicopters", WaitForTask(game, "Helicopters", "ON"));
                ShootDown(game, "Helicopters");
                // Report and Port turn ON on their own once the helicopters are down; only Port
                // then needs shooting.
                Assert.Contains("\"Echo-3: Overlord, enemy helicopters destroyed", WaitForTask(game, "Report", "ON"));
                Assert.Contains("\"Overlord: Parcel sent, meet\"", WaitForTask(game, "Port", "ON"));
                ShootDown(game, "Port");
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                // The parcel has come down and landed the vanguard for the Landing task.
                Assert.NotEmpty((IEnumerable)Member(Task(game, "Landing"), "_actors"));
                // The win is recorded under the description's key, Capture, which differs from the
                // name Start looks up; IsCompleted checks the Easy degree.
                Assert.True(IsCompleted(game, "Capture"));
            }
        }

        [Fact]
        public void DefendHongKongBaseIsWonWhenTheHelicoptersTheBoatsAndTheLastForcesAreDown()
        {
            using (var game = Start("DefendHongKongBase"))
            {
                Assert.Contains("scene: HongKong", game.Output);
                // Three frames let the HUD create its health labels; 4000/4000 is the base at
                // Easy, against 6000 in TheBasesHealthGrowsWithTheDifficulty.
                game.Run("frames 3");
                Assert.Contains("4000/4000", HealthLabels(game));
                Assert.Contains("\"Overlord: Raptor-1, enemy helicopters are approaching", WaitForTask(game, "Helicopters", "ON"));
                ShootDown(game, "Helicopters");
                Assert.Contains("\"Overlord: Raptor-1, enemy armed boats", WaitForTask(game, "Boats", "ON"));
                ShootDown(game, "Boats");
                Assert.Contains("\"Overlord: Raptor-1, destroy the remaining enemy forces\"", WaitForTask(game, "Remaining", "ON"));
                ShootDown(game, "Remaining");
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                // Base is still ON at the win: it was never lost, and the win does not mark it
                // COMPLETE.
                Assert.Equal("ON", Status(game, "Base"));
                Assert.True(IsCompleted(game, "DefendHongKongBase"));
            }
        }

        [Fact]
        public void CaptureIndustrySubmarineIsWonWhenTheCarrierReachesThePort()
        {
            using (var game = Start("CaptureIndustrySubmarine"))
            {
                Assert.Contains("scene: GreatIndustry", game.Output);
                Assert.Contains("\"Overlord: Raptor-1, escort ship is destroyed", WaitForTask(game, "Helicopters", "ON"));
                ShootDown(game, "Helicopters");
                // Echo and Port turn ON through game time alone; only the helicopters and the
                // boats are shot down.
                Assert.Contains("\"Overlord: Raptor-1, Echo-3 is coming, ETA 30 seconds\"", WaitForTask(game, "Echo", "ON"));
                Assert.Contains("\"Overlord: Raptor-1, enemy boats are approaching", WaitForTask(game, "Boats", "ON"));
                ShootDown(game, "Boats");
                Assert.Contains("\"Delta-3: Raptor-1, entering the port", WaitForTask(game, "Port", "ON"));
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                Assert.True(IsCompleted(game, "CaptureIndustrySubmarine"));
            }
        }

        [Fact]
        public void HooverIsWonWhenTheColumnGetsThroughTheTunnelAndTheAmbush()
        {
            using (var game = Start("hoover"))
            {
                Assert.Contains("scene: Hoover", game.Output);
                string first = game.Run("screen");
                Assert.Contains("\"Overlord: Order to ensure safe advance of the foot-borne column", first);
                // Four objects in the level start with 500 health each.
                Assert.Equal(4, HealthLabels(game).Count(text => text == "500/500"));
                // Tunnel, Ambush and Arrival follow one another as time passes; only the ambush
                // needs shooting.
                Assert.Contains("\"Colt-2: Raptor-1, coming out of the tunnel.\"", WaitForTask(game, "Tunnel", "ON"));
                Assert.Contains("\"Colt-2: Raptor-1, I see the enemy, start working.\"", WaitForTask(game, "Ambush", "ON"));
                ShootDown(game, "Ambush");
                Assert.Contains("\"Colt-2: we are in place, thanks for support, over.\"", WaitForTask(game, "Arrival", "ON"));
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                Assert.True(IsCompleted(game, "hoover"));
            }
        }

        [Fact]
        public void GreatIndustryMission4IsWonWhenTheShipHasUnloadedAndTheAttackersAreDown()
        {
            using (var game = Start("greatIndustry_mission4"))
            {
                Assert.Contains("scene: GreatIndustry", game.Output);
                Assert.Contains("\"Overlord: Order to repel the enemy attack and to inflict maximum losses. Execute the order!\"", game.Run("screen"));
                // Unloading is awaited until it is COMPLETE rather than ON, and that step's screen
                // carries the unloading report.
                Assert.Contains("\"Colt-2: Overlord, unloading is complete.\"", WaitForTask(game, "Unloading", "COMPLETE"));
                Assert.Contains("\"Overlord: Raptor-1, afford protection to Colt 2\"", WaitForTask(game, "Attack", "ON"));
                ShootDown(game, "Attack");
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                Assert.True(IsCompleted(game, "greatIndustry_mission4"));
            }
        }

        [Fact]
        public void HongKongIsWonWhenTheAttackIsRepelledAndTheEnemyBaseIsDown()
        {
            using (var game = Start("HongKong"))
            {
                Assert.Contains("scene: HongKong", game.Output);
                Assert.Contains("\"Overlord: We are taking losses! Ask for reinforcements!\"", WaitForTask(game, "Attack", "ON"));
                ShootDown(game, "Attack");
                Assert.Contains("\"Raptor-1: We received information about the location of the enemy forces.", WaitForTask(game, "EnemyBase", "ON"));
                ShootDown(game, "EnemyBase");
                Assert.Contains("\"MISSION COMPLETED\"", Result(game));
                // Escort is still ON at the win, and the win is stored under the key
                // OctoberHonkHong.
                Assert.Equal("ON", Status(game, "Escort"));
                Assert.True(IsCompleted(game, "OctoberHonkHong"));
            }
        }

        [Fact]
        public void LosingTheDefendedBaseFailsTheMissionWithoutPayOrProgress()
        {
            using (var game = Start("DefendHongKongBase"))
            {
                // Money is read before play, since a failed mission must leave it exactly as it
                // was.
                object money = game.Get("Profile", "Pilot.Money");
                WaitForTask(game, "Helicopters", "ON");
                // The Base task's own units are shot down while the first task has only just
                // begun.
                ShootDown(game, "Base");
                string result = Result(game);
                Assert.Contains("\"MISSION FAILED\"", result);
                Assert.Equal("FAIL", Status(game, "Base"));
                Assert.Equal(money, game.Get("Profile", "Pilot.Money"));
                Assert.False(IsCompleted(game, "DefendHongKongBase"));
            }
        }

        // The mission list offers the degree after the highest one won; the script's units are stronger by it (4000 on Easy).
        [Fact]
        public void TheBasesHealthGrowsWithTheDifficulty()
        {
            // With Easy already won the list offers the next degree, at which the base has 6000
            // health.
            using (var game = Start("DefendHongKongBase", "Easy"))
            {
                Assert.Contains("6000/6000", HealthLabels(game));
            }
        }

        [Fact]
        public void AFailedImportantTaskLosesTheMissionThoughAnotherIsWonAtTheSameTime()
        {
            using (var game = Start("HongKong"))
            {
                WaitForTask(game, "Attack", "ON");
                ShootDown(game, "Attack");
                WaitForTask(game, "Escort", "ON");
                // Both tasks' units fall in one call and the same three frames, so one step sees
                // Escort fail and EnemyBase complete; the failure decides the result.
                ShootDown(game, "Escort", "EnemyBase");
                Assert.Contains("\"MISSION FAILED\"", Result(game));
                Assert.Equal("FAIL", Status(game, "Escort"));
                Assert.Equal("COMPLETE", Status(game, "EnemyBase"));
            }
        }

        [Fact]
        public void ThePlayersHelicopterComesBackAboveWhereItFellTwiceAndTheThirdLossFailsTheMission()
        {
            using (var game = Start("hoover"))
            {
                // The HUD text at that spot shows 3 lives at the start.
                Assert.Contains("GuiText (80,64 7x17) \"3\"", game.Run("screen"));
                object helicopter = game.Call("PlayerFactory", "GetMineHelicopter");
                // Two losses, each counted down on the HUD: the helicopter comes back active 150
                // units above its height when hit, checked to one decimal place.
                for (int life = 2; life >= 1; life--)
                {
                    float fell = Height(helicopter);
                    string shown = Kill(game, helicopter);
                    Assert.Contains("GuiText (80,64 7x17) \"" + life + "\"", shown);
                    WaitUntil(game, () => (bool)Member(helicopter, "IsActive"));
                    Assert.Equal(fell + 150f, Height(helicopter), 1);
                }
                // The third loss, with one life shown, ends the mission as failed.
                Kill(game, helicopter);
                Assert.Contains("\"MISSION FAILED\"", Result(game));
            }
        }

        // A script's trigger is made in the level as MMissionManager makes each of its script's triggers; it fires when a
        // unit that it names enters its zone, and lets the task that waits for it go on.
        [Fact]
        public void AUnitThatEntersAScriptedTriggersZoneFiresIt()
        {
            using (var game = Start("HongKong"))
            {
                WaitForTask(game, "Attack", "ON");
                // The first unit of the Attack task is renamed Scout1, the name that the new
                // trigger waits for.
                var actor = ((IEnumerable)Member(Task(game, "Attack"), "_actors")).Cast<object>().First();
                Set(actor, "_uname", "Scout1");
                var waiting = Task(game, "Reinforcement");
                // Reinforcement is disabled so that only the trigger can enable it again.
                Set(waiting, "_enabled", false);
                var trigger = Activator.CreateInstance(game.Type("Assets.Scripts.MManager.MTrigger"));
                var data = Activator.CreateInstance(game.Type("Assets.Scripts.MManager.MTriggerData"));
                Set(data, "_actors_names", new[] { "Scout1" });
                Set(trigger, "_data", data);
                // The zone is a radius of 60 around (0, 300, 0); the unit is later placed at (20,
                // 300, 0), 20 away and so inside it.
                Set(trigger, "_radius", 60f);
                Set(trigger, "_position", Play.Vector(game, 0f, 300f, 0f));
                // The task list takes the type of the trigger's own _tasks when that is set,
                // otherwise a List of the task's type.
                var tasks = (IList)Activator.CreateInstance(Member(trigger, "_tasks")?.GetType() ?? typeof(System.Collections.Generic.List<>).MakeGenericType(waiting.GetType()));
                tasks.Add(waiting);
                Set(trigger, "_tasks", tasks);
                ((IList)game.Get("Assets.Scripts.MManager.MMissionManager", "_mission.TRIGGERS")).Add(trigger);
                Member(game.Get("Assets.Scripts.MManager.MMissionManager", "_creator"), "CreateTriggerObject", trigger);
                game.Run("frames 3");
                // After three frames the new trigger is armed, ON, while no named unit is inside
                // it.
                Assert.Equal("ON", Member(trigger, "_status").ToString());
                var unit = Member(Member(actor, "_gameobject"), "transform");
                // Moving the unit's transform into the zone is enough for the next frames to fire
                // it.
                unit.GetType().GetProperty("position").SetValue(unit, Play.Vector(game, 20f, 300f, 0f));
                game.Run("frames 3");
                Assert.Equal("TRIGGERED", Member(trigger, "_status").ToString());
                Assert.True((bool)Member(waiting, "_enabled"));
            }
        }

        // A new guest pilot with an MD500 opens the mission list on the mission, won before at wonAt if given, plays it
        // and taps the loading screen.
        private GameRun Start(string mission, string wonAt = null)
        {
            var game = new GameRun(prefs, server.Url);
            // Both texts must be on one screen; Return is pressed, and the pilot Ace is then
            // created through PilotHelper rather than typed.
            WaitFor(game, "CREATE NEW PILOT", "You logged in as a Guest");
            game.Run("key Return");
            Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", "Ace"));
            game.Call("ProfileHelicopterHelper", "BuyHelicopter", Enum(game, "Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType", "Md500"), false);
            // The missions before it in the list won at Easy, as the list asks before it opens one.
            object chosen = null;
            // Walks AllMissions in order and stops at the first whose type name is
            // MissionDescription plus the given name; that name must be in the list, or chosen
            // stays null.
            foreach (var description in (IList)game.Get("GuiMenuChooseMission", "AllMissions"))
            {
                if (description.GetType().Name == "MissionDescription" + mission)
                {
                    chosen = description;
                    break;
                }
                game.Call("MissionHelper", "SetMissionCompleted", Member(description, "Key"), Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy"));
            }
            if (wonAt != null)
            {
                // wonAt marks the chosen mission itself as won at that degree, so the list offers
                // the degree after it.
                game.Call("MissionHelper", "SetMissionCompleted", Member(chosen, "Key"), Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", wonAt));
            }
            // Opens the mission list through the menu's click handler, as its button would.
            game.Call("Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon+Click", "OnNextDialogClick", Enum(game, "GameDialog", "ChooseMission"), 0f);
            // With three missions won, a guest is asked once to sign up: No.
            WaitFor(game, "<select mission>", "Sign up");
            // After the sign-up offer is declined, the mission is picked by its short name in
            // capitals and played.
            game.Run("click 472 353", "click " + ((string)Member(chosen, "ShortName")).ToUpper(), "click PLAY");
            WaitFor(game, "CLICK TO CONTINUE");
            // One click on the loading screen must clear it within three frames.
            Assert.DoesNotContain("CLICK TO CONTINUE", game.Run("click 480 250", "frames 3", "screen"));
            // Confirms that the running mission is the one chosen.
            Assert.Equal("MissionDescription" + mission, game.Get("MissionManager", "Instance.MissionDescription").GetType().Name);
            return game;
        }

        private static object Task(GameRun game, string name)
        {
            // A missing task throws with its name instead of a null reference later on.
            return game.Call("Assets.Scripts.MManager.MMissionManager", "GetTask", name) ?? throw new ArgumentException("no task " + name);
        }

        private static string Status(GameRun game, string task)
        {
            // The status enum as text, such as ON, COMPLETE, FAIL or TRIGGERED.
            return Member(Task(game, task), "_status").ToString();
        }

        // Runs the game until the task has the status; returns the screen then.
        private static string WaitForTask(GameRun game, string task, string status)
        {
            // Up to 200 rounds of ten frames, 2000 frames in all; each round takes the screen just
            // before reading the status.
            for (int i = 0; i < 200; i++)
            {
                string screen = game.Run("frames 10", "screen");
                if (Status(game, task) == status)
                {
                    return screen;
                }
            }
            throw new Exception(task + " never " + status);
        }

        // Every unit of the tasks that is in play takes a hit from nobody that it cannot survive.
        private static void ShootDown(GameRun game, params string[] tasks)
        {
            // Each unit takes a 100000-point bullet hit: helicopters through their four-argument
            // Hit, other mission objects through the two-int Hit overload.
            var bullet = Enum(game, "Irrelevant.Assets.Scripts.World.Projectile.ProjectileType", "Bullet");
            // Each task's actors are copied to a list before any hit lands.
            foreach (var actor in tasks.SelectMany(task => ((IEnumerable)Member(Task(game, task), "_actors")).Cast<object>().ToList()))
            {
                var unit = Member(actor, "_gameobject");
                var helicopter = Component(game, unit, "Helicopter");
                if (helicopter != null)
                {
                    helicopter.GetType().GetMethod("Hit").Invoke(helicopter, new object[] { 0, 100000, 0, bullet });
                }
                else
                {
                    var target = Component(game, unit, "MissionObject");
                    target.GetType().GetMethod("Hit", new[] { typeof(int), typeof(int) }).Invoke(target, new object[] { 0, 100000 });
                }
            }
            // Three frames let the losses reach the tasks' rules.
            game.Run("frames 3");
        }

        // The player's helicopter takes a hit from nobody that it cannot survive; returns the screen after it fell.
        private static string Kill(GameRun game, object helicopter)
        {
            var bullet = Enum(game, "Irrelevant.Assets.Scripts.World.Projectile.ProjectileType", "Bullet");
            // The same 100000-point hit as in ShootDown; the screen is taken after three frames.
            helicopter.GetType().GetMethod("Hit").Invoke(helicopter, new object[] { 0, 100000, 0, bullet });
            return game.Run("frames 3", "screen");
        }

        private static float Height(object component)
        {
            // Reads y from the component's transform.position by reflection.
            return (float)Member(Member(Member(component, "transform"), "position"), "y");
        }

        private static void WaitUntil(GameRun game, Func<bool> condition)
        {
            // Checks before each of up to 200 rounds of five frames and asserts at the end, so a
            // condition that is never met fails the test.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                game.Run("frames 5");
            }
            Assert.True(condition());
        }

        // The result screen, past the new rank and reward panels that come first.
        private static string Result(GameRun game)
        {
            for (int i = 0; i < 100; i++)
            {
                string screen = game.Run("frames 10", "screen");
                // A screen offering NEXT is clicked through before any MISSION title counts; up to
                // 100 rounds of ten frames.
                if (screen.Contains("\"NEXT\""))
                {
                    game.Run("click NEXT");
                }
                else if (screen.Contains("\"MISSION "))
                {
                    return screen;
                }
            }
            // The failure carries the game's whole output.
            throw new Exception("no result screen\n" + game.Output);
        }

        private static bool IsCompleted(GameRun game, string key)
        {
            // Only the Easy degree is checked, the degree at which these missions are played
            // unless Start is given wonAt.
            return (bool)game.Call("MissionHelper", "IsMissionCompleted", key, Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", "Easy"));
        }

        private static object Component(GameRun game, object gameObject, string type)
        {
            // Equals(null) is checked as well as the reference, so an object that the engine
            // reports as equal to null counts as missing.
            if (gameObject == null || gameObject.Equals(null))
            {
                return null;
            }
            // Calls GetComponent(Type) with the type as the game resolves it, and again treats a
            // null-equal result as none.
            var component = gameObject.GetType().GetMethod("GetComponent", new[] { typeof(Type) }).Invoke(gameObject, new object[] { game.Type(type) });
            return component == null || component.Equals(null) ? null : component;
        }

        // The health texts that the HUD keeps over the mission's objects (a label out of the camera's view is not on screen).
        private static string[] HealthLabels(GameRun game)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var hud = game.Get("GuiManager", "Instance");
            // The private missionObjectHealth field of the GuiManager instance holds the labels in
            // its own private dictionary.
            var health = hud.GetType().GetField("missionObjectHealth", flags).GetValue(hud);
            var labels = (IDictionary)health.GetType().GetField("labels", flags).GetValue(health);
            // Returns the Text of every label, in the dictionary's order.
            return labels.Values.Cast<object>().Select(label => (string)Member(label, "Text")).ToArray();
        }

        private static object Member(object target, string name, params object[] args)
        {
            var type = target.GetType();
            if (args.Length > 0)
            {
                // With arguments, the public method of that name is invoked and its result
                // returned.
                return type.GetMethod(name).Invoke(target, args);
            }
            var property = type.GetProperty(name);
            // Otherwise a public property is preferred, then a public field; a name that is
            // neither throws.
            return property != null ? property.GetValue(target) : type.GetField(name).GetValue(target);
        }

        private static void Set(object target, string field, object value)
        {
            // Writes a public instance field only.
            target.GetType().GetField(field).SetValue(target, value);
        }

        private static object Enum(GameRun game, string type, string value)
        {
            return System.Enum.Parse(game.Type(type), value);
        }

        private static void WaitFor(GameRun game, params string[] texts)
        {
            for (int i = 0; i < 100; i++)
            {
                string screen = game.Run("frames 3", "screen");
                // Every text must appear on the same screen.
                if (texts.All(screen.Contains))
                {
                    return;
                }
            }
            throw new Exception("never shown: " + string.Join(", ", texts) + "\n" + game.Output);
        }
    }
}
