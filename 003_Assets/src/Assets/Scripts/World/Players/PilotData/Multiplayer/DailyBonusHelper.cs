using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Multiplayer
{
    /// <summary>
    /// The daily bonus: silver that can be taken once a day (UTC). Taking it on consecutive days
    /// climbs a ladder of five days; after the fifth day, or after a missed day, the ladder starts
    /// again. While today's bonus waits, its window is drawn over the main menu.
    /// </summary>
    public static class DailyBonusHelper
    {
        private const string KeyLastDay = "DailyBonusLastDay";
        private const string KeyDaysInRow = "DailyBonusDaysInRow";
        private const string DayFormat = "yyyy-MM-dd";

        private const int WindowLeftNotScaleFrom = 480;
        private const int WindowTopNotScaleFrom = 320;
        private const int FrameStep = 130;

        /// <summary>
        /// Silver for the first to the fifth day in a row.
        /// </summary>
        private static readonly int[] SilverForDays = { 1000, 2000, 3000, 4000, 5000 };

        public static int DaysCount
        {
            get { return SilverForDays.Length; }
        }

        /// <summary>
        /// The bonus waits once a day, and only while the game is online, as the bank is.
        /// </summary>
        public static bool CanTakeBonus
        {
            get { return !Profile.NoPilots && NetworkManager.IsInternetAvailable && LastDay != Today; }
        }

        /// <summary>
        /// True while the window is up over the main menu: today's bonus waits and nothing else
        /// asks for the player.
        /// </summary>
        public static bool IsWindowShown
        {
            get { return CanTakeBonus && !AlertHelper.IsActive && !GuiTournamentMain.Visible && !GuiMenuCommon.Click.IsDialogLoading; }
        }

        /// <summary>
        /// The ladder day of the bonus that waits today, or of the one taken today.
        /// </summary>
        public static int CurrentDayIndex
        {
            get
            {
                if (LastDay == Today)
                {
                    return (DaysInRow - 1) % DaysCount;
                }
                return LastDay == Yesterday ? DaysInRow % DaysCount : 0;
            }
        }

        private static string Today
        {
            get { return DateTime.UtcNow.ToString(DayFormat); }
        }

        private static string Yesterday
        {
            get { return DateTime.UtcNow.AddDays(-1).ToString(DayFormat); }
        }

        private static string LastDay
        {
            get { return PlayerPrefs.GetString(KeyLastDay, string.Empty); }
        }

        private static int DaysInRow
        {
            get { return PlayerPrefs.GetInt(KeyDaysInRow, 0); }
        }

        public static int GetSilverForDay(int dayIndex)
        {
            return SilverForDays[Mathf.Clamp(dayIndex, 0, DaysCount - 1)];
        }

        /// <summary>
        /// Pays today's silver and moves the ladder on; does nothing when it was taken today.
        /// </summary>
        public static void TakeBonus()
        {
            if (!CanTakeBonus)
            {
                return;
            }

            int dayIndex = CurrentDayIndex;
            int silver = GetSilverForDay(dayIndex);

            PlayerPrefs.SetInt(KeyDaysInRow, dayIndex + 1);
            PlayerPrefs.SetString(KeyLastDay, Today);
            PlayerPrefs.Save();

            Profile.Pilot.Money += silver;
            Profile.SynchronizeWithPlayerPrefs();
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BonusForSupportUnitAction, "DailyBonus", silver, false, false, string.Empty);

            AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.GetBonusMessage),
                MoneyHelper.GetFormattedMoneyString(silver), LocalizationManager.ToLocalizedString(LocalizationKey.Silver).ToLower()));
        }

        /// <summary>
        /// The window over the main menu.
        /// </summary>
        public static void OnGui()
        {
            if (!IsWindowShown)
            {
                return;
            }

            Texture background = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusBackground"];
            int left = WindowLeftNotScaleFrom - background.width / 2;
            int top = WindowTopNotScaleFrom - background.height / 2;

            GuiMenuCommon.Draw.DrawLoadingScreen(0.5f, 0f);

            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, background.width, background.height, WindowLeftNotScaleFrom, WindowTopNotScaleFrom);
            GUI.DrawTexture(rect, background);

            FontHelper.SetFontSize(FontSize.Pt36);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.OrangeColor;
            style.alignment = TextAnchor.UpperCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 15, background.width, 50, WindowLeftNotScaleFrom, WindowTopNotScaleFrom);
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.DailyBonus).ToUpper(), style);

            DrawDays(WindowLeftNotScaleFrom - FrameStep * DaysCount / 2, top + 75, WindowLeftNotScaleFrom, WindowTopNotScaleFrom);

            DrawTakeButton(WindowLeftNotScaleFrom, top + background.height - 80, WindowLeftNotScaleFrom, WindowTopNotScaleFrom);
        }

        /// <summary>
        /// The ladder: a frame per day with its silver; days already taken are ticked, the current
        /// day is lit and the later days are dimmed.
        /// </summary>
        public static void DrawDays(int left, int top, int leftNotScaleFrom, int topNotScaleFrom)
        {
            Texture frame = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusFrame"];
            Texture coin = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusSilverCoin"];
            Texture done = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusDoneIcon"];

            int currentDayIndex = CurrentDayIndex;
            bool isCurrentTaken = !CanTakeBonus;
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.UpperCenter;

            for (int dayIndex = 0; dayIndex < DaysCount; dayIndex++)
            {
                int frameLeft = left + dayIndex * FrameStep + (FrameStep - frame.width) / 2;
                bool isTaken = dayIndex < currentDayIndex || (dayIndex == currentDayIndex && isCurrentTaken);

                ColorHelper.SetOpacity(dayIndex > currentDayIndex ? 0.5f : 1f);

                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, top, frame.width, frame.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, frame);

                FontHelper.SetFontSize(FontSize.Pt24);
                style.normal.textColor = dayIndex == currentDayIndex ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, top + 5, frame.width, 30, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(rect, string.Format("{0} {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Day), dayIndex + 1), style);

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft + (frame.width - coin.width) / 2, top + (frame.height - coin.height) / 2, coin.width, coin.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, coin);

                FontHelper.SetFontSize(FontSize.Pt30);
                style.normal.textColor = ColorHelper.LightGreyColor;
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, top + frame.height - 40, frame.width, 35, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(rect, MoneyHelper.GetFormattedMoneyString(GetSilverForDay(dayIndex)), style);

                if (isTaken)
                {
                    rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft + frame.width - done.width, top + frame.height - done.height, done.width, done.height, leftNotScaleFrom, topNotScaleFrom);
                    GUI.DrawTexture(rect, done);
                }
            }

            ColorHelper.ResetOpacity();
        }

        /// <summary>
        /// The take button centred on centerLeft while the bonus waits; once taken, the silver of
        /// tomorrow's bonus in its place.
        /// </summary>
        public static void DrawTakeButton(int centerLeft, int top, int leftNotScaleFrom, int topNotScaleFrom)
        {
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.MiddleCenter;
            FontHelper.SetFontSize(FontSize.Pt30);

            if (CanTakeBonus)
            {
                Texture button = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDailyBonusButton"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, centerLeft - button.width / 2, top, button.width, button.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, button);
                ButtonHelper.Button(rect, TakeBonus);

                style.normal.textColor = Color.white;
                LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.TakeBonus).ToUpper(), style);
            }
            else
            {
                int tomorrowDayIndex = (CurrentDayIndex + 1) % DaysCount;
                style.normal.textColor = ColorHelper.LightGreyColor;
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, centerLeft - 300, top, 600, 50, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(rect, string.Format("{0}: {1}", LocalizationManager.ToLocalizedString(LocalizationKey.TomorrowBonus),
                    MoneyHelper.GetFormattedMoneyString(GetSilverForDay(tomorrowDayIndex), true)), style);
            }
        }
    }
}
