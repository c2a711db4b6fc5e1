using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // The game center (main menu > FRIENDS), two players on one game server stand-in, one GameRun at a
    // time. Each player logs in as a guest by clicks; its pilot, helicopter and experience (above
    // Recruit, which FRIENDS asks for) are set up through the game's PilotHelper,
    // ProfileHelicopterHelper and Pilot; the game is restarted and all else is clicked as a user would.
    public class GameCenterTests
    {
        private const int Corporal = 35000;
        private const string Manager = "Plugins.GameCenter.LorroBexCenterManager";

        [Fact]
        public void CreatesTheUserWithANameAndRefusesATakenName()
        {
            using (var server = GameServer.Server.Start())
            {
                using (var alpha = GameCenter(server, "Alpha"))
                {
                    CreateUser(alpha, "Ace");
                }
                using (var bravo = GameCenter(server, "Bravo"))
                {
                    Assert.Contains("User with the name ace already exists", CreateUser(bravo, "ace", "Notification"));
                    ClickLast(bravo, "\"Ok\"");
                    Assert.Contains("\"Bob\"", CreateUser(bravo, "Bob"));
                }
            }
        }

        [Fact]
        public void SearchesAddsAcceptsListsAndRemovesAFriend()
        {
            using (var server = GameServer.Server.Start())
            {
                var prefs = MakeFriends(server);
                using (var bravo = new GameRun(prefs.Bravo, server.Url))
                {
                    Assert.Contains("\"Ace\"", OpenGameCenter(bravo, "Chat"));
                    Assert.Equal(1, bravo.Get(Manager, "Frends.Count"));
                }
                using (var alpha = new GameRun(prefs.Alpha, server.Url))
                {
                    var screen = OpenGameCenter(alpha, "Chat");
                    Assert.Contains("\"Bob\"", screen);
                    Assert.Equal(1, alpha.Get(Manager, "Frends.Count"));

                    // The Friends tab, Edit, the friend's row, Yes.
                    alpha.Run("click 842 379", "click Edit", "click 180 130");
                    ClickLast(alpha, "\"Yes\"");
                    WaitUntil(alpha, () => (int)alpha.Get(Manager, "Frends.Count") == 0);
                    Assert.DoesNotContain("\"Bob\"", alpha.Run("frames 2", "screen"));
                }
            }
        }

        [Fact]
        public void SendsAMessageThatTheFriendReadsInTheInboxAndTheChat()
        {
            using (var server = GameServer.Server.Start())
            {
                var prefs = MakeFriends(server);
                using (var alpha = new GameRun(prefs.Alpha, server.Url))
                {
                    OpenGameCenter(alpha, "Chat");
                    alpha.Run("click 117 125");
                    ClickLast(alpha, "\"Message\"");
                    alpha.Run("click 147 234", "type Hello Bob", "click 690 480");
                    Assert.Contains("Ace: Hello Bob", WaitFor(alpha, "Ace: Hello Bob"));
                }
                using (var bravo = new GameRun(prefs.Bravo, server.Url))
                {
                    Assert.Contains("Last incoming messages", OpenGameCenter(bravo, "Hello Bob"));
                    bravo.Run("click 117 125");
                    Assert.Contains("Ace: Hello Bob", WaitFor(bravo, "Chat history with Ace"));
                }
            }
        }

        [Fact]
        public void InvitesAFriendToAMatch()
        {
            using (var server = GameServer.Server.Start())
            {
                var prefs = MakeFriends(server);
                using (var alpha = new GameRun(prefs.Alpha, server.Url))
                {
                    OpenGameCenter(alpha, "Chat");
                    // The Games tab, the friend's row (a map is chosen already), Start server.
                    var screen = alpha.Run("click Games", "click 117 125", "screen");
                    Assert.Contains("Invite to a game (1)", screen);
                    Assert.Contains("\"Great Industry\"", screen);
                    Assert.Contains("scene: GreatIndustry", alpha.Run("click Start server", "frames 5"));
                }
                using (var bravo = new GameRun(prefs.Bravo, server.Url))
                {
                    OpenGameCenter(bravo, "Games");
                    bravo.Run("click Games");
                    var screen = WaitFor(bravo, "\"Confirm\"");
                    Assert.Contains("Users who invited you into the game", screen);
                    Assert.Contains("\"Ace\"", screen);
                }
            }
        }

        // Ace (Alpha's user) and Bob (Bravo's) become friends: Bob finds Ace and asks, Ace confirms.
        // Returns both players' prefs files.
        private static (string Alpha, string Bravo) MakeFriends(GameServer.Server server)
        {
            string alphaPrefs, bravoPrefs;
            using (var alpha = GameCenter(server, "Alpha"))
            {
                CreateUser(alpha, "Ace");
                alphaPrefs = alpha.PrefsFile;
            }
            using (var bravo = GameCenter(server, "Bravo"))
            {
                CreateUser(bravo, "Bob");
                bravo.Run("click Player's name to search for", "type Ace", "key Return");
                WaitFor(bravo, "New players found: 1");
                bravo.Run("click 266 234", "click Add to friends");
                WaitFor(bravo, "New players found: 0");
                bravoPrefs = bravo.PrefsFile;
            }
            using (var alpha = new GameRun(alphaPrefs, server.Url))
            {
                OpenGameCenter(alpha, "Friends requests");
                WaitUntil(alpha, () => !(bool)alpha.Get(Manager, "IsLoading"));
                alpha.Run("click Confirm");
                WaitUntil(alpha, () => (int)alpha.Get(Manager, "Frends.Count") == 1);
            }
            return (alphaPrefs, bravoPrefs);
        }

        // Types the name into the first-open name box; returns the screen once the game answered.
        private static string CreateUser(GameRun game, string name, string answer = "Find new friends")
        {
            WaitFor(game, "Enter unique name");
            game.Run("click 147 234", "type " + name, "click 690 480");
            var screen = WaitFor(game, answer);
            game.Run("frames 2");
            return screen;
        }

        // A new player's game center, open for the first time.
        private static GameRun GameCenter(GameServer.Server server, string pilot)
        {
            var game = MainMenu(server, pilot, Corporal);
            game.Run("click FRIENDS");
            return game;
        }

        // A known player's game center, once the menu's start has loaded its user.
        private static string OpenGameCenter(GameRun game, string text)
        {
            WaitUntil(game, () => game.Get(Manager, "MineUser") != null);
            game.Run("click FRIENDS");
            return WaitFor(game, text);
        }

        // A guest with a pilot of that experience, the game restarted at the main menu, the day's bonus taken.
        private static GameRun MainMenu(GameServer.Server server, string name, int experience)
        {
            string prefs;
            using (var game = new GameRun(null, server.Url))
            {
                prefs = game.PrefsFile;
                WaitFor(game, "Play as a Guest");
                game.Run("click Play as a Guest");
                WaitFor(game, "CREATE NEW PILOT");
                Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", name));
                var md500 = Enum.Parse(game.Type("Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType"), "Md500");
                game.Call("ProfileHelicopterHelper", "BuyHelicopter", md500, false);
                var pilot = game.Get("Profile", "Pilot");
                pilot.GetType().GetProperty("Experience").SetValue(pilot, experience);
                game.Call("Profile", "SynchronizeWithPlayerPrefsImmediately");
            }
            var restarted = new GameRun(prefs, server.Url);
            WaitFor(restarted, "TAKE BONUS!");
            restarted.Run("click TAKE BONUS!");
            WaitFor(restarted, "You've just received");
            ClickLast(restarted, "\"Ok\"");
            return restarted;
        }

        // Runs frames until the screen shows the text (web requests answer in real time).
        private static string WaitFor(GameRun game, string text)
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

        private static void WaitUntil(GameRun game, Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                game.Run("frames 1");
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        // Clicks the centre of the last control drawn that shows the text (an alert's button is drawn last).
        private static void ClickLast(GameRun game, string text)
        {
            var line = game.Run("screen").Split('\n').Last(l => l.Contains(text));
            var rect = Regex.Match(line, @"\((-?\d+),(-?\d+) (\d+)x(\d+)\)").Groups;
            float x = float.Parse(rect[1].Value) + float.Parse(rect[3].Value) / 2;
            float y = float.Parse(rect[2].Value) + float.Parse(rect[4].Value) / 2;
            game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", x, y));
        }

        // The Facebook pictures kept in the profile: one older than the days given is dropped, a newer
        // one stays and is handed back without a fetch.
        [Fact]
        public void AFacebookPictureOlderThanTheDaysGivenIsDropped()
        {
            using (var game = new GameRun())
            {
                string old = "1\u2003" + DateTime.Now.AddDays(-8).ToString(CultureInfo.InvariantCulture) + "\u2003AAAA";
                string recent = "2\u2003" + DateTime.Now.AddDays(-6).ToString(CultureInfo.InvariantCulture) + "\u2003AAAA";
                var cache = game.Type("ProfileDataLocal+ProfileData").GetProperty("FacebookPictures");
                cache.SetValue(null, old + "\u2002" + recent);
                game.Call("GameCenterUserFacebookPictureHelper", "DeleteAllExpiredFacebookPictures", 7);
                Assert.Equal(recent, cache.GetValue(null));
                Assert.NotNull(game.Call("GameCenterUserFacebookPictureHelper", "GetFacebookPictureOfUser", 2, "20", null));
            }
        }
    }
}
