/*
 * Tests of the tournament and top-score screens, which drive a GameRun by clicks and read its
 * screen text while feeding the test's own Server with tournaments, guest accounts and friendships
 * through its admin and service routes. StartWithPilot runs the shared start. It logs in as a
 * guest, optionally posts tournaments built from the pilot's player JSON (Me), then walks
 * NewPilot's screen-and-click steps. Until polls the screen until its texts appear, Labels pulls
 * label texts out of it, and most assertions compare the labels that follow a header label. Each
 * test starts its own server and game and disposes both with using.
 */
using System;
using System.Linq;
using GameServer;
using Xunit;

namespace Game.Tests
{
    // Tournaments (the NGUI screens over the menu) and the top scores, driven through the Player's commands
    // against a game server stand-in of the test's own. The pilot is made by clicking through the start as a
    // new player: the guest notice, the new pilot's name, the first helicopter from the shop, the daily bonus.
    public class TournamentTests
    {
        // What the screen shows, then where the player clicks.
        private static readonly string[][] NewPilot =
        {
            new[] { "CREATE NEW PILOT", "click 692 489" }, new[] { "\"BUY\"", "click BUY" }, new[] { "Buy MD500", "click Yes" }, new[] { "\"Hangar\"", "click Back" },
            new[] { "TAKE BONUS", "click TAKE BONUS" }, new[] { "You've just received", "click 642 353" },
        };

