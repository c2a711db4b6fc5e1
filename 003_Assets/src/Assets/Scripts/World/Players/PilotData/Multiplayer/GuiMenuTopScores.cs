/*
 * Shows the top-score tables read through TopScoresManager. On the left is a scrolling column of
 * categories, one per OrderBy value; on the right, a scrolling table for the chosen category and a
 * line with the pilot's own place. The chosen category in currentOrderBy and the direction in
 * isAscending are the shared state; clicking a category or the sort header changes them, and the
 * next OnGui pass asks TopScoresManager for the matching data. Awake requests the current category
 * before the first draw and resets the direction. Every part reads the manager's data on each
 * pass, so rows appear on the first pass after the table holds scores.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Multiplayer
{
    /// <summary>
    /// The statistics screen: on the left every order the top scores can be read in, on the right
    /// the table of the pilot and the pilot's friends in the chosen order, and under it the pilot's
    /// own place among all pilots.
    /// </summary>
    public static class GuiMenuTopScores
    {
        /// <summary>
        /// Reference point for scaling the outer rectangles. Rectangles inside a slider pass 0, 0
        /// and are measured from the scrolled content.
        /// </summary>
        private const int LeftNotScaleFrom = 480;
        private const int TopNotScaleFrom = 320;
        private const int CategoriesLeft = 20;
        private const int CategoriesTop = 70;
        private const int CategoryWidth = 200;
        private const int CategoryHeight = 50;
        private const int CategoriesHeight = 510;
        /// <summary>
        /// The table starts 15 units right of the category column, which ends at 20 + 200 = 220.
        /// </summary>
        private const int TableLeft = 235;
        private const int TableTop = 70;
        private const int TableWidth = 705;
        private const int RowHeight = 40;
        /// <summary>
        /// The rows' window below the header shows 440 / 40 = 11 rows at a time.
        /// </summary>
        private const int TableHeight = 440;
        private const int PlaceWidth = 90;
        /// <summary>
        /// The name column gets what the place and value columns leave: 705 − 90 − 200 − 10 = 405
        /// units after a 10-unit gap.
        /// </summary>
        private const int ValueWidth = 200;

        private static readonly GuiMenuSlider CategoriesSlider = new GuiMenuSlider();
        private static readonly GuiMenuSlider TableSlider = new GuiMenuSlider();

        /// <summary>
        /// Static and untouched by Awake, so the screen reopens on the last chosen category.
        /// </summary>
        private static OrderBy currentOrderBy = OrderBy.FragsOnPlayers;
        /// <summary>
        /// False shows the table in the order TopScoresManager returns it; true reverses it on
        /// screen.
        /// </summary>
        private static bool isAscending;

        public static void Awake()
        {
            CategoriesSlider.Reset();
            TableSlider.Reset();
            // Each opening starts in the returned order, with the down arrow.
            isAscending = false;
            // Asks for the table and the pilot's own score now, so they are loading while drawn.
            TopScoresManager.GetBy(currentOrderBy);
            TopScoresManager.GetMineScoreBy(currentOrderBy);
        }

        public static void Back()
        {
            GuiMenuCommon.Click.OnBackClick(null);
        }

        public static void OnGui()
        {
            GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);
            GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Statistics));

            Texture background = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTopScoresBack"];
            // The background is drawn first at its own texture size, so the categories, table and
            // own-score line sit on top of it.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 10, 54, background.width, background.height, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, background);

            DrawCategories();
            DrawTable();
            DrawMineScore();
        }

        public static void Update()
        {
            CategoriesSlider.Update();
            TableSlider.Update();
        }

        /// <summary>
        /// Every order, each under the name of its group.
        /// </summary>
        private static void DrawCategories()
        {
            // One category per OrderBy value, in enum order. The content is 50 units per value
            // inside the 510-unit window.
            var orders = (OrderBy[])Enum.GetValues(typeof(OrderBy));
            CategoriesSlider.BeginSlider(CategoriesLeft, CategoriesTop, CategoryWidth, CategoriesHeight, LeftNotScaleFrom, TopNotScaleFrom,
                0, 0, CategoryWidth, orders.Length * CategoryHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

            GUIStyle style = StyleHelper.LabelStyle;
            for (int index = 0; index < orders.Length; index++)
            {
                OrderBy orderBy = orders[index];
                bool isSelected = orderBy == currentOrderBy;
                int top = index * CategoryHeight;

                Texture texture = GuiMenuManager.Instance.MainMenuTextures[isSelected ? "GUI/Textures/Menu3/MenuCategoryBig" : "GUI/Textures/Menu3/MenuCategorySmall"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, CategoryWidth, CategoryHeight - 2, 0, 0);
                GUI.DrawTexture(rect, texture);
                // The order is the only parameter passed to OnCategoryClick.
                ButtonHelper.Button(rect, OnCategoryClick, new object[] { orderBy }, CategoriesSlider.VisibleRect, CategoriesSlider.ScrollPosition);

                style.alignment = TextAnchor.UpperLeft;
                FontHelper.SetFontSize(FontSize.Pt18);
                style.normal.textColor = ColorHelper.LightGreyColor;
                // The small group name sits on top and the larger order name below it.
                // BulletsAccuracy reads Bullet over Accuracy, and DeathsPerHour reads Deaths over
                // the per-hour text.
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, top + 2, CategoryWidth - 10, 22, 0, 0);
                LabelHelper.GuiLabel(rect, GetGroupName(orderBy).ToUpper(), style);

                FontHelper.SetFontSize(FontSize.Pt24);
                style.normal.textColor = isSelected ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, top + 21, CategoryWidth - 10, 28, 0, 0);
                LabelHelper.GuiLabel(rect, GetOrderName(orderBy), style);
            }

            CategoriesSlider.EndSlider();
        }

        /// <summary>
        /// The header with the sort switch, then a row per score; the pilot's own row is marked.
        /// </summary>
        private static void DrawTable()
        {
            // Read on every pass for the current order. After a category click, this is where the
            // new order is next asked for.
            TopScores topScores = TopScoresManager.GetBy(currentOrderBy);

            Texture caption = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuCategoryCaption"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft, TableTop, TableWidth, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, caption);

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.OrangeColor;
            style.alignment = TextAnchor.MiddleCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft, TableTop, PlaceWidth, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, "#", style);
            style.alignment = TextAnchor.MiddleLeft;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft + PlaceWidth + 10, TableTop, TableWidth - PlaceWidth - ValueWidth - 10, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.PlayerName), style);
            style.alignment = TextAnchor.MiddleCenter;
            // The value caption is 40 units narrower than its column, leaving room for the sort
            // arrow drawn 35 units from the table's right edge.
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft + TableWidth - ValueWidth, TableTop, ValueWidth - 40, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, GetOrderName(currentOrderBy), style);

            Texture sort = GuiMenuManager.Instance.MainMenuTextures[isAscending ? "GUI/Textures/Menu3/MenuSortUp" : "GUI/Textures/Menu3/MenuSortDown"];
            // The arrow is centred vertically in the header. For a 16-high texture, (40 − 16) / 2
            // = 12.
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft + TableWidth - 35, TableTop + (RowHeight - sort.height) / 2, sort.width, sort.height, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, sort);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft + TableWidth - ValueWidth, TableTop, ValueWidth, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            // The whole 200-wide value header, arrow included, toggles the direction.
            ButtonHelper.Button(rect, OnSortClick);

            // The table is empty while it loads, and until a first load succeeds.
            List<PilotScore> scores = topScores.ScoresTable;
            if (scores.Count == 0)
            {
                style.normal.textColor = ColorHelper.LightGreyColor;
                style.alignment = TextAnchor.MiddleCenter;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft, TableTop + RowHeight, TableWidth, TableHeight, LeftNotScaleFrom, TopNotScaleFrom);
                // With internet the empty table reads as loading, without it as no network. The
                // slider and rows are skipped entirely.
                LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(NetworkManager.IsInternetAvailable ? LocalizationKey.Loading : LocalizationKey.NoNetwork), style);
                return;
            }

            // Rows start under the header, with content 40 units per score. For example, 25 scores
            // make 1000 units inside the 440-unit window.
            TableSlider.BeginSlider(TableLeft, TableTop + RowHeight, TableWidth, TableHeight, LeftNotScaleFrom, TopNotScaleFrom,
                0, 0, TableWidth, scores.Count * RowHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
            for (int row = 0; row < scores.Count; row++)
            {
                // Rows out of sight are skipped.
                if (TableSlider.IsRectVisibleVerticale(row * RowHeight, RowHeight))
                {
                    // Ascending only reverses the index, and no new request is made. With 5
                    // scores, screen row 0 shows scores[4] and row 4 shows scores[0].
                    DrawScore(scores[isAscending ? scores.Count - 1 - row : row], row);
                }
            }
            TableSlider.EndSlider();
        }

        private static void DrawScore(PilotScore score, int row)
        {
            // row is the screen row, not the score's index, so positions and the dark-and-light
            // alternation follow the screen even when the order is reversed.
            int top = row * RowHeight;
            bool isMine = IsMine(score);
            bool isDark = row % 2 == 0;

            // For the pilot's own row, only the place cell takes the highlight texture. The rest
            // of the row keeps the alternating cell and the text turns orange.
            Texture place = GuiMenuManager.Instance.MainMenuTextures[isMine ? "GUI/Textures/Menu3/MenuStatisticsPositionMy"
                : isDark ? "GUI/Textures/Menu3/MenuStatisticsPositionDark" : "GUI/Textures/Menu3/MenuStatisticsPositionLight"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, PlaceWidth, RowHeight - 2, 0, 0);
            GUI.DrawTexture(rect, place);

            Texture cell = GuiMenuManager.Instance.MainMenuTextures[isDark ? "GUI/Textures/Menu3/MenuStatisticsCellDark" : "GUI/Textures/Menu3/MenuStatisticsCellLight"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, PlaceWidth + 2, top, TableWidth - PlaceWidth - 2, RowHeight - 2, 0, 0);
            GUI.DrawTexture(rect, cell);

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = isMine ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
            style.alignment = TextAnchor.MiddleCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, PlaceWidth, RowHeight, 0, 0);
            // Place belongs to the score, not to the screen row, so reversing the table reverses
            // the numbers shown as well.
            LabelHelper.GuiLabel(rect, score.Place.ToString(), style);

            style.alignment = TextAnchor.MiddleLeft;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, PlaceWidth + 10, top, TableWidth - PlaceWidth - ValueWidth - 10, RowHeight, 0, 0);
            LabelHelper.GuiLabel(rect, score.PilotName, style);

            style.alignment = TextAnchor.MiddleCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableWidth - ValueWidth, top, ValueWidth, RowHeight, 0, 0);
            LabelHelper.GuiLabel(rect, FormatValue(currentOrderBy, score.Value), style);
        }

        /// <summary>
        /// The pilot's place among all pilots, under the table.
        /// </summary>
        private static void DrawMineScore()
        {
            // Null until the pilot's score is available, and shown as loading meanwhile.
            PilotScore mineScore = TopScoresManager.GetMineScoreBy(currentOrderBy);
            // A positive place gives the name, the number, the localized place word and the value,
            // as in "Name: 12 place, 340". A place of 0 or below leaves the place out and shows
            // only the name and value.
            string text = mineScore == null
                ? LocalizationManager.ToLocalizedString(LocalizationKey.Loading)
                : mineScore.Place > 0
                    ? string.Format("{0}: {1} {2}, {3}", Profile.Pilot.Name, mineScore.Place, LocalizationManager.ToLocalizedString(LocalizationKey.Place),
                        FormatValue(currentOrderBy, mineScore.Value))
                    : string.Format("{0}: {1}", Profile.Pilot.Name, FormatValue(currentOrderBy, mineScore.Value));

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.OrangeColor;
            style.alignment = TextAnchor.MiddleCenter;
            Texture place = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuStatisticsPositionMy"];
            // Placed below the table at 70 + 40 + 440 + 10 = 560.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, TableLeft, TableTop + RowHeight + TableHeight + 10, TableWidth, RowHeight, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, place);
            LabelHelper.GuiLabel(rect, text, style);
        }

        private static bool IsMine(PilotScore score)
        {
            // Both the user id and the pilot name must match, so a different pilot name under the
            // same user id is not highlighted.
            return score.ProfileUserId == Profile.UserId && score.PilotName == Profile.Pilot.Name;
        }

        /// <summary>
        /// Flight time reads as hours and minutes, accuracies and the share of wins as percents, the
        /// counts as whole numbers and the rates with two decimals.
        /// </summary>
        private static string FormatValue(OrderBy orderBy, double value)
        {
            switch (orderBy)
            {
                case OrderBy.FlightTime:
                    // The cast truncates to whole units before formatting as hours and minutes.
                    return MoneyHelper.GetFormattedTimeHourMinutesString((int)value, true);
                case OrderBy.BulletsAccuracy:
                case OrderBy.AutoRocketsAccuracy:
                case OrderBy.RocketsAccuracy:
                case OrderBy.WonPercent:
                    // At most one decimal is shown: 87.46 reads "87.5%" and 90 reads "90%".
                    return string.Format("{0:0.#}%", value);
                case OrderBy.FragsOnBots:
                case OrderBy.FragsOnPlayers:
                    // Frag counts are truncated to int and formatted like money amounts.
                    return MoneyHelper.GetFormattedMoneyString((int)value);
                default:
                    // Up to two decimals are shown: 3.456 reads "3.46" and 2 reads "2". This
                    // covers the hourly rates, FragsPerGame and any order not listed above.
                    return value.ToString("0.##");
            }
        }

        private static string GetGroupName(OrderBy orderBy)
        {
            LocalizationKey key;
            switch (orderBy)
            {
                case OrderBy.BulletsAccuracy:
                case OrderBy.BulletHitsPerHour:
                    key = LocalizationKey.Bullet;
                    break;
                case OrderBy.AutoRocketsAccuracy:
                case OrderBy.AutoRocketHitsPerHour:
                    key = LocalizationKey.AutoLock;
                    break;
                case OrderBy.RocketsAccuracy:
                case OrderBy.RocketHitsPerHour:
                    key = LocalizationKey.Rocket;
                    break;
                case OrderBy.WonPercent:
                case OrderBy.WonPerHour:
                    key = LocalizationKey.GamesWon;
                    break;
                case OrderBy.DeathsPerHour:
                    key = LocalizationKey.Deaths;
                    break;
                case OrderBy.CrashesPerHour:
                    key = LocalizationKey.Crashes;
                    break;
                case OrderBy.FlightTime:
                    key = LocalizationKey.Flown;
                    break;
                default:
                    // The default covers FragsOnBots, FragsOnPlayers, FragsPerGame and any order
                    // not listed above.
                    key = LocalizationKey.Frags;
                    break;
            }
            return LocalizationManager.ToLocalizedString(key);
        }

        private static string GetOrderName(OrderBy orderBy)
        {
            LocalizationKey key;
            switch (orderBy)
            {
                case OrderBy.FragsOnBots:
                    key = LocalizationKey.FragsAtSingleplayer;
                    break;
                case OrderBy.FragsOnPlayers:
                    key = LocalizationKey.FragsAtMultiplayer;
                    break;
                case OrderBy.BulletsAccuracy:
                case OrderBy.AutoRocketsAccuracy:
                case OrderBy.RocketsAccuracy:
                    key = LocalizationKey.Accuracy;
                    break;
                case OrderBy.BulletHitsPerHour:
                case OrderBy.AutoRocketHitsPerHour:
                case OrderBy.RocketHitsPerHour:
                    key = LocalizationKey.HitsPerHour;
                    break;
                case OrderBy.WonPercent:
                    key = LocalizationKey.WonPercent;
                    break;
                case OrderBy.WonPerHour:
                    key = LocalizationKey.WonPerHour;
                    break;
                case OrderBy.FragsPerGame:
                    key = LocalizationKey.PerGame;
                    break;
                case OrderBy.FlightTime:
                    key = LocalizationKey.Time;
                    break;
                default:
                    // The default covers DeathsPerHour, CrashesPerHour and any order not listed
                    // above, all named as per hour.
                    key = LocalizationKey.PerHour;
                    break;
            }
            return LocalizationManager.ToLocalizedString(key);
        }

        private static void OnCategoryClick(object[] objects)
        {
            currentOrderBy = (OrderBy)objects[0];
            // The new order's table starts at the top; the direction is kept.
            TableSlider.Reset();
        }

        private static void OnSortClick()
        {
            // Only the screen order changes, since DrawTable reverses the same list. The reset
            // makes the reversed table start at the top.
            isAscending = !isAscending;
            TableSlider.Reset();
        }
    }
}
