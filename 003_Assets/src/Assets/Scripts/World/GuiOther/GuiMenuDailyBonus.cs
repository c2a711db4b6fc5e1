/*
 * Draws the daily bonus tab on each GUI pass: the main window, then the day ladder and its take
 * button from DailyBonusHelper, then one row for each daily task that FreeBonusHelper has. A row
 * shows the task's name and progress, then either a completed mark or a prize button. Clicking the
 * button passes the task's FreeBonus value to OnGetBonusClick, which completes that task's current
 * state.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Assets.Scripts.World.Players.PilotData.Multiplayer;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.GuiOther
{
    /// <summary>
    /// The daily bonus tab of the purchase screen: the ladder of the daily bonus with its take
    /// button, and under it the daily tasks (flight time, online frags) the pilot has, each with
    /// its progress and a button to take its prize once done.
    /// </summary>
    public static class GuiMenuDailyBonus
    {
        /// <summary>
        /// These are unscaled layout units. The ladder and the task rows share a span ItemWidth +
        /// 15 wide that starts at Left. Task rows start at ItemTop and sit ItemFullHeight apart.
        /// </summary>
        private const int Left = 120;
        private const int Top = 63;
        private const int ItemTop = 330;
        private const int ItemFullHeight = 95;
        private const int ItemWidth = 705;

        private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
        private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

        private static readonly FreeBonus[] DailyTasks = { FreeBonus.DailyFlight, FreeBonus.DailyOnlineFrags };

        public static void Awake()
        {
            // A new day starts the daily tasks again before they are shown.
            FreeBonusHelper.ResetDailyBonuses();
        }

        public static void OnGui()
        {
            GuiMenuCommon.Draw.DrawMainWindow();

            // Each day takes 130 units, and the ladder is centered in the 720-unit span. With 5
            // days it is 650 wide and starts at 120 + (720 - 650) / 2 = 155.
            int ladderWidth = 130 * DailyBonusHelper.DaysCount;
            DailyBonusHelper.DrawDays(Left + (ItemWidth + 15 - ladderWidth) / 2, Top + 75, LeftNotScaleFrom, TopNotScaleFrom);
            DailyBonusHelper.DrawTakeButton(Left + (ItemWidth + 15) / 2, Top + 250, LeftNotScaleFrom, TopNotScaleFrom);

            // index counts only the tasks that exist, so a missing task leaves no gap and the next
            // rows still land at 330 and 425.
            int index = 0;
            foreach (FreeBonus freeBonus in DailyTasks)
            {
                FreeBonusBase bonus = FreeBonusHelper.GetBonus(freeBonus);
                if (bonus != null)
                {
                    DrawTask(bonus, Left + 7, ItemTop + index * ItemFullHeight);
                    index++;
                }
            }
        }

        private static void DrawTask(FreeBonusBase bonus, int left, int top)
        {
            Texture box = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
            // The box is 5 units shorter than the row, which leaves a gap between rows.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ItemWidth, ItemFullHeight - 5, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, box);

            // One style serves every label of the row, so each label sets its font size, alignment
            // and color before it is drawn.
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.UpperLeft;
            FontHelper.SetFontSize(FontSize.Pt30);
            style.normal.textColor = ColorHelper.OrangeColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, top + 5, ItemWidth - 200, 40, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, bonus.Name, style);

            FontHelper.SetFontSize(FontSize.Pt24);
            style.normal.textColor = ColorHelper.AlmostWhiteColor;
            // The count is capped at the goal, so 7 actions done of 5 shows as 5/5.
            string progress = bonus.IsTaken
                ? LocalizationManager.ToLocalizedString(LocalizationKey.Completed)
                : string.Format("{0}  {1}/{2}", bonus.Description, Mathf.Min(bonus.CompletedActions, bonus.CurrentState.ActionsCountToDo), bonus.CurrentState.ActionsCountToDo);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, top + 45, ItemWidth - 200, 40, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, progress, style);

            if (bonus.IsTaken)
            {
                Texture complete = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuCompleteBig"];
                // The mark is centered in the row's height, so a 75-unit texture sits 10 units
                // below the row's top. Returning here leaves a taken task with no button or prize.
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + ItemWidth - 100, top + (ItemFullHeight - complete.height) / 2, complete.width, complete.height, LeftNotScaleFrom, TopNotScaleFrom);
                GUI.DrawTexture(rect, complete);
                return;
            }

            Texture button = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + ItemWidth - 150, top + 2, 145, ItemFullHeight - 9, LeftNotScaleFrom, TopNotScaleFrom);
            GUI.DrawTexture(rect, button);
            // A task not done yet shows its prize on a button that takes no click.
            if (bonus.CanGetBonus)
            {
                ButtonHelper.Button(rect, OnGetBonusClick, new object[] { bonus.FreeBonus });
            }

            FreeBonusState state = bonus.CurrentState;
            // An upgrade prize shows the upgrade's name. A money prize shows its amount, or 0 when
            // the state gives no money.
            string prize = state.PrizeType == FreeBonusStatePrizeType.UpgradeBonus
                ? UpgradeBonusHelper.GetNameForUpgradeBonus(state.UpgradeBonus)
                : MoneyHelper.GetFormattedMoneyString(state.IsGivenMoney ? state.Money.Value : 0, !state.IsGold);
            FontHelper.SetFontSize(FontSize.Pt24);
            style.alignment = TextAnchor.UpperCenter;
            style.normal.textColor = state.IsGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + ItemWidth - 150, top + 10, 145, 40, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, prize, style);

            FontHelper.SetFontSize(FontSize.Pt30);
            // The caption is white only while the prize can be taken.
            style.normal.textColor = bonus.CanGetBonus ? Color.white : ColorHelper.LightGreyColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + ItemWidth - 150, top + 45, 145, 40, LeftNotScaleFrom, TopNotScaleFrom);
            LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Get).ToUpper(), style);
        }

        private static void OnGetBonusClick(object[] objects)
        {
            // objects[0] is the FreeBonus value that was boxed into the array when the button was
            // made.
            FreeBonusHelper.CompleteCurrentState((FreeBonus)objects[0]);
        }
    }
}
