/*
 * Draws the rows of the in-game statistics list inside the slider, in the order of the list it is
 * given. Each row is laid out left to right with a running x offset, so a column's position
 * depends on every column before it. All text goes through the one shared LabelStyle, whose font
 * size, colour and alignment are set again before each label, so the values left by one label
 * never carry into the next.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.World.Players;
using UnityEngine;
using Consts = Irrelevant.Assets.Scripts.GuiMenu.Consts;

public static partial class GuiMenuInGameMultiplayerStatistics
{
    private const int PlaceWidth = 60;
    /// <summary>
    /// Shared by the rating column and the deaths column, so together they take 240 of the row.
    /// </summary>
    private const int ValueWidth = 120;
    /// <summary>
    /// Only rows 0 to 2 get a medal, drawn from MenuTournamentPlace1 to MenuTournamentPlace3.
    /// </summary>
    private const int TournamentPlacesCount = 3;

    /// <summary>
    /// One row of the slider per player, best rating first: the place (with its medal in a
    /// tournament, whose rows are wider for it), the team's colour in a team game, the pilot's name,
    /// the rating and the deaths. The player's own row reads in orange.
    /// </summary>
    private static void DrawListOnSlider(List<KeyValuePair<int, RatingRecord>> ratingList)
    {
        bool isTournament = NetworkManager.CurrentTournamentGame != null;
        int medalWidth = isTournament ? 60 : 0;
        // Example: a tournament row is 730 + 60 = 790 wide; otherwise it is 730.
        int rowWidth = 730 + medalWidth;

        Texture rowBack = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuStatisticsSmall"];
        GUIStyle style = StyleHelper.LabelStyle;

        for (int row = 0; row < ratingList.Count; row++)
        {
            // Rows are stacked back to back, so row 2 starts at twice the item height.
            int top = row * Consts.StatisticsItemSmallHeight;
            // Rows out of sight are skipped.
            if (!Slider.IsRectVisibleVerticale(top, Consts.StatisticsItemSmallHeight))
            {
                continue;
            }

            int userId = ratingList[row].Key;
            RatingRecord record = ratingList[row].Value;
            Helicopter helicopter = PlayerFactory.GetHelicopter(userId);
            bool isMine = PlayerFactory.IsMineHelicopter(userId);

            // Each cell uses the item height less 9, which leaves a gap between rows and lets
            // labels centre vertically on the background.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, rowWidth, Consts.StatisticsItemSmallHeight - 9, 0, 0);
            GUI.DrawTexture(rect, rowBack);

            int left = 0;
            if (isTournament)
            {
                if (row < TournamentPlacesCount)
                {
                    Texture medal = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentPlace" + (row + 1)];
                    // Centres the medal in its column by integer division: a 40-wide medal sits at
                    // x = (60 - 40) / 2 = 10.
                    rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (medalWidth - medal.width) / 2, top + (Consts.StatisticsItemSmallHeight - 9 - medal.height) / 2, medal.width, medal.height, 0, 0);
                    GUI.DrawTexture(rect, medal);
                }

                // The offset moves on for every tournament row, with or without a medal, so the
                // later columns stay aligned.
                left += medalWidth;
            }

            // Set again on each row because the deaths label of the previous row left the size at
            // Pt24.
            FontHelper.SetFontSize(FontSize.Pt30);
            style.normal.textColor = isMine ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
            style.alignment = TextAnchor.MiddleCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, PlaceWidth, Consts.StatisticsItemSmallHeight - 9, 0, 0);
            // The place shown is the list index plus one, so the caller's order decides the
            // places.
            LabelHelper.GuiLabel(rect, (row + 1).ToString(), style);
            left += PlaceWidth;

            // In a team game a bar of the team's colour stands before the name.
            if (helicopter != null && Options.GameType == GameType.DeathMatch)
            {
                Texture teamTexture = CommonGameObject.Instance.MenuAndGameTextures[helicopter.PlayerTeam == Team.Team2 ? "GUI/Textures/Menu3/MenuTeam2" : "GUI/Textures/Menu3/MenuTeam1"];
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + (Consts.StatisticsItemSmallHeight - 9 - teamTexture.height) / 2, teamTexture.width, teamTexture.height, 0, 0);
                GUI.DrawTexture(rect, teamTexture);
                left += teamTexture.width + 5;
            }

            // The name takes what is left after the two value columns: with no medal and no team
            // bar, 730 - 60 - 240 = 430.
            int nameWidth = rowWidth - left - 2 * ValueWidth;
            style.alignment = TextAnchor.MiddleLeft;
            // Ids of 0 or less have no per-id colour and are drawn almost white.
            style.normal.textColor = isMine ? ColorHelper.OrangeColor : userId > 0 ? Irrelevant.Assets.Scripts.GUI.GuiColorManager.GetColorById(userId) : ColorHelper.AlmostWhiteColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, nameWidth, Consts.StatisticsItemSmallHeight - 9, 0, 0);
            // A player with no helicopter still gets a row, with an empty name.
            LabelHelper.GuiLabel(rect, helicopter != null ? helicopter.UserName : string.Empty, style);
            left += nameWidth;

            style.alignment = TextAnchor.MiddleCenter;
            style.normal.textColor = ColorHelper.OrangeColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ValueWidth, Consts.StatisticsItemSmallHeight - 9, 0, 0);
            LabelHelper.GuiLabel(rect, Mathf.RoundToInt(record.Rating).ToString(), style);
            left += ValueWidth;

            FontHelper.SetFontSize(FontSize.Pt24);
            style.normal.textColor = ColorHelper.LightGreyColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ValueWidth, Consts.StatisticsItemSmallHeight - 9, 0, 0);
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Deaths) + " " + record.DeathCount, style);
        }
    }
}
