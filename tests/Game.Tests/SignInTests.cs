/*
 * Drives the game through a scripted player, GameRun, against a freshly started GameServer.Server
 * in each test, then checks both the server's account records and the game's own profile state.
 * Progress is awaited with Until, which advances frames until a condition holds. The shared
 * helpers chain the clicks most tests need: sign in as a guest, buy the first helicopter, take the
 * daily bonus, then open the sign-in form. Their steps assume the game's screen order
 * (notification, Shop, Helicopter, MainMenu), so a change to that flow breaks every test built on
 * them.
 */
using System;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Sign-in, the web request queue and the game's web services, from the Player's start against the
    // game server stand-in.
    public class SignInTests
    {
        /// <summary>
        /// Screen positions clicked by several tests; moving one of these controls in the layout
        /// needs only this value changed.
        /// </summary>
        private const string NotificationOk = "click 642 353";
        private const string EmailField = "click 300 290";
        private const string PasswordField = "click 300 350";
        private const string LoginButton = "click 286 413";
        private const string ProfileLoginOrLogout = "click 30 620";

        [Fact]
        public void TheFirstStartWithNoAccountRegistersAGuestAndGoesOnToTheShop()
        {
            // Each test starts its own server, so the guest registered by this first start is the
            // server's only account and Single() finds it.
            using var server = GameServer.Server.Start();
            using var game = new GameRun(serverUrl: server.Url);

            Until(game, () => IsSignedIn(game));

            var account = server.Accounts.Snapshot().Single();
            Assert.True(account.IsGuest);
            Assert.Equal(account.Id, game.Get("Profile", "UserId"));
            Assert.Equal(true, game.Get("ProfileDataLocal+ProfileData", "IsGuest"));
            Assert.Contains("You logged in as a Guest", game.Run("screen"));

            // The guest notification is dismissed, then Ok leads on to the Shop; the pilot's name
            // is checked only once the Shop is the current dialog.
            game.Run(NotificationOk, "click Ok");
            Until(game, () => Dialog(game) == "Shop");
            Assert.Equal("Pilot", game.Get("Profile", "Pilot.Name"));
        }

        [Fact]
        public void AnEmailAccountSignsOutAndLogsInAgainWithItsProfileAndAWrongPasswordIsRefused()
        {
            using var server = GameServer.Server.Start();
            using var game = StartWithHelicopterInMainMenu(server);
            OpenSignInForm(game);

            // Saving the profile turns the guest into an email account. The server's record and
            // the game's local IsGuest flag are awaited separately because either side may lag
            // behind the other.
            game.Run(EmailField, "type pilot@mail.test", PasswordField, "type secret1", "click Save profile");
            Until(game, () => !string.IsNullOrEmpty(server.Accounts.Snapshot().Single().Email));
            var account = server.Accounts.Snapshot().Single();
            Assert.False(account.IsGuest);
            Until(game, () => game.Get("ProfileDataLocal+ProfileData", "IsGuest").Equals(false));
            // Money is read before signing out so the later login can be shown to bring back this
            // same profile rather than a fresh one.
            var money = game.Get("Profile", "Pilot.Money");

            game.Run("click Back");
            Until(game, () => game.Run("screen").Contains("LOGOUT"));
            // After signing out, NoPilots is true, so the local pilot data has been dropped along
            // with the sign-in.
            game.Run(ProfileLoginOrLogout, "click Yes");
            Until(game, () => !IsSignedIn(game));
            Assert.Equal(true, game.Get("Profile", "NoPilots"));

            // A wrong password is answered with the same "Profile not found" text the game shows
            // when the server has lost an account.
            game.Run(EmailField, "type pilot@mail.test", PasswordField, "type wrong12", LoginButton);
            Until(game, () => game.Run("screen").Contains("Profile not found. Please try again."));
            Assert.False(IsSignedIn(game));

            // Only the password is retyped; the email stays in its field from the refused attempt.
            game.Run(NotificationOk, PasswordField, "type secret1", LoginButton);
            Until(game, () => IsSignedIn(game));
            Assert.Equal(account.Id, game.Get("Profile", "UserId"));
            Assert.Equal("Pilot", game.Get("Profile", "Pilot.Name"));
            Assert.Equal(money, game.Get("Profile", "Pilot.Money"));
        }

        [Fact]
        public void FacebookSignInAnswersNotSignedInAndTheFormSaysSo()
        {
            using var server = GameServer.Server.Start();
            using var game = StartWithHelicopterInMainMenu(server);
            OpenSignInForm(game);

            // There is no Until here: the failure message is expected on screen straight after the
            // click.
            game.Run("click Login with Facebook");

            Assert.Contains("Login failed. Please try again later.", game.Run("screen"));
            // A null FBUserId is treated as empty, so either value passes.
            Assert.Equal(string.Empty, game.Get("Profile", "FBUserId") ?? string.Empty);
            Assert.True(server.Accounts.Snapshot().Single().IsGuest);
        }

        // Recommended applications are fetched on phones only (RecommendedApplicationsHelper gives a PC none),
        // so this player runs as an Android device.
        [Fact]
        public void PromotionsAndRecommendedApplicationsArriveFromTheServerAndAreShown()
        {
            using var server = GameServer.Server.Start();
            // The "o" round-trip format gives an ISO 8601 time three days ahead, which the clock
            // later shows as 71 hours.
            var till = DateTime.UtcNow.AddDays(3).ToString("o");
            // There are four promotions: two current ones that should show, one whose date has
            // passed, and one the assertions below expect to stay hidden because it is for the
            // helicopter the player already owns.
            server.Promotions.Items.Add("[{\"ActionType\":1,\"HelicopterModelType\":2,\"Price\":30,\"ValidTillDate\":\"" + till + "\",\"TextEn\":\"Cobra at half price\"},"
                + "{\"ActionType\":3,\"FreeBonus\":1,\"ValidTillDate\":\"" + till + "\",\"TextEn\":\"A free bonus today\"},"
                + "{\"ActionType\":3,\"FreeBonus\":1,\"ValidTillDate\":\"2020-01-01T00:00:00Z\",\"TextEn\":\"An offer gone by\"},"
                + "{\"ActionType\":1,\"HelicopterModelType\":1,\"Price\":10,\"ValidTillDate\":\"" + till + "\",\"TextEn\":\"The helicopter you have\"}]");
            server.RecommendedApplications.Items.Add("{\"Name\":\"Sky Racer\",\"Description\":\"Race through the clouds\",\"BonusMoney\":15,\"DownloadWebPath\":\"http://store.example/sky\"}");
            using var game = StartWithHelicopterInMainMenu(server, "Android");

            game.Run("click SuperMarket");
            Until(game, () => Dialog(game) == "Purchase");
            game.Run("click Promotion");
            Until(game, () => game.Run("screen").Contains("Cobra at half price"));

            var screen = game.Run("screen");
            Assert.Contains("A free bonus today", screen);
            // Three days left show on the clock as hours: 71 of them.
            Assert.Contains("\"71:", screen);
            Assert.DoesNotContain("An offer gone by", screen);
            Assert.DoesNotContain("The helicopter you have", screen);

            game.Run("click Back");
            Until(game, () => Dialog(game) == "MainMenu");
            game.Run("click Earn Gold");
            Until(game, () => game.Run("screen").Contains("Other bonuses"));
            game.Run("click Other bonuses");
            Until(game, () => game.Run("screen").Contains("Race through the clouds"));
            // Clicking the listed application opens its DownloadWebPath and pays its BonusMoney;
            // gold is expected to be exactly 15 afterwards.
            game.Run("click 756 284");
            Assert.Equal("http://store.example/sky", game.Get("UnityEngine.Internal.Engine", "LastOpenedUrl"));
            Assert.Equal(15, game.Get("Profile", "Pilot.Gold"));
            // Two frames let the list refresh before the screen is read, and the rewarded
            // application should then be gone.
            Assert.DoesNotContain("Sky Racer", game.Run("frames 2", "screen"));
        }

        [Fact]
        public void ASecondStartAgainstAServerThatLostTheAccountKeepsThePilotsAndSignsInAgainAsAGuest()
        {
            string prefs;
            using (var first = GameServer.Server.Start())
            using (var game = StartWithHelicopterInMainMenu(first))
            {
                // The prefs file path outlives the first game, so the second GameRun starts from
                // the saved pilots against a new server that holds no accounts.
                prefs = game.PrefsFile;
            }

            using var server = GameServer.Server.Start();
            using (var game = new GameRun(prefs, server.Url))
            {
                // The saved user is unknown to this server, so sign-in fails while the local pilot
                // stays in place.
                Until(game, () => game.Run("screen").Contains("Profile not found. Please try again."));
                Assert.False(IsSignedIn(game));
                Assert.Equal("Pilot", game.Get("Profile", "Pilot.Name"));

                game.Run(NotificationOk, "click Play as a Guest");
                Until(game, () => IsSignedIn(game));

                var account = server.Accounts.Snapshot().Single();
                Assert.True(account.IsGuest);
                // The new guest account's profile contains the local pilot, so the kept pilots
                // were uploaded on the new sign-in.
                Assert.Contains("n=\"Pilot\"", account.Profile);
                Assert.Equal(account.Id, game.Get("Profile", "UserId"));
                Assert.Equal(1, game.Get("Profile", "Pilot.HelicoptersCount"));
            }
        }

        [Theory]
        [InlineData("pilot@mail", "secret1", "Please enter a valid email.")]
        [InlineData("pilot@mail.test", "abc", "Please choose a password between 6-20 characters")]
        [InlineData("taken@mail.test", "secret1", "This e-mail address is already registered")]
        public void ARegistrationTheGameOrTheServerRefusesSaysWhyAndKeepsTheGuest(string email, string password, string message)
        {
            using var server = GameServer.Server.Start();
            // An existing account with DeviceId "other" makes the third case's email collide, and
            // it lets the game's own account be picked out by its different device.
            server.Accounts.RegisterUser(System.Text.Json.Nodes.JsonNode.Parse(
                "{\"UserId\":0,\"DeviceId\":\"other\",\"Email\":\"taken@mail.test\",\"Password\":\"secret1\",\"FaceBookId\":\"\",\"ProfileXml\":\"\"}").AsObject());
            using var game = new GameRun(serverUrl: server.Url);
            Until(game, () => IsSignedIn(game));
            game.Run(NotificationOk);

            // RegisterProfile is called directly, without the form, so the server-side refusal can
            // be reached too.
            game.Call("PlayerProfileHelper", "RegisterProfile", email, password, null);
            Until(game, () => game.Run("screen").Contains(message));

            Assert.Equal(true, game.Get("ProfileDataLocal+ProfileData", "IsGuest"));
            Assert.True(server.Accounts.Snapshot().Single(a => a.DeviceId != "other").IsGuest);
        }

        // First start: the guest, its pilot and the first helicopter, then the main menu with the daily
        // bonus taken.
        private static GameRun StartWithHelicopterInMainMenu(GameServer.Server server, string platform = null)
        {
            var game = new GameRun(serverUrl: server.Url, platform: platform);
            Until(game, () => IsSignedIn(game));
            // On Android an extra prompt appears before the notification and has to be answered
            // first.
            if (platform == "Android")
            {
                game.Run("click No"); // the offer of the HD edition, made on Android
            }
            game.Run(NotificationOk, "click Ok");
            Until(game, () => Dialog(game) == "Shop");
            game.Run("click BUY", "click Yes");
            Until(game, () => Dialog(game) == "Helicopter");
            game.Run("click Back");
            Until(game, () => Dialog(game) == "MainMenu");
            // The method returns without waiting, so callers continue from the main menu with the
            // bonus notification already dismissed.
            game.Run("click TAKE BONUS", NotificationOk);
            return game;
        }

        // Main menu, Profile, Pilots, then the sign-in form.
        private static void OpenSignInForm(GameRun game)
        {
            game.Run("click PROFILE");
            Until(game, () => game.Run("screen").Contains("Pilots"));
            game.Run("click 619 449");
            Until(game, () => Dialog(game) == "Profile");
            game.Run(ProfileLoginOrLogout);
            Until(game, () => game.Run("screen").Contains("Enter e-mail"));
        }

        private static bool IsSignedIn(GameRun game)
        {
            // The cast throws if the game returns anything but a bool, which fails the test.
            return (bool)game.Get("ProfileDataLocal+ProfileData", "IsAuthorizedUser");
        }

        private static string Dialog(GameRun game)
        {
            return game.Get("DialogsHelper", "CurrentDialog").ToString();
        }

        // Runs frames until the condition holds (answers and dialog changes take a few).
        private static void Until(GameRun game, Func<bool> condition)
        {
            // The condition is checked before each frame, so one that already holds runs no
            // frames. Waiting stops after 300 frames, and the final assertion turns a timeout into
            // a failure instead of a hang.
            for (var i = 0; i < 300 && !condition(); i++)
            {
                game.Run("frames 1");
            }

            Assert.True(condition());
        }
    }
}
