/*
 * Draws the in-game multiplayer statistics screen: a scrollable rating table of players and a row
 * of menu icons. Joystick presses are routed to the same actions the icons trigger. OnGui draws
 * the table through the shared static slider and then the icons. Update advances that slider and,
 * when a pad is known and no level is loading, feeds joystick input that moves selectedIndex and
 * calls PressedButtonByIndex. In free-fly training, or when chat is hidden, the Chat icon is left
 * out, so the row holds four icons instead of five and every later index shifts down by one.
 */
using System.Collections.Generic;
using GameEngine.Data;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.GuiMenu;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Irrelevant.Assets.Scripts.World.Players;
using TournamentUtils.Models;
using UnityEngine;

public static partial class GuiMenuInGameMultiplayerStatistics
{
    private static readonly GuiMenuSlider Slider = new GuiMenuSlider();

    /// <summary>
    /// Starts on the Statistics icon, which is index 3 in the five-icon row and index 2 in the
    /// four-icon row without Chat.
    /// </summary>
    private static int selectedIndex = !PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat ? 3 : 2;

    public static void OnGui()
    {
        DrawListOfPlayers();
        DrawIcons();
    }

    public static void Update()
    {
        // The slider is updated every frame, even when the joystick branch below is skipped.
        Slider.Update();
        if (!GuiMenuLoadingLevel.IsShowing && JoystickGameController.IsHasKnowPads)
        {
            GuiMenuJoystick.Update();
            GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
        }
    }

    private static void PressedButtonByIndex()
    {
        // True when Chat is absent. Then index 1 is Options, 2 is Statistics, 3 is Main Menu and 4
        // does nothing. With Chat present, 1 is Chat, 2 Options, 3 Statistics and 4 Main Menu.
        bool haveToMove = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat;
        switch (selectedIndex)
        {
            case 0:
                GuiMenuInGamePause.OnMultiplayerResumeClick();
                break;
            case 1:
                if (haveToMove)
                {
                    GuiMenuInGamePause.OnMultiplayerOptionsClick();
                }
                else
                {
                    GuiMenuInGamePause.OnMultiplayerChatClick();
                }

                break;
            case 2:
                if (haveToMove)
                {
                    GuiMenuInGamePause.OnMultiplayerStatisticsClick();
                }
                else
                {
                    GuiMenuInGamePause.OnMultiplayerOptionsClick();
                }

                break;
            case 3:
                if (haveToMove)
                {
                    OnMainMenuClick();
                }
                else
                {
                    GuiMenuInGamePause.OnMultiplayerStatisticsClick();
                }

                break;
            case 4:
                if (!haveToMove)
                {
                    OnMainMenuClick();
                }

                break;
        }
    }

    public static void SetSelectedIndexToDefault()
    {
        // Uses the same condition as the field initializer, so a reset lands on Statistics in
        // either layout.
        if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
        {
            selectedIndex = 3;
        }
        else
        {
            selectedIndex = 2;
        }
    }

    private static void DrawIcons()
    {
        int position = 0;
        int length = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat ? 4 : 5;
        // Clamps a selection left over from the five-icon layout; for example, 4 becomes 3 when
        // length is 4. This runs only when a pad is known.
        if (selectedIndex > length - 1 && JoystickGameController.IsHasKnowPads)
        {
            selectedIndex = length - 1;
        }

        // Each icon's slot and highlight come from the running position, so the order drawn here
        // must match the index mapping in PressedButtonByIndex.
        Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), GuiMenuInGamePause.OnMultiplayerResumeClick, position, length, position == selectedIndex, false);
        position++;
        if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
        {
            Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"], LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(), GuiMenuInGamePause.OnMultiplayerChatClick, position, length, position == selectedIndex, false);
            position++;
        }

        Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"], LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), GuiMenuInGamePause.OnMultiplayerOptionsClick, position, length, position == selectedIndex, false);
        position++;
        Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconStatistics"], LocalizationManager.ToLocalizedString(LocalizationKey.Statistics).ToUpper(), GuiMenuInGamePause.OnMultiplayerStatisticsClick, position, length, position == selectedIndex, false);
        position++;
        Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnMainMenuClick, position, length, position == selectedIndex, false);
    }

    private static void OnMainMenuClick()
    {
        // Sets the loading screen's NeedToDrawTournamentBack flag from whether a tournament game
        // is active, before the main-menu action runs.
        GuiMenuLoadingLevel.NeedToDrawTournamentBack = NetworkManager.CurrentTournamentGame != null;
        GuiMenuInGamePause.OnMultiplayerMainMenuClick();
    }

    private static void DrawListOfPlayers()
    {
        if (GameContent.Instance.PlayersRating != null)
        {
            Team team;
            List<KeyValuePair<int, RatingRecord>> ratingList = GameContent.Instance.PlayersRating.GetRatingTable(out team);
            if (ratingList != null)
            {
                bool isTournament = NetworkManager.CurrentTournamentGame != null;
                // Tournament tables are 60 wider, and x moves left by half of that (30), so the
                // wider panel keeps the same centre.
                int additionalWidth = isTournament ? 60 : 0;

                // Content height grows with the number of rows, while the visible height fits six
                // rows. With 10 players the content is 10 rows minus 9 and scrolls; with 6 or
                // fewer it fits without scrolling.
                int innerHeight = Consts.StatisticsItemSmallHeight * ratingList.Count - 9;
                int outerWidth = 730 + additionalWidth;
                int outerHeight = Consts.StatisticsItemSmallHeight * 6 - 9;
                int x = Consts.MainWindowSmallLeft - additionalWidth / 2;
                int y = Consts.MainWindowSmallTopNotScaleFrom;

                // BeginSlider and EndSlider must bracket DrawListOnSlider so the rows are drawn
                // inside the scrolled region. The scroll bar is then placed at the panel's right
                // edge, x + outerWidth.
                Slider.BeginSlider(x, 71, outerWidth, outerHeight, Consts.MainWindowSmallLeftNotScaleFrom, y, 0, 0, outerWidth, innerHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
                DrawListOnSlider(ratingList);
                Slider.EndSlider();
                Slider.DrawVerticalScrollBar(x + outerWidth, 71, outerHeight, Consts.MainWindowSmallLeftNotScaleFrom, y);
            }
        }
    }
}
