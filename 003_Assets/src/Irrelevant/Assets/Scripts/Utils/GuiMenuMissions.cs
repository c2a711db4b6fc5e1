/*
 * Holds seven pairs of mission image paths under GUI/Textures/Menu3/, each an Icon and a Picture
 * constant sharing one base name; the first three pairs' paths are Menu plus the identifier, e.g.
 * MissionDefendHonkongIcon gives MenuMissionDefendHonkongIcon.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    public class GuiMenuMissions
    {
        public const string MissionDefendHonkongIcon = "GUI/Textures/Menu3/MenuMissionDefendHonkongIcon";
        public const string MissionDefendHonkongPicture = "GUI/Textures/Menu3/MenuMissionDefendHonkongPicture";
        public const string MissionAttackHonkongIcon = "GUI/Textures/Menu3/MenuMissionAttackHonkongIcon";
        public const string MissionAttackHonkongPicture = "GUI/Textures/Menu3/MenuMissionAttackHonkongPicture";
        public const string MissionDebarkIndustryIcon = "GUI/Textures/Menu3/MenuMissionDebarkIndustryIcon";
        public const string MissionDebarkIndustryPicture = "GUI/Textures/Menu3/MenuMissionDebarkIndustryPicture";
        /// <summary>
        /// From here the paths start with Mission instead of MenuMission, so each path is the
        /// folder plus the identifier itself, e.g. GUI/Textures/Menu3/MissionAugustBaseAttackIcon;
        /// HonkHong below is spelled that way in both identifier and path.
        /// </summary>
        public const string MissionAugustBaseAttackIcon = "GUI/Textures/Menu3/MissionAugustBaseAttackIcon";
        public const string MissionAugustBaseAttackPicture = "GUI/Textures/Menu3/MissionAugustBaseAttackPicture";
        public const string MissionAugustEscortCaravanIcon = "GUI/Textures/Menu3/MissionAugustEscortCaravanIcon";
        public const string MissionAugustEscortCaravanPicture = "GUI/Textures/Menu3/MissionAugustEscortCaravanPicture";
        public const string MissionAugustProtectDesantIcon = "GUI/Textures/Menu3/MissionAugustProtectDesantIcon";
        public const string MissionAugustProtectDesantPicture = "GUI/Textures/Menu3/MissionAugustProtectDesantPicture";
        public const string MissionOctoberHonkHongIcon = "GUI/Textures/Menu3/MissionOctoberHonkHongIcon";
        public const string MissionOctoberHonkHongPicture = "GUI/Textures/Menu3/MissionOctoberHonkHongPicture";
    }
}