        [Fact]
        public void TheMenuOpensTheActiveAndAvailableTournamentsFromTheServer()
        {
            // The callback receives the pilot's own player JSON, so Spring Cup lists the pilot and
            // Summer Cup has no players.
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, me => "[{\"Name\":\"Spring Cup\",\"Players\":[" + me + "]},{\"Name\":\"Summer Cup\"}]"))
            {
                game.Run("click TOURNAMENTS");
                // "Players: 1" appears only once the server's list has been shown, so the screen
                // returned here is the one the asserts read.
                var screen = Until(game, "Players: 1");

                Assert.Contains("\"Active\"", screen);
                Assert.Contains("\"Spring Cup\"", screen);
                Assert.Contains("\"You are registered for Spring Cup\"", screen);
                // One page for each: the pilot's tournament, then the one open for registration.
                Assert.Equal(2, Count(screen, "[Paging Dot]"));
            }
        }

        [Fact]
        public void ATournamentShowsItsPlayersItsTreeAndAGamesResults()
        {
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, WinterCup))
            {
                game.Run("click TOURNAMENTS");
                Until(game, "In progress");
                game.Run("click Players list");
                var players = Until(game, "4. Pilot");
                Assert.Contains("\"  1. Ace\"", players);
                Assert.Contains("\"  2. Bee\"", players);

                game.Run("click Back", "frames 40", "click Tournament tree");
                var tree = Until(game, "Semifinal");
                Assert.Contains("\"Final\"", tree);
                Assert.Contains("\"Cid\"", tree);

                // The semifinal of the pilot and Bee: its results by place.
                game.Run("click Bee");
                var results = Until(game, "Game results");
                // Rows start after the "Rating" header, four labels per place (place, name, frags,
                // deaths), taken from WinterCup's first game: Pilot 7 and 2, Bee 2 and 7.
                var rows = Labels(results).SkipWhile(l => l != "Rating").Skip(1).ToList();
                Assert.Equal(new[] { "1.", "Pilot", "7", "2", "2.", "Bee", "2", "7" }, rows);
            }
        }

        [Fact]
        public void ThePilotRegistersForAnAvailableTournament()
        {
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, me => "{\"Name\":\"Spring Cup\"}"))
            {
                game.Run("click TOURNAMENTS");
                var screen = Until(game, "Spring Cup");
                Assert.Contains("\"Available\"", screen);
                Assert.Contains("\"Players: 0\"", screen);

                game.Run("click Register");
                Assert.Contains("Do you really want to register for the tournament?", game.Run("screen"));
                game.Run("click Yes");

                // Both texts must be on the same screen before Until returns.
                screen = Until(game, "You are registered for Spring Cup", "\"Players: 1\"");
                Assert.Contains("\"Active\"", screen);
                Assert.Contains("\"Do not participate\"", screen);
                // The admin list shows that the registration reached the server, not only the
                // screen.
                Assert.Contains("\"PilotName\":\"Pilot\"", server.Handle(new Request("GET", "/admin/tournaments", "", "")).Body);
            }
        }

        [Fact]
        public void TheHistoryShowsTheFinishedTournaments()
        {
            // Autumn Cup's one game has Bee (UserId 8) at place 1 and Ace (UserId 7) at place 2,
            // while its Players list gives Ace first.
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, me => "[{\"Name\":\"Spring Cup\"},{\"Name\":\"Autumn Cup\",\"Status\":4,\"Players\":[" + Ace + "," + Bee
                                                           + "],\"Games\":[{\"RoundLevel\":1,\"Players\":[" + Ace + "," + Bee + "],\"Results\":["
                                                           + "{\"UserId\":8,\"Place\":1},{\"UserId\":7,\"Place\":2}]}]}]"))
            {
                game.Run("click TOURNAMENTS");
                Until(game, "Spring Cup");
                game.Run("click History");
                var history = Until(game, "Autumn Cup");
                Assert.Contains("\"History\"", history);
                Assert.Contains("\"The tournament is finished\"", history);
                Assert.DoesNotContain("\"Spring Cup\"", history);

                game.Run("click Tournament tree");
                var final = Labels(Until(game, "\"Final\""));
                // The names after "Final" follow the results' places (Bee, then Ace), not the
                // Players order.
                Assert.Equal(new[] { "Bee", "Ace" }, final.SkipWhile(l => l != "Final").Skip(1).ToList());

                // Back from the tournament goes to the history, back from there to the base list.
                game.Run("click Back", "frames 40");
                Assert.Contains("\"History\"", game.Run("screen"));
                game.Run("click Back");
                Assert.Contains("\"Available\"", Until(game, "Spring Cup"));
            }
        }

        [Fact]
        public void TopScoresShowTheFriendsTableByEachOrderAndThePilotsOwnPlace()
        {
            using (var server = Server.Start())
            {
                // The prefs file is kept so that the second GameRun restarts with the same stored
                // pilot.
                var prefs = GameRun.NewPrefsFile();
                int me;
                using (var game = StartWithPilot(server, null, prefs))
                {
                    // The pilot's profile user id, which Befriend needs.
                    me = (int)game.Get("Profile", "UserId");
                }

                // Two other pilots; Ace is the pilot's friend in the game center, Bee is not.
                var ace = Guest(server, "ace", "<pilot n=\"Ace\" fs=\"7200\" fb=\"100\" fp=\"30\" bs=\"1000\" bh=\"250\" ars=\"10\" arh=\"4\" rs=\"50\" rh=\"20\" dmj=\"4\" dmw=\"1\" />");
                // Bee's id is not needed; the account only adds a third pilot, so the pilot's own
                // place among all pilots becomes 3.
                Guest(server, "bee", "<pilot n=\"Bee\" fs=\"3600\" fp=\"50\" bs=\"100\" bh=\"50\" />");
                // The pilot's game-center user is named "PilotOne" and Ace's "AceOne".
                Befriend(server, me, "PilotOne", ace, "AceOne");

                // A restart stores the pilot and finds its game-center user and friends.
                using (var game = new GameRun(prefs, server.Url))
                {
                    game.Run("frames 30", "click PROFILE", "click StatisticsDropUp");
                    // The friends table holds only Ace and the pilot, while the own-place line
                    // counts all three pilots.
                    var table = Labels(Until(game, "Pilot: 3 place", "\"Ace\""));
                    Assert.Equal(new[] { "Multiplayer frags", "1", "Ace", "30", "2", "Pilot", "0", "Pilot: 3 place, 0" },
                        table.SkipWhile(l => l != "Player’s name").Skip(1).ToList());

                    // Every order in sight: its own table, with the pilot's place among all pilots.
                    var orders = Labels(game.Run("screen")).SkipWhile(l => l != "FRAGS").TakeWhile(l => l != "#")
                        .Where((l, i) => i % 2 == 1).ToList();
                    // The orders are every second label between "FRAGS" and "#".
                    Assert.True(orders.Count >= 10, string.Join(", ", orders));
                    for (var i = 0; i < orders.Count; i++)
                    {
                        // The order buttons sit 50 pixels apart from y 95, so the first is at 95
                        // and the fifth at 295.
                        game.Run("click 120 " + (95 + i * 50));
                        var rows = Labels(Until(game, "Pilot: ", "\"Ace\"")).SkipWhile(l => l != "Player’s name").Skip(1).ToList();
                        // The first label after the header is the order's title, and each row is
                        // three labels (place, name, value), so the names sit at indexes 2 and 5.
                        Assert.Equal(orders[i], rows[0]);
                        Assert.Equal(new[] { "Ace", "Pilot" }, new[] { rows[2], rows[5] });
                    }

                    // y 195 is the third button (95 + 2 × 50).
                    game.Run("click 120 195");
                    Assert.Equal(new[] { "Accuracy", "1", "Ace", "25%", "2", "Pilot", "0%", "Pilot: 3 place, 0%" },
                        Labels(Until(game, "25%", "Pilot: ")).SkipWhile(l => l != "Player’s name").Skip(1).ToList());
                    // The sort switch turns the table round.
                    game.Run("click 840 90");
                    // Skip(2) drops the header and the order's title, leaving the two rows, now in
                    // reverse.
                    Assert.Equal(new[] { "2", "Pilot", "0%", "1", "Ace", "25%" },
                        Labels(game.Run("screen")).SkipWhile(l => l != "Player’s name").Skip(2).Take(6).ToList());
                }
            }
        }

        /// <summary>
        /// Model 2 without a loan is refused, the same model lent for a test drive asks for
        /// confirmation, and model 1 without a loan also asks for confirmation.
        /// </summary>
        [Theory]
        [InlineData(2, false, "Requirements for participating in the tournament are not  satisfied")]
        [InlineData(2, true, "Do you really want to register for the tournament?")]
        [InlineData(1, false, "Do you really want to register for the tournament?")]
        public void RegisteringAsksForTheRequiredHelicopterUnlessTheTournamentLendsIt(int model, bool testDrive, string message)
        {
            // Requirements go in the tournament JSON, with the bool written in lower case as JSON
            // needs.
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, me => "{\"Name\":\"Huey Cup\",\"Requirements\":{\"HelicopterModelType\":" + model
                                                           + ",\"IsHelicopterTestDrive\":" + testDrive.ToString().ToLowerInvariant() + "}}"))
            {
                game.Run("click TOURNAMENTS");
                Until(game, "Huey Cup");
                game.Run("click Register");
                // The message is matched as the whole quoted label text, its double space
                // included.
                Assert.Contains("\"" + message + "\"", game.Run("screen"));
            }
        }

        [Fact]
        public void TheServersRefusalOfARegistrationIsShown()
        {
            using (var server = Server.Start())
            using (var game = StartWithPilot(server, me => "{\"Name\":\"Spring Cup\"}"))
            {
                game.Run("click TOURNAMENTS");
                Until(game, "Spring Cup");

                // Meanwhile the pilot entered another tournament (from another device).
                Add(server, "{\"Name\":\"Summer Cup\",\"Players\":[" + Me(game) + "]}");
                // Register and Yes are clicked in one run, with no frames between them.
                game.Run("click Register", "click Yes");

                var screen = Until(game, "You are already registered in another tournament");
                Assert.Contains("\"Ok\"", screen);
                // The refused registration leaves the count at 0.
                Assert.Contains("\"Players: 0\"", screen);
            }
        }

        [Fact]
        public void WithoutAFriendsNetworkTheTableWaitsButTheOwnPlaceShows()
        {
            using (var server = Server.Start())
            using (var game = StartWithPilot(server))
            {
                game.Run("click PROFILE", "click StatisticsDropUp");
                Until(game, "Pilot: ");
                // Sixty more frames show that the friends table stays at "Loading" instead of only
                // being slow to arrive.
                game.Run("frames 60");
                var labels = Labels(game.Run("screen")).SkipWhile(l => l != "Player’s name").Skip(1).ToList();
                Assert.Equal(new[] { "Multiplayer frags", "Loading" }, labels.Take(2));
                Assert.StartsWith("Pilot: ", labels.Last());
            }
        }

        /// <summary>
        /// Their user ids, 7 and 8 (Cid is 9), are the ones the results' UserId fields refer to.
        /// </summary>
        private const string Ace = "{\"UserId\":7,\"PilotName\":\"Ace\"}";
        private const string Bee = "{\"UserId\":8,\"PilotName\":\"Bee\"}";

        // A new player's start: the guest account, then (before the pilot, whose tournaments the game loads as
        // soon as it exists) the tournaments of the server, then the pilot and its first helicopter.
        private static GameRun StartWithPilot(Server server, Func<string, string> tournaments = null, string prefs = null)
        {
            var game = new GameRun(prefs, server.Url);
            // Me reads the guest's UserId from the profile, so the login must be done before the
            // tournaments are posted.
            Until(game, "You logged in as a Guest");
            if (tournaments != null)
            {
                Add(server, tournaments(Me(game)));
            }
            // Closes the guest notice so the new-pilot steps can begin.
            game.Run("click 642 353");
            // Each step waits for its text and then clicks; a text that never shows fails inside
            // Until.
            foreach (var step in NewPilot)
            {
                Until(game, step[0]);
                game.Run(step[1]);
            }
            return game;
        }

        // The pilot as a tournament's player (the new pilot's name is "Pilot").
        private static string Me(GameRun game)
        {
            // UserId comes first and is followed by a comma, which WinterCup relies on:
            // {"UserId":12,... split on ':' and ',' gives "12" at index 1.
            return "{\"UserId\":" + game.Get("Profile", "UserId") + ",\"PilotName\":\"Pilot\"}";
        }

        private static string Add(Server server, string json)
        {
            return server.Handle(new Request("POST", "/admin/tournaments", "", json)).Body;
        }

        // Started a quarter of an hour ago: the semifinals are over, the final of the pilot and Ace is on.
        private static string WinterCup(string me)
        {
            // Times are round-trip ISO strings in UTC, offset from now by the minutes given.
            Func<int, string> at = minutes => "\"" + DateTime.UtcNow.AddMinutes(minutes).ToString("o") + "\"";
            var cid = "{\"UserId\":9,\"PilotName\":\"Cid\"}";
            // Registration closed 20 minutes ago and the start was 15 minutes ago; the final began
            // a minute ago and lasts 30 minutes, so it is still running.
            return "{\"Name\":\"Winter Cup\",\"RegistrationTillTime\":" + at(-20) + ",\"StartTime\":" + at(-15)
                        + ",\"Players\":[" + me + "," + Ace + "," + Bee + "," + cid + "],\"Games\":["
                        + "{\"RoundLevel\":2,\"Players\":[" + me + "," + Bee + "],\"Results\":[{\"UserId\":" + me.Split(':', ',')[1]
                        + ",\"Place\":1,\"Rating\":1.5,\"Frags\":7,\"Deaths\":2},{\"UserId\":8,\"Place\":2,\"Rating\":-0.5,\"Frags\":2,\"Deaths\":7}]},"
                        + "{\"RoundLevel\":2,\"Players\":[" + Ace + "," + cid + "],\"Results\":[{\"UserId\":7,\"Place\":1},{\"UserId\":9,\"Place\":2}]},"
                        + "{\"RoundLevel\":1,\"StartTime\":" + at(-1) + ",\"Duration\":30,\"Players\":[" + me + "," + Ace + "]}]}";
        }

        // A guest account of another device whose stored profile holds the pilot; gives its user id.
        private static int Guest(Server server, string device, string pilot)
        {
            // The pilot XML's quotes are escaped so that it fits inside the JSON string
            // ProfileXml.
            var body = "{\"DeviceId\":\"" + device + "\",\"ProfileXml\":\"<profile><pilots>" + pilot.Replace("\"", "\\\"") + "</pilots></profile>\"}";
            var reply = server.Handle(new Request("POST", "/ProfileService.svc/RegisterGuest", "", body)).Body;
            // Reads the digits after the first "UserId": up to the next comma.
            return int.Parse(reply.Split("\"UserId\":")[1].Split(',')[0]);
        }

        // Game-center users for both profiles, and a friendship between them.
        private static void Befriend(Server server, int userId, string name, int friendId, string friendName)
        {
            // Every user-service call is a GET whose parameters travel in the query.
            Func<string, string, string> call = (route, query) =>
                server.Handle(new Request("GET", "/UserService.svc/User/" + route, query, "")).Body;
            // The game-center ids differ from the profile user ids, so Id reads each reply's own
            // "Id" field.
            var mine = Id(call("GetOrCreateUser", "userId=" + userId + "&name=" + name));
            var friend = Id(call("GetOrCreateUser", "userId=" + friendId + "&name=" + friendName));
            // The pilot asks and Ace accepts, which makes the friendship from both sides.
            call("SendAddToFrendsRequest", "askUserId=" + mine + "&requestedUserId=" + friend);
            call("AcceptFrendsRequest", "userId=" + friend + "&frendId=" + mine);
        }

        private static string Id(string user)
        {
            return user.Split("\"Id\":")[1].Split(',')[0];
        }

        // Runs frames until the screen shows the texts (the server answers over HTTP); gives that screen.
        private static string Until(GameRun game, params string[] texts)
        {
            var screen = "";
            // At most 50 rounds of five frames each. With no texts, All is true at once, so no
            // frame runs and an empty screen is returned.
            for (var i = 0; i < 50 && !texts.All(screen.Contains); i++)
            {
                game.Run("frames 5");
                screen = game.Run("screen");
            }
            // The failure message carries the last screen seen.
            Assert.True(texts.All(screen.Contains), "no " + string.Join(", ", texts) + " on the screen:\n" + screen);
            return screen;
        }

        // The texts of the screen's labels, in drawing order.
        private static string[] Labels(string screen)
        {
            // A label's text runs from its first to its last quote, so quotes inside the text are
            // kept.
            return screen.Split('\n').Where(l => l.Contains("Label") && l.Contains("\""))
                .Select(l => l.Substring(l.IndexOf('"') + 1, l.LastIndexOf('"') - l.IndexOf('"') - 1)).ToArray();
        }

        private static int Count(string text, string part)
        {
            // Splitting on the part gives one piece more than it occurs: two dots give three
            // pieces, so the count is 2.
            return text.Split(part).Length - 1;
        }
    }
}
