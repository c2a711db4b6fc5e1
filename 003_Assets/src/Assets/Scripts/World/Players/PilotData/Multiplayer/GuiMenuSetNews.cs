/*
 * Builds the news text from every mission in GuiMenuChooseMission.AllMissions whose entry in
 * Consts.NewFeaturesInGameDictionary is nonzero. The text is shown in the large scrolling
 * description area, with a button to the mission list. It is rebuilt on every GUI pass, so a
 * cleared mark drops out on the next pass. Awake resets the description scroll and Update drives
 * it.
 */
using System.Text;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

namespace Assets.Scripts.World.Players.PilotData.Multiplayer
{
    /// <summary>
    /// The news: the missions still marked new, each with its description, and a way to them.
    /// </summary>
    public static class GuiMenuSetNews
    {
        public static void Awake()
        {
            // The description scroll lives in GuiMenuCommon, so it is reset on each opening.
            GuiMenuCommon.Draw.ResetDescriptionScroll();
        }

        public static void Back()
        {
            GuiMenuCommon.Click.OnBackClick(null);
        }

        public static void OnGui()
        {
            GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);
            GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.New));

            GuiMenuCommon.Draw.DrawMainWindow();
            GuiMenuCommon.Draw.DrawWindowCaption(LocalizationManager.ToLocalizedString(LocalizationKey.NewItemsAvailable).ToUpper());
            GuiMenuCommon.Draw.DrawDescriptionAtWindowBig(GetNews());

            GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.GoToMissions), OnGoToMissionsClick);
        }

        public static void Update()
        {
            GuiMenuCommon.Draw.UpdateDescriptionSlider();
        }

        /// <summary>
        /// The missions whose new mark has not been cleared, by their type name as the mission
        /// screen keys them.
        /// </summary>
        private static string GetNews()
        {
            var news = new StringBuilder();
            foreach (MissionDescriptionBase mission in GuiMenuChooseMission.AllMissions)
            {
                int isNew;
                // A mission missing from the dictionary, or stored as 0, is left out; any other
                // value counts as new.
                if (Consts.NewFeaturesInGameDictionary.TryGetValue(mission.GetType().Name, out isNew) && isNew != 0)
                {
                    // Each entry is the upper-cased full name, the description and a blank line.
                    // With no new missions the result is an empty string.
                    news.AppendLine(mission.FullName.ToUpper());
                    news.AppendLine(mission.Description);
                    news.AppendLine();
                }
            }
            return news.ToString();
        }

        private static void OnGoToMissionsClick(object[] objects)
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.ChooseMission, 0.3f);
        }
    }
}
