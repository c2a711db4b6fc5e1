/*
 * Plays multiplayer scenarios through a GameRun against a game server made in each test, with
 * rooms placed on the Photon side by OpenRoom. StartInMainMenu clicks through the first start with
 * Until, which polls frame by frame up to a fixed limit, and can raise the pilot's experience
 * afterwards. OpenRoom fills a Photon Hashtable with the room properties the game reads, and
 * ServerInformation wraps a listed room in the game's own ServerInformation type and copies its
 * public properties into a dictionary. Tests then check the screen text, the game's static state
 * and the Photon room list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // Multiplayer from the Player: the servers' list, a new server, a match's chat, statistics and options, and
    // the settings' game region. Each test starts as a new player against its own game server and clicks through
    // the start (guest, pilot, first helicopter, daily bonus). Rooms "made by other players" are opened on the
    // offline Photon stand-in (PhotonCloud); their players run nowhere. A captain's experience, which creating a
    // server needs, is set on the game's own Pilot.
    public class MultiplayerTests
    {
        /// <summary>
        /// Fixed screen positions of the notice's OK, the match menu, chat and options buttons and
        /// the chat field, used as click commands.
        /// </summary>
        private const string NotificationOk = "click 642 353";
        private const string MenuButton = "click 896 48";
        private const string ChatIcon = "click 318 546";
        private const string OptionsIcon = "click 480 546";
        private const string ChatField = "click 177 432";
        private const int CaptainExperience = 1000000;
        /// <summary>
        /// Map numbers written into a room's "m" property; the list at 616 shows AirField's room as
        /// "AIR FLD".
        /// </summary>
        private const int AirField = 3;
        private const int HongKong = 5;
        /// <summary>
        /// Game types for "gtp": 1 lists as "Team Game", 2 as "Deathmatch" and as FreeForAllMode in
        /// ServerInformation.
        /// </summary>
        private const int TeamGame = 1;
        private const int FreeForAll = 2;

        [Fact]
        public void TheMultiplayerDialogListsTheServersRoomsAndRefreshReadsThemAgain()
        {
            // Declared before the game, so with using var the game is disposed first and the
            // server last.
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server);
            // The returned room is kept so it can be closed later.
            var alpha = OpenRoom(game, "Alpha", AirField, TeamGame, 5, 2);
            OpenRoom(game, "Bravo", HongKong, FreeForAll, 9, 3);

            game.Run("click MULTIPLAYER");
            // Bravo is opened last, so once it shows both rooms are listed.
            Until(game, () => game.Run("screen").Contains("\"Bravo\""));
            string screen = game.Run("screen");
            Assert.Contains("\"Alpha\"", screen);
            Assert.Contains("\"AIR FLD\"", screen);
            Assert.Contains("\"Team Game\"", screen);
            Assert.Contains("\"2/5\"", screen);
            Assert.Contains("\"HONGKONG\"", screen);
            Assert.Contains("\"Deathmatch\"", screen);
            Assert.Contains("\"3/9\"", screen);
            // The rooms hold 2 and 3 players, one fewer than the 6 shown.
            Assert.Contains("\"6 players online\"", screen);

            OpenRoom(game, "Charlie", AirField, TeamGame, 3, 1);
            game.Call("PhotonCloud", "CloseRoom", alpha);
            // Two frames without Refresh: the list still shows the closed Alpha and not Charlie,
            // so it is read again only on Refresh.
            screen = game.Run("frames 2", "screen");
            Assert.Contains("\"Alpha\"", screen);
            Assert.DoesNotContain("\"Charlie\"", screen);

            screen = game.Run("click Refresh", "screen");
            Assert.DoesNotContain("\"Alpha\"", screen);
            Assert.Contains("\"Charlie\"", screen);
            Assert.Contains("\"1/3\"", screen);
        }

        [Fact]
        public void ACaptainCreatesAServerAndEntersItsMatchOnTheChosenMapAndTheLobbyListsIt()
        {
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server, CaptainExperience);
            game.Run("click MULTIPLAYER");
            Until(game, () => Dialog(game) == "Multiplayer");
            game.Run("click New Server");
            Until(game, () => Dialog(game) == "NewServer");

            // The name field starts with the pilot's name (Backspace is the menu's Back); then Air Field, the
            // deathmatch, 10 minutes, one other player.
            game.Run("click 600 127", "type Wolves");
            string form = game.Run("click 552 280", "click 200 470", "click 540 470", "click 150 540", "screen");
            // The typed text is appended to the offered "Pilot", giving "PilotWolves".
            Assert.Contains("TextField (410,105 400x45) \"PilotWolves\"", form);
            Assert.Contains("\"Air Field\"", form);
            Assert.Contains("\"10:00\"", form);

            game.Run("click Create");
            // The match scene's load is logged in the game's output.
            Until(game, () => game.Output.Contains("scene: AirField"));
            Assert.Equal(true, game.Get("PhotonNetwork", "isMasterClient"));
            // Single fails unless the new room is the only one listed.
            var listed = ((Array)game.Call("PhotonNetwork", "GetRoomList")).Cast<object>().Select(room => ServerInformation(game, room)).Single();
            Assert.Equal("PilotWolves", listed["Name"]);
            Assert.Equal("AirField", listed["Map"].ToString());
            Assert.Equal("FreeForAllMode", listed["GameType"].ToString());
            // The form's 10:00 is stored as 600 seconds.
            Assert.Equal(600, listed["GameTime"]);
            Assert.Equal(1, listed["MaxConnections"]);
            Assert.Equal(1, listed["ConnectedPlayers"]);

            string hud = game.Run("click CLICK TO CONTINUE", "frames 5", "screen");
            // The health texture on the HUD and the player's own helicopter show the match is
            // running.
            Assert.Contains("[Textures/ggui health]", hud);
            Assert.NotNull(game.Call("PlayerFactory", "GetMineHelicopter"));
        }

        [Fact]
        public void InAMatchTheChatFiltersRudeWordsTheStatisticsListThePilotAndMainMenuLeavesTheRoom()
        {
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server);
            OpenRoom(game, "Alpha", AirField, TeamGame, 5, 2);
            JoinAndPause(game, "Alpha");

            game.Run(ChatIcon, ChatField, "type hello you bastard, shitty aim");
            string chat = game.Run("click Send", "screen");
            // Each filtered word becomes as many asterisks as it has letters: "bastard" seven,
            // "shitty" six.
            Assert.Contains("\"Pilot: hello you *******, ****** aim\"", chat);

            string statistics = game.Run("click STATISTICS", "screen");
            Assert.Contains("\"Pilot\"", statistics);
            Assert.Contains("\"Deaths 0\"", statistics);

            Assert.Contains("\"Volume\"", game.Run(OptionsIcon, "screen"));
            game.Run("click MAIN MENU");
            Until(game, () => Dialog(game) == "MainMenu");
            // Leaving logs the return to the menu scene.
            Assert.Contains("scene: Menu", game.Output);
            Assert.Equal(false, game.Get("PhotonNetwork", "inRoom"));
            var alpha = ((Array)game.Call("PhotonNetwork", "GetRoomList")).Cast<object>().Select(room => ServerInformation(game, room)).Single();
            // The room still reports the 2 players it was opened with after this pilot leaves.
            Assert.Equal(2, alpha["ConnectedPlayers"]);
        }

        [Fact]
        public void TheChatTakesTheNextMessageThreeSecondsAfterTheLast()
        {
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server);
            OpenRoom(game, "Alpha", AirField, TeamGame, 5, 2);
            JoinAndPause(game, "Alpha");
            // The first message is sent; the second is typed but not yet sent.
            game.Run(ChatIcon, ChatField, "type first", "click Send", ChatField, "type second");

            string waiting = game.Run("key Return", "screen");
            // Inside the wait the button reads "Send 3" and the second message is held back.
            Assert.Contains("\"Send 3\"", waiting);
            Assert.DoesNotContain("\"Pilot: second\"", waiting);

            // After 90 frames the same Return sends it, and both messages are shown.
            string sent = game.Run("frames 90", "key Return", "screen");
            Assert.Contains("\"Pilot: first\"", sent);
            Assert.Contains("\"Pilot: second\"", sent);
        }

        [Fact]
        public void APilotWhoseChatTheServiceBlockedIsToldSoAndSendsNothing()
        {
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server);
            // The ban is set on the server by the profile's UserId before the match is joined.
            server.Chat.Ban((int)game.Get("Profile", "UserId"));
            OpenRoom(game, "Alpha", AirField, TeamGame, 5, 2);
            JoinAndPause(game, "Alpha");

            game.Run(ChatIcon);
            // Waits until the game has read the ban from the service, so Send is tried only once
            // the block is known.
            Until(game, () => (bool)game.Get("NetworkManager", "IsChatBlocked"));
            string screen = game.Run(ChatField, "type hello", "click Send", "screen");

            Assert.Contains("Your chat is blocked", screen);
            Assert.DoesNotContain("\"Pilot: hello\"", screen);
            // The match's message list stays empty, not just the screen.
            Assert.Equal(0, ((ICollection)game.Get("GameContent", "Instance.ChatMessages")).Count);
        }

        /// <summary>
        /// Rows: a room with 5 of 5 players, a room whose owner has 1700000 experience against a
        /// starting pilot, and rooms on maps 12 and 13, which bring the update notice.
        /// </summary>
        [Theory]
        [InlineData(AirField, TeamGame, 5, 5, 0, "Max number of player achieved: 5.")]
        [InlineData(AirField, TeamGame, 5, 1, 1700000, "Required Captain rank")]
        [InlineData(12, TeamGame, 5, 1, 0, "Please, update your game to enter multiplayer mode.")]
        [InlineData(13, TeamGame, 5, 1, 0, "Please, update your game to enter multiplayer mode.")]
        public void AFullRoomOneOfAMuchHigherRankOrOfAnUnknownMapIsNotEntered(int map, int gameType, int maxPlayers, int players, int ownerExperience, string notice)
        {
            using var server = GameServer.Server.Start();
            using var game = StartInMainMenu(server);
            OpenRoom(game, "Alpha", map, gameType, maxPlayers, players, ownerExperience);
            game.Run("click MULTIPLAYER");
            Until(game, () => game.Run("screen").Contains("\"Alpha\""));

            game.Run("click Alpha", "click Join", "frames 5");

            Assert.Contains(notice, game.Run("screen"));
            // A single "scene: " line, the start's own, shows no match scene was loaded.
            Assert.Single(Regex.Matches(game.Output, "scene: "));
            Assert.Equal(false, game.Get("PhotonNetwork", "inRoom"));
            Assert.Equal("Multiplayer", Dialog(game));
        }

        [Fact]
        public void ChangingTheGameRegionInTheSettingsDropsTheTournamentsAndMovesToThatRegionsServer()
        {
            using var server = GameServer.Server.Start();
            // A player who chose the American region before.
            string prefs = GameRun.NewPrefsFile();
            // Overwrites the new prefs file so OverrideRegion reads 1 at start.
            File.WriteAllText(prefs, "{\"OverrideRegion\":{\"type\":\"int\",\"value\":1}}");
            using var game = StartInMainMenu(server, 0, prefs);
            Assert.Equal(game.Call("Assets.Scripts.Utils.Price.PriceManager", "GetAmericanServerAddress"), game.Get("PhotonNetwork", "ServerAddress"));
            // This room is on the Korean server address, so it is not listed until the game moves
            // there.
            OpenRoom(game, "Seoul Night", AirField, TeamGame, 5, 1, 0, (string)game.Call("Assets.Scripts.Utils.Price.PriceManager", "GetKoreanServerAddress"));
            Assert.NotNull(game.Get("GuiTournamentUpdater", "Instance.AvailableTournaments"));

            game.Run("click 880 546", "click SettingsDropUp");
            Until(game, () => game.Run("screen").Contains("\"American\""));
            // Placeholder sliders are one thumb wide: their right half is the last stop, Japan.
            Assert.Contains("\"Japan\"", game.Run("click 290 280", "screen"));

            // Changing the region clears both tournament lists.
            Assert.Null(game.Get("GuiTournamentUpdater", "Instance.AvailableTournaments"));
            Assert.Null(game.Get("GuiTournamentUpdater", "Instance.ActiveTournaments"));
            Assert.Equal(game.Call("Assets.Scripts.Utils.Price.PriceManager", "GetKoreanServerAddress"), game.Get("PhotonNetwork", "ServerAddress"));
            // With Japan chosen the saved region is 3 and the address is the Korean server's, the
            // one Seoul Night is on.
            Assert.Equal(3, game.Call("UnityEngine.PlayerPrefs", "GetInt", "OverrideRegion"));
            game.Run("click Back");
            Until(game, () => Dialog(game) == "MainMenu");
            game.Run("click MULTIPLAYER");
            // The room opened on that address is now listed.
            Until(game, () => game.Run("screen").Contains("\"Seoul Night\""));
        }

        // Joins the listed room, taps the loading screen and opens the match's pause menu (its options).
        private static void JoinAndPause(GameRun game, string serverName)
        {
            game.Run("click MULTIPLAYER");
            Until(game, () => game.Run("screen").Contains("\"" + serverName + "\""));
            game.Run("click " + serverName, "click Join");
            // Waits for the loading screen's prompt before tapping it.
            Until(game, () => game.Run("screen").Contains("CLICK TO CONTINUE"));
            game.Run("click CLICK TO CONTINUE", "frames 5");
            // The pause menu is known to be open once its STATISTICS button shows.
            Assert.Contains("\"STATISTICS\"", game.Run(MenuButton, "frames 3", "screen"));
        }

        // Opens a room on a Photon server (the one the game uses when none is named) as if another player had made
        // it, with the settings a new server gives its room.
        private static object OpenRoom(GameRun game, string serverName, int map, int gameType, int maxPlayers, int players, int ownerExperience = 0, string address = null)
        {
            // The Hashtable type comes from the game's Photon library, made by reflection and
            // filled through IDictionary<object, object>.
            var properties = (IDictionary<object, object>)Activator.CreateInstance(game.Type("ExitGames.Client.Photon.Hashtable"));
            properties["tp"] = 1;
            // "n" is the name the list shows and "m" the map; "oe" carries the owner's experience,
            // and the other keys get fixed values.
            properties["n"] = serverName;
            properties["m"] = map;
            properties["gtp"] = gameType;
            properties["gtm"] = 300;
            properties["rs"] = 10000;
            properties["oe"] = ownerExperience;
            properties["gc"] = 0;
            // A null address goes to the server the game uses by default; the room's id is "room-"
            // plus the name.
            return game.Call("PhotonCloud", "OpenRoom", address, "room-" + serverName, maxPlayers, players, properties, true);
        }

        // A listed room as the multiplayer dialog reads it.
        private static Dictionary<string, object> ServerInformation(GameRun game, object roomInfo)
        {
            var information = Activator.CreateInstance(game.Type("Irrelevant.Assets.Scripts.Utils.Network.ServerInformation"), roomInfo);
            // Every public property is read once into a name-to-value map, so tests index it by
            // property name.
            return information.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(information));
        }

        // First start: the guest, its pilot and the first helicopter, then the main menu with the daily bonus taken.
        private static GameRun StartInMainMenu(GameServer.Server server, int experience = 0, string prefs = null)
        {
            // A null prefs path is passed to GameRun as it is.
            var game = new GameRun(prefs, server.Url);
            // Waits until the guest is signed in before closing its notices.
            Until(game, () => (bool)game.Get("ProfileDataLocal+ProfileData", "IsAuthorizedUser"));
            game.Run(NotificationOk, "click Ok");
            Until(game, () => Dialog(game) == "Shop");
            game.Run("click BUY", "click Yes");
            Until(game, () => Dialog(game) == "Helicopter");
            game.Run("click Back");
            Until(game, () => Dialog(game) == "MainMenu");
            game.Run("click TAKE BONUS", NotificationOk);
            // Zero leaves the pilot's experience as the start set it.
            if (experience > 0)
            {
                var pilot = game.Get("Profile", "Pilot");
                pilot.GetType().GetProperty("Experience").SetValue(pilot, experience);
            }

            return game;
        }

        private static string Dialog(GameRun game)
        {
            return game.Get("DialogsHelper", "CurrentDialog").ToString();
        }

        // Runs frames until the condition holds (answers and dialog changes take a few).
        private static void Until(GameRun game, Func<bool> condition)
        {
            // Up to 300 frames, checking before each; the condition may run game commands of its
            // own, such as a screen dump.
            for (var i = 0; i < 300 && !condition(); i++)
            {
                game.Run("frames 1");
            }

            // Checked once more, so a condition that holds after the last frame still passes.
            Assert.True(condition());
        }
    }
}
