/*
 * Lists the rooms of the Photon lobby as a scrolling table, lets the player pick one and join it,
 * and gates the personal-server form by rank. The list lives in Servers and the pick in
 * selectedRoomName. RefreshServers rebuilds the list and drops the pick if its room has gone, and
 * Join looks the pick up again before acting. Awake reads the list once; if the network was not
 * ready then, Update retries until it is. OnGui shows a note instead of the table while the
 * network is not ready or the list is empty.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils.Network;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Multiplayer
{
    /// <summary>
    /// The servers of the game server's lobby, one row each: name, map, game type, players and
    /// length. A row is chosen with a click and joined with Join; Refresh reads the lobby again, and
    /// New server opens the form of a server of the pilot's own, from the rank that may have one.
    /// </summary>
    public static class GuiMenuMultiplayer
    {
        /// <summary>
        /// Reference point for scaling the outer rectangles. Rectangles drawn inside the slider
        /// pass 0, 0 and are measured from the scrolled content.
        /// </summary>
        private const int LeftNotScaleFrom = 480;
        private const int TopNotScaleFrom = 320;
        private const int ListLeft = 140;
        private const int ListTop = 110;
        private const int ListWidth = 680;
        private const int ListHeight = 380;
        /// <summary>
        /// The column widths plus the 10-unit margin add up to 610, which leaves 680 − 610 = 70
        /// units for the game-length column.
        /// </summary>
        private const int RowHeight = 60;
        private const int NameWidth = 250;
        private const int MapWidth = 150;
        private const int GameTypeWidth = 120;
        private const int PlayersWidth = 80;

        private static readonly GuiMenuSlider Slider = new GuiMenuSlider();
        /// <summary>
        /// Filled only by RefreshServers. Drawing and Join read it between refreshes, so the table
        /// does not change on its own.
        /// </summary>
        private static readonly List<ServerInformation> Servers = new List<ServerInformation>();

        /// <summary>
        /// The pick is kept by room name, not by index, so it survives a refresh that rebuilds or
        /// reorders the list.
        /// </summary>
        private static string selectedRoomName;

        /// <summary>
        /// False until the lobby has been read; it is read as soon as it is reached.
        /// </summary>
        private static bool isListRead;

        public static void Awake()
        {
            Slider.Reset();
            // Each opening starts with nothing picked.
            selectedRoomName = null;
            RefreshServers();
        }

        public static void Back()
        {
            GuiMenuCommon.Click.OnBackClick(null);
        }

        public static void OnGui()
        {
            GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);
            GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Multiplayer));
            // The New server button is always drawn; the rank check happens on click.
            GuiMenuCommon.Draw.DrawTopRightButton(120, 0, LocalizationManager.ToLocalizedString(LocalizationKey.NewServer), OnNewServerClick);
            GuiMenuCommon.Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.SelectOnlineRoom).ToUpper());

            // Network state is checked before the list, so the empty-list note appears only once
            // joining is possible.
            if (!NetworkManager.CanJoinMultiplayer)
            {
                // With internet but no connection yet, the note says the game area is being
                // reached; with no internet it says there is no network.
                DrawNote(LocalizationManager.ToLocalizedString(NetworkManager.IsInternetAvailable ? LocalizationKey.ConnectingToGamingArea : LocalizationKey.NoNetwork));
            }
            else if (Servers.Count == 0)
            {
                DrawNote(LocalizationManager.ToLocalizedString(LocalizationKey.NoServersAvailable));
            }
            else
            {
                DrawServers();
            }

            DrawPlayersOnline();

            // Refresh is enabled only when joining is possible. Join is enabled only while the
            // picked room is still in the list.
            GuiMenuCommon.Draw.DrawLeftButtonOnMainWindow(OnRefreshClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Refresh), NetworkManager.CanJoinMultiplayer);
            GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnJoinClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Join), GetSelectedServer() != null);
        }

        public static void Update()
        {
            Slider.Update();

            // If Awake ran before the network was ready, isListRead stayed false. The first frame
            // with CanJoinMultiplayer true reads the list, and after that only Refresh reads it
            // again.
            if (!isListRead && NetworkManager.CanJoinMultiplayer)
            {
                RefreshServers();
            }
        }

        /// <summary>
        /// Reads the lobby's rooms; the choice stays on a room still listed.
        /// </summary>
        private static void RefreshServers()
        {
            // Clearing first means a refresh while the network is down leaves the list empty.
            Servers.Clear();
            // Records whether this read could reach the lobby, which is what lets Update retry a
            // failed first read.
            isListRead = NetworkManager.CanJoinMultiplayer;
            if (isListRead)
            {
                foreach (RoomInfo roomInfo in PhotonNetwork.GetRoomList())
                {
                    Servers.Add(new ServerInformation(roomInfo));
                }
            }

            // A pick whose room no longer appears is dropped, which also disables Join.
            if (GetSelectedServer() == null)
            {
                selectedRoomName = null;
            }
        }

        private static ServerInformation GetSelectedServer()
        {
            // Looked up by room name. Returns null when nothing is picked or the room is no longer
            // listed.
            return selectedRoomName == null ? null : Servers.Find(s => s.RoomName == selectedRoomName);
        }

        /// <summary>
        /// Servers the pilot may not join, by rank or because they are full, read in grey.
        /// </summary>
        private static void DrawServers()
        {
            // Content height is RowHeight per server, so 10 servers make 600 units inside the
            // 380-unit window.
            Slider.BeginSlider(ListLeft, ListTop, ListWidth, ListHeight, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ListWidth, Servers.Count * RowHeight,
                GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

            GUIStyle style = StyleHelper.LabelStyle;
            for (int row = 0; row < Servers.Count; row++)
            {
                int top = row * RowHeight;
                // Rows out of sight are skipped.
                if (!Slider.IsRectVisibleVerticale(top, RowHeight))
                {
                    continue;
                }

                ServerInformation server = Servers[row];
                bool isSelected = server.RoomName == selectedRoomName;
                bool canJoin = CanJoin(server);

                // The picked row uses the highlight texture; the other rows alternate dark and
                // light by row parity.
                Texture cell = GuiMenuManager.Instance.MainMenuTextures[isSelected ? "GUI/Textures/Menu3/MenuStatisticsPositionMy"
                    : row % 2 == 0 ? "GUI/Textures/Menu3/MenuStatisticsCellDark" : "GUI/Textures/Menu3/MenuStatisticsCellLight"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, ListWidth, RowHeight - 2, 0, 0);
                GUI.DrawTexture(rect, cell);
                // Every visible row is clickable, greyed ones included. An unjoinable room can
                // therefore be picked, and Join then reports why it cannot be entered.
                ButtonHelper.Button(rect, OnServerClick, new object[] { server.RoomName }, Slider.VisibleRect, Slider.ScrollPosition);

                FontHelper.SetFontSize(FontSize.Pt24);
                // Grey takes precedence over orange, so a picked row the pilot cannot join stays
                // grey.
                style.normal.textColor = !canJoin ? ColorHelper.GreyColor : isSelected ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                style.alignment = TextAnchor.MiddleLeft;
                // Columns run left to right from a 10-unit margin. Each label starts where the
                // previous column's width ends.
                int left = 10;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, NameWidth, RowHeight, 0, 0);
                LabelHelper.GuiLabel(rect, server.Name, style);
                left += NameWidth;

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, MapWidth, RowHeight, 0, 0);
                LabelHelper.GuiLabel(rect, LevelHelper.GetShortNameOfMap(server.Map), style);
                left += MapWidth;

                style.alignment = TextAnchor.MiddleCenter;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, GameTypeWidth, RowHeight, 0, 0);
                LabelHelper.GuiLabel(rect, GetGameTypeName(server.GameType), style);
                left += GameTypeWidth;

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, PlayersWidth, RowHeight, 0, 0);
                // Capacity is shown as MaxConnections + 1. With 3 connected and MaxConnections 7,
                // the cell reads "3/8".
                LabelHelper.GuiLabel(rect, server.ConnectedPlayers + "/" + (server.MaxConnections + 1), style);
                left += PlayersWidth;

                // GameTime is split as seconds into minutes and zero-padded seconds. For example,
                // 125 gives 2 and 5, shown as "2:05".
                int minutes = server.GameTime / 60;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ListWidth - left, RowHeight, 0, 0);
                LabelHelper.GuiLabel(rect, minutes + ":" + (server.GameTime - minutes * 60).ToString("D2"), style);
            }

            Slider.EndSlider();
            // The scroll bar sits just right of the list, outside the sliding area, which is why
            // it is drawn after EndSlider.
            Slider.DrawVerticalScrollBar(ListLeft + ListWidth, ListTop, ListHeight, LeftNotScaleFrom, TopNotScaleFrom);
        }

        private static void DrawNote(string text)
        {
            FontHelper.SetFontSize(FontSize.Pt30);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.MiddleCenter;
            style.normal.textColor = ColorHelper.LightGreyColor;
            // The note fills the whole list area and is centred in it.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ListLeft, ListTop, ListWidth, ListHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, text, style);
        }

        private static void DrawPlayersOnline()
        {
            // The online count is shown only once the network can be joined.
            if (!NetworkManager.CanJoinMultiplayer)
            {
                return;
            }

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.MiddleCenter;
            style.normal.textColor = ColorHelper.LightGreyColor;
            // Placed 5 units below the list.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, ListLeft, ListTop + ListHeight + 5, ListWidth, 30, LeftNotScaleFrom, TopNotScaleFrom);
            // The text follows the count: "12 players online".
            LabelHelper.GuiLabel(rect, PhotonNetwork.countOfPlayers + LocalizationManager.ToLocalizedString(LocalizationKey.PlayersOnline), style);
        }

        private static bool CanJoin(ServerInformation server)
        {
            // Used only for colouring rows. OnJoinClick repeats both checks and adds the check for
            // an unknown map or game type.
            return !server.HasMaxConnections && server.IsGameAvailableForPlayer(Profile.Pilot.Experience);
        }

        /// <summary>
        /// The team game is GameType.DeathMatch; the deathmatch of all against all FreeForAllMode.
        /// </summary>
        private static string GetGameTypeName(Irrelevant.Assets.Scripts.Menu.GameType gameType)
        {
            switch (gameType)
            {
                case Irrelevant.Assets.Scripts.Menu.GameType.DeathMatch:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.TeamGame);
                case Irrelevant.Assets.Scripts.Menu.GameType.FreeForAllMode:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.DeathMatch);
                default:
                    return string.Empty;
            }
        }

        private static void OnServerClick(object[] parameters)
        {
            // The room name is the only parameter DrawServers packs.
            selectedRoomName = (string)parameters[0];
        }

        private static void OnRefreshClick(object[] parameters)
        {
            RefreshServers();
        }

        /// <summary>
        /// A full server, one of a map or game type this version does not know, or one of a rank too
        /// far above the pilot's, is not joined; otherwise the loading screen is set for its map and
        /// its room is asked for.
        /// </summary>
        private static void OnJoinClick(object[] parameters)
        {
            // The pick is looked up again because the list may have been refreshed after the
            // button was drawn as enabled.
            ServerInformation server = GetSelectedServer();
            if (server == null)
            {
                return;
            }

            // The checks run in this order, each with its own notification, and the first one that
            // fails stops the join.
            if (server.HasMaxConnections)
            {
                // The message gives the same capacity the table shows, MaxConnections + 1.
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.AchievedMaxNumberOfPlayers), server.MaxConnections + 1));
                return;
            }

            if (server.Map == Level.NotImplemented || server.GameType == Irrelevant.Assets.Scripts.Menu.GameType.NotImplemented)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.UpdateToEnterMultiplayer));
                return;
            }

            if (!server.IsGameAvailableForPlayer(Profile.Pilot.Experience))
            {
                // The rank named is one below the owner's rank. For an owner at rank 10, the
                // message asks for rank 9.
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RequiredRank),
                                            RankHelper.GetRankString(RankHelper.GetRankByExperience(server.OwnerExperience) - 1)));
                return;
            }

            // The loading-screen fields are set before JoinServer is called. Description is
            // cleared and IsOnline marks the load as online.
            GuiMenuLoadingLevel.LevelToLoad = server.Map;
            GuiMenuLoadingLevel.Description = null;
            GuiMenuLoadingLevel.IsOnline = true;
            PhotonNetworkManager.JoinServer(server);
        }

        private static void OnNewServerClick(object[] parameters)
        {
            // A pilot below MinRankForCreatingPersonalServers is told the rank needed, and the
            // form does not open.
            if (Profile.Pilot.Rank < RankHelper.MinRankForCreatingPersonalServers)
            {
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RequiredRank),
                                            RankHelper.GetRankString(RankHelper.MinRankForCreatingPersonalServers)));
                return;
            }

            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.NewServer, 0.3f);
        }
    }
}
