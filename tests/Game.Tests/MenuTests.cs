/*
 * Drives the game through a GameRun against a fresh game server and prefs file for each test,
 * checking the first start, the main menu's buttons and several dialogs by reading screen dumps
 * and game state. The helpers build on each other: Start opens a first run, CreateFirstPilot and
 * ToMainMenu click through the guest notice, pilot name, first purchase and bonus, and
 * StartWithPilot chains all three. WaitFor and WaitForDialog poll frame by frame so a test never
 * acts before a dialog is up. Tests that check a restart open a second GameRun on the same prefs
 * file and server URL, so the second run starts as a returning player.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // The menu from the Player's start: the first pilot, the main menu's buttons, settings, info, exit, restart.
    // Each test has its own game server, kept across its restarts as the real service would be.
    public class MenuTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so these initializers give every test
        /// its own server and prefs file.
        /// </summary>
        private readonly GameServer.Server server = GameServer.Server.Start();
        private readonly string prefs = GameRun.NewPrefsFile();

        /// <summary>
        /// xUnit calls this after each test; deleting the prefs file drops the saved profile along
        /// with the server.
        /// </summary>
        public void Dispose()
        {
            server.Dispose();
            File.Delete(prefs);
        }

        [Fact]
        public void TheFirstStartRegistersAGuestCreatesThePilotAndShowsTheMainMenu()
        {
            using (var game = Start())
            {
                Assert.Contains("dialog: Profile", game.Output);
                string created = CreateFirstPilot(game, "Alice");
                Assert.Contains("dialog: Shop", created);
                Assert.Equal("Alice", game.Get("Profile", "Pilot.Name"));
                ToMainMenu(game);
                Assert.Equal("MainMenu", Dialog(game));
                Assert.Contains("\"Alice\"", game.Run("screen"));
            }
            // The game is disposed by now, but the server still holds the accounts; a second
            // registration would make Single fail.
            Assert.True(Assert.Single(server.Accounts.Snapshot()).IsGuest);
        }

        [Fact]
        public void AnEmptyPilotNameIsRefusedAndTheProfileDialogStays()
        {
            using (var game = Start())
            {
                // The confirm step's output is joined with a fresh screen dump, so the message is
                // found whether it is printed during the step or left on screen.
                string shown = CreateFirstPilot(game, "") + game.Run("screen");
                Assert.Contains("Name cannot be empty.", shown);
                Assert.Equal("Profile", Dialog(game));
                // Reading NoPilots from game state proves no pilot was saved, not just that the
                // dialog is still open.
                Assert.True((bool)game.Get("Profile", "NoPilots"));
            }
        }

        [Fact]
        public void EachMainMenuButtonOpensItsDialogAndBackReturnsToTheMainMenu()
        {
            using (var game = StartWithPilot())
            {
                // The friends hub opens from the second rank on.
                SetPilot(game, "Experience", 40000);
                // One click sequence per button; the two drop-up buttons need a second click for
                // their item, which is why the fifth through eighth entries have two clicks. The
                // order must match the expected array at 72, e.g. the sixth entry must open
                // TopScores.
                var buttons = new[]
                {
                    new[] { "click 80 546" }, new[] { "click 240 546" }, new[] { "click 400 546" }, new[] { "click 560 546" },
                    new[] { "click 720 546", "click ProfileDropUp" }, new[] { "click 720 546", "click StatisticsDropUp" },
                    new[] { "click 880 546", "click SettingsDropUp" }, new[] { "click 880 546", "click InfoDropUp" },
                    new[] { "click SuperMarket" }
                };
                // Each button goes click, wait to leave MainMenu, record the dialog, Back, wait
                // for MainMenu, so every button starts from the same menu; ToArray runs all nine
                // in order before the assertion.
                var opened = buttons.Select(clicks =>
                {
                    game.Run(clicks);
                    string dialog = WaitForDialog(game, d => d != "MainMenu");
                    game.Run("click Back");
                    WaitForDialog(game, d => d == "MainMenu");
                    return dialog;
                }).ToArray();
                Assert.Equal(new[] { "Helicopter", "ChooseMission", "Multiplayer", "GameCenter", "Profile", "TopScores", "Settings", "Info", "Purchase" }, opened);
            }
        }

        [Fact]
        public void TheFriendsHubWaitsForTheSecondRank()
        {
            using (var game = StartWithPilot())
            {
                // This is the click that opens GameCenter in the test above; here the pilot keeps
                // its starting experience, so the menu stays.
                game.Run("click 560 546", "frames 5");
                Assert.Equal("MainMenu", Dialog(game));
                Assert.Contains("Friends network is available from rank over Recruit", game.Run("screen"));
            }
        }

        [Fact]
        public void ANewServerNeedsTheCaptainRankAndSaysSo()
        {
            using (var game = StartWithPilot())
            {
                // The ten frames let the Multiplayer dialog open before New Server is clicked; the
                // starting pilot is below the rank it asks for.
                game.Run("click 400 546", "frames 10", "click New Server", "frames 3");
                Assert.Equal("Multiplayer", Dialog(game));
                Assert.Contains("\"Required Captain rank\"", game.Run("screen"));
            }
        }

        [Fact]
        public void SettingsBackSavesTheLanguageAndVolumesAndTheRestartShowsTheLanguage()
        {
            using (var game = StartWithPilot())
            {
                game.Run("click 880 546", "click SettingsDropUp");
                WaitFor(game, "\"Language\"");
                // Placeholder sliders are one thumb wide: the right half is the last value, the left half the first.
                game.Run("click 290 184", "click 145 457", "click 498 457");
                Assert.Contains("\"Türkçe\"", game.Run("screen"));
                // Escape leaves Settings; what it saves is checked in the second run below, not
                // here.
                game.Run("key Escape");
                WaitForDialog(game, d => d == "MainMenu");
            }
            // Same prefs file and server URL, so this run starts as the returning player; 30
            // frames let it reach the menu.
            using (var game = new GameRun(prefs, server.Url))
            {
                game.Run("frames 30");
                Assert.Equal("MainMenu", Dialog(game));
                string screen = game.Run("screen");
                Assert.Contains("\"GÖREV\"", screen);
                Assert.DoesNotContain("\"MISSIONS\"", screen);
                // Zero is the sliders' first value, set by the clicks on their left halves at 106.
                Assert.Equal(0f, game.Get("Profile+ProfileData", "SoundVolume"));
                Assert.Equal(0f, game.Get("Profile+ProfileData", "MusicVolume"));
            }
        }

        [Fact]
        public void InfoShowsTheAboutCreditsAndHelpTexts()
        {
            using (var game = StartWithPilot())
            {
                game.Run("click 880 546", "click InfoDropUp");
                WaitFor(game, "Helicopter controls");
                // Each tab click and its screen dump share one Run call, so the text read is the
                // one that tab shows.
                Assert.Contains("C.H.A.O.S terror", game.Run("click About", "screen"));
                Assert.Contains("Project Manager", game.Run("click Credits", "screen"));
                Assert.Contains("Helicopter controls", game.Run("click Help", "screen"));
                Assert.Equal("Info", Dialog(game));
            }
        }

        [Fact]
        public void ExitAsksForConfirmationFromTheQuitButtonAndFromBack()
        {
            using (var game = StartWithPilot())
            {
                Assert.Contains("Do you want to exit?", game.Run("click Quit", "screen"));
                // The quit message is looked for in the output of No and three frames after it.
                string refused = game.Run("click No", "frames 3");
                Assert.DoesNotContain("the game quits", refused);
                Assert.DoesNotContain("Do you want to exit?", game.Run("screen"));
                // Escape on the main menu brings up the same confirmation as the Quit button.
                Assert.Contains("Do you want to exit?", game.Run("key Escape", "screen"));
                Assert.Contains("the game quits", game.Run("click Yes"));
            }
        }

        [Fact]
        public void ASecondStartGoesStraightToTheMainMenuWithTheSamePilot()
        {
            // The first run is disposed at once; only the prefs file and the server's account
            // carry over.
            StartWithPilot().Dispose();
            using (var game = new GameRun(prefs, server.Url))
            {
                game.Run("frames 30");
                Assert.DoesNotContain("dialog: Profile", game.Output);
                Assert.Equal("MainMenu", Dialog(game));
                Assert.Contains("\"Alice\"", game.Run("screen"));
                // One account: the second start reuses the guest registered by the first.
                Assert.Single(server.Accounts.Snapshot());
            }
        }

        private GameRun Start()
        {
            return new GameRun(prefs, server.Url);
        }

        // A first start taken to the main menu with the pilot Alice, her helicopter bought and the day's bonus taken.
        private GameRun StartWithPilot()
        {
            var game = Start();
            CreateFirstPilot(game, "Alice");
            ToMainMenu(game);
            Assert.Equal("MainMenu", Dialog(game));
            return game;
        }

        // Waits for the guest's sign-in, closes its notice, types the name over the offered one and confirms.
        private static string CreateFirstPilot(GameRun game, string name)
        {
            // Both texts must be on the same screen before the name is typed.
            WaitFor(game, "CREATE NEW PILOT", "You logged in as a Guest");
            game.Run("key Return");
            // One Backspace per letter of "Pilot" (five) clears the offered name; for an empty
            // name only these and Return are sent, leaving the field blank.
            var commands = Enumerable.Repeat("key Backspace", "Pilot".Length).ToList();
            if (name.Length > 0)
            {
                commands.Add("type " + name);
            }
            commands.Add("key Return");
            // Returns the typing's output plus five frames after, so callers can look for the next
            // dialog or an error message in it.
            return game.Run(commands.ToArray()) + game.Run("frames 5");
        }

        // The new pilot's first helicopter, then Back from the hangar and the daily bonus.
        private static void ToMainMenu(GameRun game)
        {
            game.Run("click BUY", "click Yes");
            WaitFor(game, "\"Hangar\"");
            game.Run("key Escape");
            WaitFor(game, "TAKE BONUS");
            // Return and the three frames close what the bonus brings up, leaving the main menu.
            game.Run("click TAKE BONUS", "key Return", "frames 3");
        }

        private static void WaitFor(GameRun game, params string[] texts)
        {
            // At most 100 rounds of three frames, 300 frames in all, before failing with the
            // game's whole output.
            for (int i = 0; i < 100; i++)
            {
                string screen = game.Run("frames 3", "screen");
                // Every text must appear; with no texts, All is true and the wait returns at once.
                if (texts.All(screen.Contains))
                {
                    return;
                }
            }
            throw new Exception("never shown: " + string.Join(", ", texts) + "\n" + game.Output);
        }

        private static string WaitForDialog(GameRun game, Func<string, bool> wanted)
        {
            // The condition is checked before each frame, so no frame runs if the dialog is
            // already the wanted one.
            for (int i = 0; i < 100 && !wanted(Dialog(game)); i++)
            {
                game.Run("frames 1");
            }
            // The failure message is the current dialog, showing where the game got stuck.
            Assert.True(wanted(Dialog(game)), Dialog(game));
            // Three more frames let the dialog finish opening; the name returned is read after
            // them.
            game.Run("frames 3");
            return Dialog(game);
        }

        private static string Dialog(GameRun game)
        {
            return game.Get("DialogsHelper", "CurrentDialog").ToString();
        }

        private static void SetPilot(GameRun game, string property, object value)
        {
            object pilot = game.Get("Profile", "Pilot");
            // Sets the pilot's property by reflection; the value must match the property's type.
            pilot.GetType().GetProperty(property).SetValue(pilot, value);
        }
    }
}
