/*
 * Runs the main menu's immediate-mode GUI as a singleton behaviour. Awake sets Instance, syncs the
 * profile and picks the starting dialog from the profile's state. It then wakes that dialog
 * through AwakeDialog and hooks the purchase handlers that OnDisable removes. Each frame Update
 * ticks delayed calls, network checks and the current dialog's Update, while OnGUI draws the bars,
 * the current dialog, animations and alerts. DialogsHelper.CurrentDialog is the shared state every
 * dispatch switch reads, and OnGuiDialog may overwrite it on each draw pass before dispatching,
 * which forces the Profile or Shop screen when the profile lacks a pilot or helicopters.
 */
using System;
using Assets.Plugins;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using UnityEngine;
using Assets.Scripts.World.Players.PilotData.Multiplayer;
using Assets.Plugins.GameCenter;
using Plugins.GameCenter;
using MenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.Utils;

/// <summary>
/// Central menu behaviour: every dialog-specific call goes through a switch on
/// DialogsHelper.CurrentDialog, so a new GameDialog value needs a case in AwakeDialog, Back,
/// OnGuiDialog and UpdateDialog to be woken, closed, drawn and updated.
/// </summary>
public class GuiMenuManager : UnityBehaviour, IGui
{
    #region Public Static Properties

    /// <summary>
    /// Set in Initialization at the start of Awake, before the Version.CanRunGame check, so it
    /// holds the most recently awoken manager even when the game cannot run; it stays null until
    /// some instance has awoken.
    /// </summary>
    public static GuiMenuManager Instance { get; private set; }

    #endregion

    #region Public Properties

    /// <summary>
    /// Hands every caller the same GUIStyle object, restored to defaults on each read, so changes a
    /// caller makes last only until the next read. labelStyle is only created by InitializeGUI on
    /// the first OnGUI pass with PcLoader.CanLoadGame true, so the getter must not be read before
    /// that pass.
    /// </summary>
    public GUIStyle LabelStyle
    {
        get
        {
            // The reset runs before returning so that alignment, colour or padding left by an
            // earlier caller does not leak into the next one.
            this.ResetLabelStyle();

            return this.labelStyle;
        }
    }

    #endregion

    #region Public Fields

    /// <summary>
    /// Texture paths handed to LazyObjects. After Armory/plus_up the armory section repeats one
    /// 24-entry layout four times (plain, _icon, _loading and _short names). Each copy opens its
    /// gun, rocket, missile, active and passive groups with the same shared textures
    /// (MenuUpgradeGun, MenuUpgradeRocket, MenuUpgradeAutoLock, active_default, passive_default),
    /// so several paths occur more than once and entries are not unique. The order of entries must
    /// be kept as is.
    /// </summary>
    public LazyObjects<Texture> MainMenuTextures = new LazyObjects<Texture>(new[]
    {
		"GUI/Textures/Menu3/MenuAlert",
        "GUI/Textures/Menu3/MenuIconHangar",
		"GUI/Textures/Menu3/MenuIconInstructions",
		"GUI/Textures/Menu3/MenuIconExit",
		"GUI/Textures/Menu3/MenuIconMultiplayer",
		"GUI/Textures/Menu3/MenuIconProfile",
		"GUI/Textures/Menu3/MenuLogo",
        "GUI/Textures/Menu3/MenuLogoLite",
        "GUI/Textures/Menu3/MenuLogoHd",
        "GUI/Textures/Menu3/MenuGetFullVersion",
		"GUI/Textures/Menu3/MenuPlayerName",
		"GUI/Textures/Menu3/MenuMissionAttackIcon",
		"GUI/Textures/Menu3/MenuMissionAttackPicture",
		"GUI/Textures/Menu3/MenuMissionDefenceIcon",
		"GUI/Textures/Menu3/MenuMissionDefencePicture",
		"GUI/Textures/Menu3/MenuMissionFreeFlyIcon",
		"GUI/Textures/Menu3/MenuMissionFreeFlyPicture",
		"GUI/Textures/Menu3/MenuMissionLearningIcon",
		"GUI/Textures/Menu3/MenuMissionLearningPicture",
		"GUI/Textures/Menu3/MenuMissionShipIcon",
		"GUI/Textures/Menu3/MenuMissionShipPicture",
		"GUI/Textures/Menu3/MenuMissionSurvivalIcon",
		"GUI/Textures/Menu3/MenuMissionSurvivalPicture",
		"GUI/Textures/Menu3/MenuMissionDeathMatchIcon",
		"GUI/Textures/Menu3/MenuMissionDeathMatchPicture",
        "GUI/Textures/Menu3/MenuMissionRingsIcon",
        "GUI/Textures/Menu3/MenuMissionRingsPicture",
		"GUI/Textures/Menu3/MenuMissionTargetsIcon",
		"GUI/Textures/Menu3/MenuMissionTargetsPicture",
		"GUI/Textures/Menu3/MenuMissionSosIcon",
		"GUI/Textures/Menu3/MenuMissionSosPicture",
		"GUI/Textures/Menu3/MenuMissionLock",
		"GUI/Textures/Menu3/MenuMissionLock2",
		"GUI/Textures/Menu3/MenuComplete",
        "GUI/Textures/Menu3/MenuCompleteBig",
        "GUI/Textures/Menu3/MenuComplexityBorder",
		"GUI/Textures/Menu3/MenuEasy",
		"GUI/Textures/Menu3/MenuEarlyAccess",
		"GUI/Textures/Menu3/MenuEarnGold",
		"GUI/Textures/Menu3/MenuEarnGoldBall",
		"GUI/Textures/Menu3/BoxBack",
        "GUI/Textures/Menu3/MenuHard",
		"GUI/Textures/Menu3/MenuNormal",
        "GUI/Textures/Menu3/MenuHelicopterName",
		"GUI/Textures/Menu3/MenuBigLock",
        "GUI/Textures/Menu3/AppleControllerSample",
		"GUI/Textures/Menu3/MenuDropUpButtonCenter",
		"GUI/Textures/Menu3/MenuDropUpButtonNo",
		"GUI/Textures/Menu3/MenuDropUpButtonRight",
		"GUI/Textures/Menu3/MenuDropUpButtonNoOn",
		"GUI/Textures/Menu3/MenuDropUpButtonRightOn",
		"GUI/Textures/Menu3/MenuOnline",
		"GUI/Textures/Menu3/MenuLocal",
        "GUI/Textures/Menu3/MenuRepair",
        "GUI/Textures/Menu3/MenuUpgradeArmor",
        "GUI/Textures/Menu3/MenuUpgradeAutoLock",
        "GUI/Textures/Menu3/MenuUpgradeAutoLockSmall",
        "GUI/Textures/Menu3/MenuUpgradeControl",
        "GUI/Textures/Menu3/MenuUpgradeGun",
        "GUI/Textures/Menu3/MenuUpgradeGunSmall",
        "GUI/Textures/Menu3/MenuUpgradeRocket",
        "GUI/Textures/Menu3/MenuUpgradeRocketSmall",
        "GUI/Textures/Menu3/MenuBoostAutoBuyFlag",
        "GUI/Textures/Menu3/MenuSilverStarOff",
        "GUI/Textures/Menu3/MenuSilverStarOn",
        "GUI/Textures/Menu3/MenuFuelStarOn",
        "GUI/Textures/Menu3/MenuFuelStarOff",
        "GUI/Textures/Menu3/MenuGoldStarOff",
        "GUI/Textures/Menu3/MenuGoldStarOn",
        "Textures/ggui rocket v2 unsel",
        "Textures/ggui alarm",
        "Textures/ggui accelerometer",
        "Textures/ggui camera",
        "Textures/ggui gun",
        "Textures/ggui health",
        "Textures/ggui movie button inner",
        "Textures/ggui movie button outer",
        "Textures/ggui max height",
        "Textures/ggui parktronic",
        "Textures/ggui menu",
        "Textures/ggui player name on",
        "Textures/ggui player name",
        "Textures/ggui player name 1",
        "Textures/ggui rocket v1 unsel",
        "Objects/Missions/Textures/1 study",
        "Textures/ggui shar",
        "Textures/ggui timer",
        "GUI/Textures/Menu3/MenuMainWindow",
        "GUI/Textures/Menu3/MenuMainWindowBig",
        "GUI/Textures/Menu3/MenuSortDown",
        "GUI/Textures/Menu3/MenuSortUp",
        "GUI/Textures/Menu3/MenuButtonSite",
        "GUI/Textures/Menu3/MenuButtonFacebook",
        "GUI/Textures/Menu3/MenuLoginForm",
        "GUI/Textures/Menu3/MenuLoginTab",
        "GUI/Textures/Menu3/MenuRegisterTab",
        "GUI/Textures/Menu3/MenuFaceBookLogin",
        "GUI/Textures/Menu3/MenuLogInButton",
        "GUI/Textures/Menu3/MenuBuyGold1",
        "GUI/Textures/Menu3/MenuBuyGold2",
        "GUI/Textures/Menu3/MenuBuyGold3",
        "GUI/Textures/Menu3/MenuBuyGold4",
        "GUI/Textures/Menu3/MenuFuelOuter",
        "GUI/Textures/Menu3/MenuFuelInner",
        "GUI/Textures/Menu3/MenuGasService",
        "GUI/Textures/Menu3/MenuTextBoxSmall",
        "GUI/Textures/Menu3/MenuPilotInfo",
        "GUI/Textures/Menu3/MenuPilotInfoWithAvatar",
        "GUI/Textures/Menu3/MenuPurchaseButton",
        "GUI/Textures/Menu3/MenuUpgradeIconXp",
        "GUI/Textures/Menu3/MenuUpgradeIconRepair",
        "GUI/Textures/Menu3/MenuUpgradeIconRadar",
        "GUI/Textures/Menu3/MenuUpgradeIconShield",
        "GUI/Textures/Menu3/MenuUpgradeIconGesture",
        "GUI/Textures/Menu3/MenuUpgradeIconSilver",
        "GUI/Textures/Menu3/MenuUpgradeLabelBox",
        "GUI/Textures/Menu3/MenuUpgradeLabelPointer",
        "GUI/Textures/Menu3/MenuMessageBoxEmpty",
        "GUI/Textures/Menu3/MenuStatisticsPositionDark",
        "GUI/Textures/Menu3/MenuStatisticsPositionLight",
        "GUI/Textures/Menu3/MenuStatisticsPositionMy",
        "GUI/Textures/Menu3/MenuTopScoresBack",
        "GUI/Textures/Menu3/MenuStatisticsCellDark",
        "GUI/Textures/Menu3/MenuStatisticsCellLight",
        "GUI/Textures/Menu3/MenuCategoryCaption",
        "GUI/Textures/Menu3/MenuCategoryBig",
        "GUI/Textures/Menu3/MenuCategorySmall",
        "GUI/Textures/Menu3/MenuCheckBoxSelected",
        "GUI/Textures/Menu3/MenuCheckBoxUnselected",
        "GUI/Textures/Menu3/MenuIconSkin",
        "GUI/Textures/Menu3/MenuSkinCamouflage",
        "GUI/Textures/Menu3/MenuSkinChaos",
        "GUI/Textures/Menu3/MenuSkinIndividuality",
        "GUI/Textures/Menu3/MenuSkinCustom",
        "GUI/Textures/Menu3/MenuSkinHello",
        "GUI/Textures/Menu3/MenuSkinStock",
        "GUI/Textures/Menu3/MenuSkinLineOn",
        "GUI/Textures/Menu3/MenuSkinLineOff",
        "GUI/Textures/Menu3/MenuIconAndroid",
        "GUI/Textures/Menu3/MenuIconIos",
        "GUI/Textures/Menu3/MenuIconWin",
        "GUI/Textures/Menu3/MenuIconMac",
        "GUI/Textures/Menu3/MenuFacebookMain",
        "GUI/Textures/Menu3/MenuFacebookBlue",
        "GUI/Textures/Menu3/MenuFacebookBlueSmall",
        "GUI/Textures/Menu3/MenuFacebookLeftButton",
        "GUI/Textures/Menu3/MenuGameCenterIcon",
        "GUI/Textures/Menu3/MenuGameCenterIconNew",
        "GUI/Textures/Menu3/MenuProfileDropUp",
        "GUI/Textures/Menu3/MenuStatisticsDropUp",
        "GUI/Textures/Menu3/MenuSettingsDropUp",
        "GUI/Textures/Menu3/MenuInfoDropUp",
        "GUI/Textures/Menu3/MenuGameCenterFriend",
        "GUI/Textures/Menu3/MenuGameCenterUnknown",
        "GUI/Textures/Menu3/MenuGameCenterOnline",
        "GUI/Textures/Menu3/MenuGameCenterOffline",
        "GUI/Textures/Menu3/MenuGameCenterTabSelected",
        "GUI/Textures/Menu3/MenuGameCenterTabBig",
        "GUI/Textures/Menu3/MenuGameCenterTab1",
        "GUI/Textures/Menu3/MenuGameCenterTab2",
        "GUI/Textures/Menu3/MenuGameCenterTextBox",
        "GUI/Textures/Menu3/MenuGameCenterTextBoxBig",
        "GUI/Textures/Menu3/MenuGameCenterButton",
        "GUI/Textures/Menu3/MenuGameCenterButtonBig",
        "GUI/Textures/Menu3/MenuHelipediaLink",
        "GUI/Textures/Menu3/MenuGameCenterDelete",
        "GUI/Textures/Menu3/MenuGameCenterOk",
        "GUI/Textures/Menu3/MenuGameCenterAdd",
        "GUI/Textures/Menu3/MenuGameCenterAddToFriends",
        "GUI/Textures/Menu3/MenuMapIconHooverDam",
        "GUI/Textures/Menu3/MenuMapIconHongKong",
        "GUI/Textures/Menu3/MenuMapIconMexicanGulf",
        "GUI/Textures/Menu3/MenuMapIconGreatIndustry",
        "GUI/Textures/Menu3/MenuMapIconGrandCanyon",
        "GUI/Textures/Menu3/MenuMapIconIslands",
        "GUI/Textures/Menu3/MenuMapIconLaunchPadNight",
        "GUI/Textures/Menu3/MenuMapIconIceCanyon",
        "GUI/Textures/Menu3/MenuMapIconLaunchPad",
        "GUI/Textures/Menu3/MenuMapIconAirField",
        "GUI/Textures/Menu3/MenuTabIconFriends",
        "GUI/Textures/Menu3/MenuTabIconGames",
        "GUI/Textures/Menu3/MenuTabIconMessages",
        "GUI/Textures/Menu3/MenuPersonalServer",
        "GUI/Textures/Menu3/MenuGameCenterPlayerName",
        "GUI/Textures/Menu3/MenuFlagEu",
        "GUI/Textures/Menu3/MenuFlagUs",
        "GUI/Textures/Menu3/MenuFlagAsia",
        "GUI/Textures/Menu3/MenuFlagUsEu",
        "GUI/Textures/Menu3/MenuLongButtonLeft",
        "GUI/Textures/Menu3/MenuLongButtonRight",
        "GUI/Textures/Menu3/MenuTransferTextbox",
        "GUI/Textures/Menu3/MenuBuyAll",
        "GUI/Textures/Menu3/MenuDownloadHelipedia",
        "GUI/Textures/Menu3/MenuDownloadDolphin",
        "GUI/Textures/Menu3/MenuProgressUp",
        "GUI/Textures/Menu3/MenuProgressDown",
        "GUI/Textures/Menu3/MenuTournamentButton",
        "GUI/Textures/Menu3/MenuGameCenterNoImage",
        "GUI/Textures/Menu3/MenuBallGreen",
        "GUI/Textures/Menu3/MenuBallGrey",
        "GUI/Textures/Menu3/MenuBallRed",
        "GUI/Textures/Menu3/MenuIosGameCenterButton",
        "GUI/Textures/Menu3/MenuIosGameCenterStatistics",
        "GUI/Textures/Menu3/MenuMissionsDropUpIcon",
        "GUI/Textures/Menu3/MenuTournamentStatusIconAnons",
        "GUI/Textures/Menu3/MenuTournamentStatusIconBegin",
        "GUI/Textures/Menu3/MenuTournamentStatusIconFinish",
        "GUI/Textures/Menu3/MenuTournamentStatusIconReg",
        "GUI/Textures/Menu3/MenuTournamentStatusIconNew",
        "GUI/Textures/Menu3/MenuTournamentIconNew",
        "GUI/Textures/Menu3/MenuAction",
        "GUI/Textures/Menu3/MenuDailyBonusBackground",
        "GUI/Textures/Menu3/MenuDailyBonusButton",
        "GUI/Textures/Menu3/MenuDailyBonusDoneIcon",
        "GUI/Textures/Menu3/MenuDailyBonusFrame",
        "GUI/Textures/Menu3/MenuDailyBonusSilverCoin",
        "GUI/Textures/Menu3/MenuBonusStar",
        "GUI/Textures/Menu3/MenuPromoBox",
        "GUI/Textures/Menu3/MenuPromoNew",
        "GUI/Textures/Menu3/MenuPromoButton",
        "GUI/Textures/Menu3/MenuPromoPagingNo",
        "GUI/Textures/Menu3/MenuPromoPagingYes",
        "GUI/Textures/Menu3/MenuHelicopterActionModel0",
        "GUI/Textures/Menu3/MenuHelicopterActionModel1",
        "GUI/Textures/Menu3/MenuHelicopterActionModel2",
        "GUI/Textures/Menu3/MenuHelicopterActionModel3",
        "GUI/Textures/Menu3/MenuHelicopterActionModel4",
        "GUI/Textures/Menu3/MenuHelicopterActionModel5",
        "GUI/Textures/Menu3/MenuHelicopterActionModel6",
        "GUI/Textures/Menu3/MenuHelicopterActionModel7",
        "GUI/Textures/Menu3/MenuHelicopterActionModel8",
        "GUI/Textures/Menu3/MenuHelicopterActionModel9",
        "GUI/Textures/Menu3/MenuHelicopterActionModel10",
        "GUI/Textures/Menu3/MenuHelicopterActionModel11",
        "GUI/Textures/Menu3/MenuHelicopterActionModel12",
        "GUI/Textures/Menu3/MenuHelicopterActionModel13",
        "GUI/Textures/Menu3/MenuHelicopterActionModel14",
        "GUI/Textures/Menu3/MenuHelicopterActionModel15",
        "GUI/Textures/Menu3/MenuHelicopterActionModel16",
        "GUI/Textures/Menu3/MenuHelicopterActionModel17",
        "GUI/Textures/Menu3/MenuHelicopterActionModel18",
        "GUI/Textures/Menu3/MenuHelicopterActionModel19",
        "GUI/Textures/Menu3/MenuHelicopterActionModel20",
        "GUI/Textures/Menu3/MenuHelicopterActionModel21",
        "GUI/Textures/Menu3/MenuHelicopterActionModel22",
        "GUI/Textures/Menu3/MenuHelicopterActionModel0HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel1HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel2HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel3HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel4HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel5HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel6HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel7HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel8HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel9HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel10HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel11HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel12HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel13HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel14HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel15HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel16HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel17HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel18HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel19HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel20HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel21HD",
        "GUI/Textures/Menu3/MenuHelicopterActionModel22HD",
        "GUI/Textures/Menu3/MenuPromoGun",
        "GUI/Textures/Menu3/MenuPromoSpeed",
        "GUI/Textures/Menu3/MenuPromoShield",
        "GUI/Textures/Menu3/MenuPromoRockets",
        "GUI/Textures/Menu3/MenuPromoAutoRockets",
        "GUI/Textures/Menu3/MenuPromoFrame",
        "GUI/Textures/Menu3/MenuButtonShopLeftDark",
        "GUI/Textures/Menu3/MenuButtonShopLeftLight",
        "GUI/Textures/Menu3/MenuButtonShopLeftDark2",
        "GUI/Textures/Menu3/MenuButtonShopLeftLight2",
        "GUI/Textures/Menu3/MenuButtonShopCenterDark",
        "GUI/Textures/Menu3/MenuButtonShopCenterLight",
        "GUI/Textures/Menu3/MenuButtonShopCenterDark2",
        "GUI/Textures/Menu3/MenuButtonShopCenterLight2",
        "GUI/Textures/Menu3/MenuButtonShopRightDark",
        "GUI/Textures/Menu3/MenuButtonShopRightLight",
        "GUI/Textures/Menu3/MenuButtonShopVip",
        "GUI/Textures/Menu3/MenuPromoClock",
        "GUI/Textures/Menu3/MenuPromoBoxSmall",
        "GUI/Textures/Menu3/MenuPromoBoxHeigth",
        "GUI/Textures/Menu3/MenuHelicopterNameNew",
        "GUI/Textures/Menu3/MenuInfoNewDark",
        "GUI/Textures/Menu3/MenuInfoNewLight",
        "GUI/Textures/Menu3/MenuBonusFrameGold",
        "GUI/Textures/Menu3/MenuBonusFrameSilver",
        "GUI/Textures/Menu3/MenuButtonFaq",
        "GUI/Textures/Menu3/MenuChatComplaintIcon",
        "GUI/Textures/Menu3/MenuNewRankGlassStars",
		"GUI/Textures/Menu3/CalendarBackCheck",
		"GUI/Textures/Menu3/CalendarBackDays",
		"GUI/Textures/Menu3/CalendarBackGold",
		"GUI/Textures/Menu3/CalendarFrame",
		"GUI/Textures/Menu3/CalendarLock",
		"GUI/Textures/Menu3/MenuButtonBonusLeftLight",
		"GUI/Textures/Menu3/MenuButtonBonusRightLight",
		"GUI/Textures/Menu3/MenuButtonBonusLeftDark",
		"GUI/Textures/Menu3/MenuButtonBonusRightDark",
        "GUI/Textures/Menu3/MenuMissionAttackHonkongIcon",
        "GUI/Textures/Menu3/MenuMissionAttackHonkongPicture",
        "GUI/Textures/Menu3/MenuMissionDefendHonkongIcon",
        "GUI/Textures/Menu3/MenuMissionDefendHonkongPicture",
        "GUI/Textures/Menu3/MenuMissionDebarkIndustryIcon",
        "GUI/Textures/Menu3/MenuMissionDebarkIndustryPicture",
        "GUI/Textures/Menu3/MissionAugustBaseAttackIcon",
        "GUI/Textures/Menu3/MissionAugustBaseAttackPicture",
        "GUI/Textures/Menu3/MissionAugustEscortCaravanIcon",
        "GUI/Textures/Menu3/MissionAugustEscortCaravanPicture",
        "GUI/Textures/Menu3/MissionAugustProtectDesantIcon",
        "GUI/Textures/Menu3/MissionAugustProtectDesantPicture",
        "GUI/Textures/Menu3/MissionOctoberHonkHongIcon",
        "GUI/Textures/Menu3/MissionOctoberHonkHongPicture",
        "GUI/Textures/Menu3/Armory/plus_up",
        "GUI/Textures/Menu3/MenuUpgradeGun",
        "GUI/Textures/Menu3/Armory/gun_pierce",
        "GUI/Textures/Menu3/Armory/gun_tracer",
        "GUI/Textures/Menu3/Armory/gun_fire",
        "GUI/Textures/Menu3/MenuUpgradeRocket",
		"GUI/Textures/Menu3/Armory/rocket_fire",
		"GUI/Textures/Menu3/Armory/rocket_explosive",
		"GUI/Textures/Menu3/Armory/rocket_blind",
        "GUI/Textures/Menu3/MenuUpgradeAutoLock",
		"GUI/Textures/Menu3/Armory/missile_em",
		"GUI/Textures/Menu3/Armory/missile_fast",
		"GUI/Textures/Menu3/Armory/missile_nuclear",
		"GUI/Textures/Menu3/Armory/missile_slow",
		"GUI/Textures/Menu3/Armory/missile_stun",
		"GUI/Textures/Menu3/Armory/active_default",
		"GUI/Textures/Menu3/Armory/active_ammo",
		"GUI/Textures/Menu3/Armory/active_ircm",
		"GUI/Textures/Menu3/Armory/active_repair",
		"GUI/Textures/Menu3/Armory/active_armor",
		"GUI/Textures/Menu3/Armory/active_stealth",
		"GUI/Textures/Menu3/Armory/passive_default",
		"GUI/Textures/Menu3/Armory/passive_armor",
		"GUI/Textures/Menu3/Armory/passive_lock",
		"GUI/Textures/Menu3/Armory/passive_speed",
        "GUI/Textures/Menu3/MenuUpgradeGun",
        "GUI/Textures/Menu3/Armory/gun_pierce_icon",
        "GUI/Textures/Menu3/Armory/gun_tracer_icon",
        "GUI/Textures/Menu3/Armory/gun_fire_icon",
        "GUI/Textures/Menu3/MenuUpgradeRocket",
        "GUI/Textures/Menu3/Armory/rocket_fire_icon",
        "GUI/Textures/Menu3/Armory/rocket_explosive_icon",
        "GUI/Textures/Menu3/Armory/rocket_blind_icon",
        "GUI/Textures/Menu3/MenuUpgradeAutoLock",
        "GUI/Textures/Menu3/Armory/missile_em_icon",
        "GUI/Textures/Menu3/Armory/missile_fast_icon",
        "GUI/Textures/Menu3/Armory/missile_nuclear_icon",
        "GUI/Textures/Menu3/Armory/missile_slow_icon",
        "GUI/Textures/Menu3/Armory/missile_stun_icon",
        "GUI/Textures/Menu3/Armory/active_default",
        "GUI/Textures/Menu3/Armory/active_ammo_icon",
        "GUI/Textures/Menu3/Armory/active_ircm_icon",
        "GUI/Textures/Menu3/Armory/active_repair_icon",
        "GUI/Textures/Menu3/Armory/active_armor_icon",
        "GUI/Textures/Menu3/Armory/active_stealth_icon",
        "GUI/Textures/Menu3/Armory/passive_default",
        "GUI/Textures/Menu3/Armory/passive_armor_icon",
        "GUI/Textures/Menu3/Armory/passive_lock_icon",
        "GUI/Textures/Menu3/Armory/passive_speed_icon",
        "GUI/Textures/Menu3/MenuUpgradeGun",
        "GUI/Textures/Menu3/Armory/gun_pierce_loading",
        "GUI/Textures/Menu3/Armory/gun_tracer_loading",
        "GUI/Textures/Menu3/Armory/gun_fire_loading",
        "GUI/Textures/Menu3/MenuUpgradeRocket",
        "GUI/Textures/Menu3/Armory/rocket_fire_loading",
        "GUI/Textures/Menu3/Armory/rocket_explosive_loading",
        "GUI/Textures/Menu3/Armory/rocket_blind_loading",
        "GUI/Textures/Menu3/MenuUpgradeAutoLock",
        "GUI/Textures/Menu3/Armory/missile_em_loading",
        "GUI/Textures/Menu3/Armory/missile_fast_loading",
        "GUI/Textures/Menu3/Armory/missile_nuclear_loading",
        "GUI/Textures/Menu3/Armory/missile_slow_loading",
        "GUI/Textures/Menu3/Armory/missile_stun_loading",
        "GUI/Textures/Menu3/Armory/active_default",
        "GUI/Textures/Menu3/Armory/active_ammo_loading",
        "GUI/Textures/Menu3/Armory/active_ircm_loading",
        "GUI/Textures/Menu3/Armory/active_repair_loading",
        "GUI/Textures/Menu3/Armory/active_armor_loading",
        "GUI/Textures/Menu3/Armory/active_stealth_loading",
        "GUI/Textures/Menu3/Armory/passive_default",
        "GUI/Textures/Menu3/Armory/passive_armor_loading",
        "GUI/Textures/Menu3/Armory/passive_lock_loading",
        "GUI/Textures/Menu3/Armory/passive_speed_loading",
        "GUI/Textures/Menu3/MenuUpgradeGun",
        "GUI/Textures/Menu3/Armory/gun_pierce_short",
        "GUI/Textures/Menu3/Armory/gun_tracer_short",
        "GUI/Textures/Menu3/Armory/gun_fire_short",
        "GUI/Textures/Menu3/MenuUpgradeRocket",
        "GUI/Textures/Menu3/Armory/rocket_fire_short",
        "GUI/Textures/Menu3/Armory/rocket_explosive_short",
        "GUI/Textures/Menu3/Armory/rocket_blind_short",
        "GUI/Textures/Menu3/MenuUpgradeAutoLock",
        "GUI/Textures/Menu3/Armory/missile_em_short",
        "GUI/Textures/Menu3/Armory/missile_fast_short",
        "GUI/Textures/Menu3/Armory/missile_nuclear_short",
        "GUI/Textures/Menu3/Armory/missile_slow_short",
        "GUI/Textures/Menu3/Armory/missile_stun_short",
        "GUI/Textures/Menu3/Armory/active_default",
        "GUI/Textures/Menu3/Armory/active_ammo_short",
        "GUI/Textures/Menu3/Armory/active_ircm_short",
        "GUI/Textures/Menu3/Armory/active_repair_short",
        "GUI/Textures/Menu3/Armory/active_armor_short",
        "GUI/Textures/Menu3/Armory/active_stealth_short",
        "GUI/Textures/Menu3/Armory/passive_default",
        "GUI/Textures/Menu3/Armory/passive_armor_short",
        "GUI/Textures/Menu3/Armory/passive_lock_short",
        "GUI/Textures/Menu3/Armory/passive_speed_short"
	});

    public GameObject CameraObject;

    #endregion

    #region Private Fields

    /// <summary>
    /// Guards InitializeGUI so labelStyle is built once, lazily, on the first OnGUI pass rather
    /// than in Awake.
    /// </summary>
    private bool initialized;

    private GUIStyle labelStyle;
    /// <summary>
    /// Makes the platform login plugin get called only once per manager instance, although
    /// OnGuiDialog runs on every GUI pass.
    /// </summary>
    private bool loginStarted;

    private static Delegates.DelegateWithManyParameters sw;

    /// <summary>
    /// Keeps LoadHangarObject from instantiating the hangar prefab more than once per manager
    /// instance.
    /// </summary>
    private bool isHangarObjectLoaded;

    #endregion

    #region Public Methods

    /// <summary>
    /// Wakes whichever dialog DialogsHelper.CurrentDialog names, and is called as the last dialog
    /// step of Awake after the starting dialog has been settled. Dialog values without a case here,
    /// such as Game, get no Awake call. When the tournament flag is pending, the method opens the
    /// tournament menu instead and returns without waking any dialog.
    /// </summary>
    public void AwakeDialog()
    {
        // Menu textures are cleared before the next dialog wakes, so the new dialog works from an
        // emptied LazyObjects collection.
        MainMenuTextures.Clear(false);

        CommonGameObject.Instance.MenuAndGameTextures.Clear(true);

        // The Purchase dialog is excluded so a pending tournament request cannot interrupt a
        // purchase screen; the request stays pending until AwakeDialog runs with another dialog.
        if (CommonGameObject.Instance != null && CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake && DialogsHelper.CurrentDialog != GameDialog.Purchase)
        {
            // The flag is cleared before the click handler runs so the tournament menu opens only
            // once per request, even if the handler calls back into AwakeDialog.
            CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = false;
            GuiMenuMain.OnTournamentButtonClick(true);

            return;
        }

        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.MainMenu:
                GuiMenuMain.Awake();
                break;

            case GameDialog.Helicopter:
                GuiMenuHangar.Awake();
                break;

            case GameDialog.Shop:
                GuiMenuShop.Awake();
                break;

            case GameDialog.Profile:
                GuiMenuProfile.Awake();
                break;

            case GameDialog.Map:
                GuiMenuMap.Awake();
                break;

            case GameDialog.Settings:
                GuiMenuSettings.Awake();
                break;

            case GameDialog.Multiplayer:
                GuiMenuMultiplayer.Awake();
                break;

            case GameDialog.NewServer:
                GuiMenuNewServer.Awake();
                break;

            case GameDialog.Info:
                GuiMenuInstructions.Awake();
                break;

            case GameDialog.TopScores:
                GuiMenuTopScores.Awake();
                break;

            case GameDialog.UpgradeBonus:
                GuiMenuUpgradeBonus.Awake();
                break;

            case GameDialog.GameCenter:
                GuiMenuGameCenter.Awake();
                break;

            case GameDialog.SetNews:
                GuiMenuSetNews.Awake();
                break;

            case GameDialog.ChooseMission:
                GuiMenuChooseMission.Awake();
                break;

            case GameDialog.Armory:
                GuiMenuArmory.Awake();
                break;

            case GameDialog.Purchase:
                GuiMenuPurchase.Awake();
                break;
        }
    }

    /// <summary>
    /// Forwards a back action to the current dialog and tells the caller whether a dialog took it.
    /// MainMenu, Game and any other value without a case fall to default and return false. On the
    /// main menu, for example, Back returns false and does nothing else.
    /// </summary>
    public bool Back()
    {
        var handled = true;

        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.Helicopter:
                GuiMenuHangar.Back();
                break;

            case GameDialog.Shop:
                GuiMenuShop.Back();
                break;

            case GameDialog.Profile:
                GuiMenuProfile.Back();
                break;

            case GameDialog.Map:
                GuiMenuMap.Back();
                break;

            case GameDialog.Settings:
                GuiMenuSettings.Back();
                break;

            case GameDialog.Multiplayer:
                GuiMenuMultiplayer.Back();
                break;

            case GameDialog.NewServer:
                GuiMenuNewServer.Back();
                break;

            case GameDialog.Info:
                GuiMenuInstructions.Back();
                break;

            case GameDialog.TopScores:
                GuiMenuTopScores.Back();
                break;

            case GameDialog.UpgradeBonus:
                GuiMenuUpgradeBonus.Back();
                break;

            case GameDialog.GameCenter:
                GuiMenuGameCenter.Back();
                break;

            case GameDialog.SetNews:
                GuiMenuSetNews.Back();
                break;

            case GameDialog.ChooseMission:
                GuiMenuChooseMission.Back();
                break;

            case GameDialog.Armory:
                GuiMenuArmory.Back();
                break;

            case GameDialog.Purchase:
                GuiMenuPurchase.Back();
                break;

            default:
                handled = false;
                break;
        }

        return handled;
    }

    /// <summary>
    /// Unity's implicit bool conversion on UnityEngine.Object is false for null or destroyed
    /// objects, so a missing prefab is silently skipped. After the first successful Instantiate the
    /// flag blocks any further copies. Awake passes NetworkManager.HangarObject here, so a second
    /// call, for example from another menu, does nothing.
    /// </summary>
    public void LoadHangarObject(GameObject hangarObject)
    {
        if (hangarObject && !isHangarObjectLoaded) 
        {
            Instantiate(hangarObject);

            isHangarObjectLoaded = true;
        }
    }

    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event such as layout and
    /// repaint, so everything below, including the login and guest checks in OnGuiDialog, runs more
    /// than once per frame.
    /// </summary>
    public void OnGUI()
    {
        // Until PcLoader.CanLoadGame is true nothing is drawn at all, not even the cursor, and
        // labelStyle stays uncreated.
        if (PcLoader.CanLoadGame)
        {
            if (!this.initialized)
            {
                this.InitializeGUI();
            }

            // While the tournament GUI is visible the whole menu is skipped, but the cursor is
            // still drawn by the call after this block.
            if (CommonGameObject.Instance != null && !GuiTournamentMain.Visible)
            {
                GuiMenuCursor.ShowCursor = true;

                // The skin is only assigned when it differs, so the common skin is reapplied if
                // something else replaced GUI.skin in between passes.
                if (GUI.skin != CommonGameObject.Instance.Skin)
                {
                    GUI.skin = CommonGameObject.Instance.Skin;
                }

                // While an unlock purchase is in progress, buttons are turned off for the whole
                // menu draw below. The flag is turned back on only after the loading overlay is
                // drawn, so the dialog shows underneath but cannot be clicked.
                if (GuiMenuMain.IsBuyingUnlock)
                {
                    ButtonHelper.NeedToDrawButton = false;
                }

                // During level loading no menu dialog, animation, alert or daily bonus is drawn;
                // only the unlock overlay and the cursor may still appear.
                if (!GuiMenuLoadingLevel.IsLoading)
                {
                    // DrawBars reads Profile.Pilot, so it is skipped when no pilot exists and only
                    // the dialog is drawn.
                    if (!Profile.NoPilots)
                    {
                        this.DrawBars();
                    }

                    // Dialogs are drawn before animations and alerts; in immediate-mode GUI later
                    // draws appear on top, so alerts cover the dialog.
                    this.OnGuiDialog();

                    AnimationManager.OnGui();

                    AlertHelper.OnGui();

                    // The daily bonus window only appears over the main menu, never over other
                    // dialogs.
                    if (DialogsHelper.CurrentDialog == GameDialog.MainMenu)
                    {
                        DailyBonusHelper.OnGui();
                    }
                }

                if (GuiMenuMain.IsBuyingUnlock)
                {
                    // The overlay is drawn last so it covers everything in the menu. A caption
                    // string is passed only while GuiMenuMain.IsUnlocking is true; otherwise the
                    // caption is null.
                    MenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, GuiMenuMain.IsUnlocking ? "Разблориковка контента" : null);
                    // Restores button drawing so the cursor and later GUI passes behave normally
                    // after the overlay.
                    ButtonHelper.NeedToDrawButton = true;
                }
            }

            GuiMenuCursor.OnGui();
        }
    }

    #endregion

    #region MonoBehaviour Methods

    /// <summary>
    /// Startup order matters here: the profile is synced and the volume set before the starting
    /// dialog is chosen, and AwakeDialog runs only after CurrentDialog has its final value.
    /// Purchase handlers are hooked last. When Version.CanRunGame is false only Initialization
    /// runs.
    /// </summary>
    protected override void Awake()
    {
        // Runs before the CanRunGame check so Instance and the cursor flag are set in every case.
        this.Initialization();

        if (Version.CanRunGame)
        {
            CommonGameObject.Instance.DeactivateGui();

            // An immediate sync only makes sense when a pilot exists; with no pilots the profile
            // is left to be created through the Profile dialog.
            if (!Profile.NoPilots)
            {
                Profile.SynchronizeWithPlayerPrefsImmediately();
            }

            // From here on the profile keeps syncing with PlayerPrefs rather than only when asked.
            Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;

            SetSoundVolume();

            CommonGameObject.Instance.LoadingLevelTextures.Clear(true);

            // MainMenu is the default start, overridden right after by the dialog CommonGameObject
            // asks for; both can still be replaced by the pilot and helicopter checks below.
            DialogsHelper.CurrentDialog = GameDialog.MainMenu;

            GuiMenuLoadingLevel.NeedToDrawTournamentBack = false;

            if (CommonGameObject.Instance != null)
            {
                DialogsHelper.CurrentDialog = CommonGameObject.Instance.MenuToLoadOnAwake;
            }

            // A profile without pilots always starts on the Profile dialog, with the on-screen
            // keyboard suppressed, whatever MenuToLoadOnAwake asked for.
            if (Profile.NoPilots)
            {
                GuiMenuProfile.DontShowKeyboard = true;

                DialogsHelper.CurrentDialog = GameDialog.MainMenu;
                DialogsHelper.CurrentDialog = GameDialog.Profile;
            }
            else if (Profile.Pilot.HelicoptersCount > 0)
            {
                // This branch runs only when the pilot owns at least one helicopter. Joining Game
                // Center is attempted only on iOS builds.
                if (Version.IsIOs)
                {
                    GameCenterManager.JoinGameCenter();
                }

                // The helicopter is set up before the profile is stored and user info is
                // refreshed, so those steps see the current helicopter state.
                MenuCommon.Helicopter.InitializeHelicopter();

                PlayerProfileHelper.AutoStoreProfile();

                LorroBexCenterManager.UpdateMineUserInfo(Profile.UserId, false);

                // Expired boosts and VIP status are checked once at menu start; during the menu
                // they are not checked again by this class.
                UpgradeBonusHelper.CheckAllBoostsForExpire();
                VipStatusHelper.CheckVipStatusForExpire();

                // Goes through LoadHangarObject so the hangar prefab is spawned at most once, and
                // skipped if NetworkManager.HangarObject is missing.
                this.LoadHangarObject(NetworkManager.HangarObject);

                // Same tournament shortcut as in AwakeDialog. Because the flag is cleared here,
                // the AwakeDialog call below finds it false and wakes the normal dialog. For
                // example, a pilot with helicopters and a pending tournament request gets the
                // tournament menu opened here, then the MenuToLoadOnAwake dialog woken.
                if (CommonGameObject.Instance != null && CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake)
                {
                    CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = false;
                    GuiMenuMain.OnTournamentButtonClick(true);
                }

                // The picture check is scheduled 5 seconds later through DelayHelper, which Update
                // ticks every frame; null is passed because the callback ignores its arguments.
                DelayHelper.Add(5f, CheckUpdateFacebookPictures, null);
            }
            else
            {
                // A pilot without helicopters is sent to the Shop on startup, overriding
                // MenuToLoadOnAwake.
                DialogsHelper.CurrentDialog = GameDialog.MainMenu;
                DialogsHelper.CurrentDialog = GameDialog.Shop;
            }

            // Wakes the dialog chosen above, so it must stay after every assignment to
            // CurrentDialog.
            this.AwakeDialog();

            // Handlers added here are removed in OnDisable. Unity runs Awake once per object, so a
            // menu that is disabled and enabled again does not re-add them.
            this.SubscribeForPurchasingEvents();
        }
    }

    /// <summary>
    /// Removing a handler that was never added leaves a C# delegate unchanged, so this also runs
    /// without effect when Awake skipped the subscription.
    /// </summary>
    protected override void OnDisable()
    {
        this.UnsubscribeForPurchasingEvents();
    }

    /// <summary>
    /// Per-frame work in fixed order: delayed calls, connectivity, the current dialog, auto repair,
    /// shared menu logic, camera, then animations. Everything after the Android check is skipped on
    /// Android builds.
    /// </summary>
    protected override void Update()
    {
        DelayHelper.Update();

        // The connectivity check uses the short interval of 5 while the profile still needs a
        // server update or the game-center manager is not initialized, and the long interval of
        // 300 otherwise.
        var interval = PlayerProfileHelper.NeedUpdateProfileFromServer || !LorroBexCenterManager.isGameCenterWasInitialized ? 5 : 300;

        NetworkManager.CheckInternetAvailability(interval);

        this.UpdateDialog();

        // Auto repair is triggered on every frame regardless of which dialog is open.
        ProfileHelicopterHelper.AutoRepairAllHelicopters();

        MenuCommon.Update();

        GuiMenuCameraHelper.Update();

        // On Android the logo fade and animation update below never run.
        if (Version.IsAndroid)
        {
            return;
        }

        // While the game is freezing the animation update is replaced by a logo fade-out, so
        // animations pause until the freeze ends.
        if (PlayerProfileHelper.IsGameFreezing)
        {
            AnimationManager.LogoFadeOut();
        }
        else
        {
            AnimationManager.Update();
        }
    }

    /// <summary>
    /// Deletes expired Facebook pictures at most once per 7 days, measured in local time through
    /// DateTime.Now. Example: if the last check was at noon on day 0, the call at noon on day 7
    /// does nothing, since the sum equals now and is not smaller. The first call after that moment
    /// updates the stamp and purges pictures older than 7 days. The objects argument is never read.
    /// </summary>
    private void CheckUpdateFacebookPictures(object[] objects)
    {
        var days = 7;

        if (ProfileDataLocal.ProfileData.LastTimeFacebookPicturesChecked + new TimeSpan(days, 0, 0, 0) < DateTime.Now)
        {
            // The stamp is written before the purge, so a purge that throws still waits another 7
            // days before it is tried again.
            ProfileDataLocal.ProfileData.LastTimeFacebookPicturesChecked = DateTime.Now;

            GameCenterUserFacebookPictureHelper.DeleteAllExpiredFacebookPictures(days);
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Draws the shared menu frame. The border line is always drawn. The navigation line and zebra
    /// are left out on TopScores, GameCenter and Game. The status bar is drawn only for a pilot
    /// whose name is not empty. OnGUI calls this only when a pilot exists.
    /// </summary>
    private void DrawBars()
    {
        MenuCommon.Draw.DrawBorderLine(true);

        if (DialogsHelper.CurrentDialog != GameDialog.TopScores && DialogsHelper.CurrentDialog != GameDialog.GameCenter && DialogsHelper.CurrentDialog != GameDialog.Game)
		{
			MenuCommon.Draw.DrawNavigationLine();

            MenuCommon.Draw.DrawZebra();
		}

        if (Profile.Pilot.Name != string.Empty)
        { 
			MenuCommon.Draw.DrawPlayerStatusBarInfo();
        }
    }

    /// <summary>
    /// Sets up state needed whether or not the game can run; called first in Awake.
    /// </summary>
    private void Initialization()
    {
        Instance = this;

        GuiMenuCursor.ShowCursor = true;

        // The profile's music volume is written back with its own current value.
        Profile.ProfileData.MusicVolume = Profile.ProfileData.MusicVolume;
    }

    /// <summary>
    /// Creates the shared label style once; this has to happen before any LabelStyle read, because
    /// the getter modifies labelStyle in place.
    /// </summary>
    private void InitializeGUI()
    {
        this.labelStyle = new GUIStyle("label");

        this.initialized = true;
    }

    /// <summary>
    /// Applies the profile's forced redirects and the login or guest rules, then draws the current
    /// dialog. Because this runs on every GUI pass, the redirects hold the user on Profile or Shop
    /// until the condition clears; choosing another dialog has no lasting effect.
    /// </summary>
    private void OnGuiDialog()
    {
        // No pilots overrides whatever dialog is current; otherwise a pilot without helicopters is
        // held on the Shop.
        if (Profile.NoPilots)
        {
            DialogsHelper.CurrentDialog = GameDialog.Profile;
        }
        else if (Profile.Pilot.NoHelicopters)
        {
            DialogsHelper.CurrentDialog = GameDialog.Shop;
        }

        // For an unauthorized user: a China build starts the plugin login once. Other builds
        // register a guest automatically the first time. If the user is still unauthorized after
        // that, later passes force the Profile dialog. Example: pass one calls RegisterGuest and
        // sets WasAutoGuest; if authorization has not arrived by the next pass, Profile is shown.
        if (!ProfileDataLocal.ProfileData.IsAuthorizedUser)
        {
            if (Version.IsChinaBuild)
            {
                if (!loginStarted)
                {
                    // The GUI is activated and loginStarted set before the plugin call, so a
                    // failure inside the call cannot cause a second login attempt.
                    CommonGameObject.Instance.ActivateGui();
                    loginStarted = true;
                    // The Java class is chosen from Version.Device, and the using block disposes
                    // the AndroidJavaClass handle right after the static login call.
                    using (var plugin360class = new AndroidJavaClass(Version.Device == UnityUtils.Device.Plugin360 ? "com.fenlezo.plugin360.Plugin360" : "com.fenlezo.xiaomi.XiaomiPlugin"))
                    {
                        plugin360class.CallStatic("login", "Menu");
                    }
                }
            }
            else if (!Profile.WasAutoGuest)
            {
                PlayerProfileHelper.RegisterGuest();

                Profile.WasAutoGuest = true;
            }
            else
            {
                DialogsHelper.CurrentDialog = GameDialog.Profile;
            }
            
        }
        else if (ProfileDataLocal.ProfileData.IsGuest && !ProfileDataLocal.ProfileData.WasAskedToRegister && !Profile.NoPilots)
        {
            // Guests are nudged to register once they have more than 2 completed missions or more
            // than 2 deathmatches joined, that is 3 or more of either. For example, 3 completed
            // missions and 0 matches is enough.
            if (Profile.Pilot.CompletedMissions.Count > 2 || Profile.Pilot.DeathMatchJoined > 2)
            {
                // The flag is set before the alert is queued, so the alert appears only once even
                // though this check runs on every GUI pass.
                ProfileDataLocal.ProfileData.WasAskedToRegister = true;

                // Accepting the alert sets GuiMenuProfile.GoToRegisterForm and moves to the
                // Profile dialog with a delay of 0; AlertHelper.Hide is passed as the other
                // handler.
                AlertHelper.AddAlert(
                    LocalizationKey.Notification.ToLocalizedString(), 
                    LocalizationKey.RegisterAsGuestNotNow.ToLocalizedString(), 
                    true, 
                    r =>
                    {
                        GuiMenuProfile.GoToRegisterForm = true;

                        MenuCommon.Click.OnNextDialogClick(GameDialog.Profile, 0f);
                    },
                    null,
                    AlertHelper.Hide,
                    null,
                    false,
                    0f,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false,
                    string.Empty);
            }
        }

        // Draws the current dialog. Game and any other value without a case draw nothing here.
        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.MainMenu:
                GuiMenuMain.OnGui();
                break;

            case GameDialog.Helicopter:
                GuiMenuHangar.OnGui();
                break;

            case GameDialog.Shop:
                GuiMenuShop.OnGui();
                break;

            case GameDialog.Profile:
                GuiMenuProfile.OnGui();
                break;

            case GameDialog.Map:
                GuiMenuMap.OnGui();
                break;

            case GameDialog.Settings:
                GuiMenuSettings.OnGui();
                break;

            case GameDialog.Multiplayer:
                GuiMenuMultiplayer.OnGui();
                break;

            case GameDialog.NewServer:
                GuiMenuNewServer.OnGui();
                break;

            case GameDialog.Info:
                GuiMenuInstructions.OnGui();
                break;

            case GameDialog.TopScores:
                GuiMenuTopScores.OnGui();
                break;

            case GameDialog.UpgradeBonus:
                GuiMenuUpgradeBonus.OnGui();
                break;

            case GameDialog.GameCenter:
                GuiMenuGameCenter.OnGui();
                break;

            case GameDialog.SetNews:
                GuiMenuSetNews.OnGui();
			    break;

            case GameDialog.ChooseMission:
                GuiMenuChooseMission.OnGui();
                break;

            case GameDialog.Armory:
                GuiMenuArmory.OnGui();
                break;

            case GameDialog.Purchase:
                GuiMenuPurchase.OnGui();
                break;
        }

        // Drawn after the dialog so the purchase background covers it while a store purchase is
        // running or the profile sync is pending.
        if (StoreKitManager.IsPurchaseInProcess || PlayerProfileHelper.WaitSyncProfile)
        {
            GuiMenuPurchase.DrawBackground();
        }
    }

    /// <summary>
    /// 自动登录成功回调
    /// <param name="error">回调信息,区分是哪个SDK</param>
    /// </summary>
    public void resultSuccess(string error)
    {
        // Logs the result; in a China build it then registers a guest. The GUI that OnGuiDialog
        // activated before the plugin login is deactivated again in every case.
        Logger.lol("login Success: " + error);

        if (Version.IsChinaBuild)
        {
            PlayerProfileHelper.RegisterGuest();
        }

        CommonGameObject.Instance.DeactivateGui();
    }

    /// <summary>
    /// 自动登录失败回调
    /// <param name="error">回调信息,区分是哪个SDK</param>
    /// </summary>
    public void resultFailed(string error)
    {
        // A failed login ends the application. Application.Quit has no effect in the Unity editor,
        // so there the menu stays open.
        Logger.lol("login Failed: " + error);

        Application.Quit();
    }

    /// <summary>
    /// Restores the shared label style to upper-left alignment, dark blue text and zero padding on
    /// all sides; the LabelStyle getter calls this on every read.
    /// </summary>
    private void ResetLabelStyle()
    {
        this.labelStyle.alignment = TextAnchor.UpperLeft;

        this.labelStyle.normal.textColor = ColorHelper.DarkBlueColor;

        this.labelStyle.padding.left = 0;
        this.labelStyle.padding.top = 0;
        this.labelStyle.padding.right = 0;
        this.labelStyle.padding.bottom = 0;
    }

    /// <summary>
    /// AudioListener.volume is Unity's global volume in the range 0 to 1, so the stored sound
    /// volume applies to all audio at once.
    /// </summary>
    private void SetSoundVolume()
    {
        AudioListener.volume = Profile.ProfileData.SoundVolume;
    }

    /// <summary>
    /// Per-frame update for the current dialog, with the same cases as AwakeDialog; Game and any
    /// unlisted value get no update. The order of the cases has no effect.
    /// </summary>
    private void UpdateDialog()
    {
        switch (DialogsHelper.CurrentDialog)
        {
            case GameDialog.MainMenu:
                GuiMenuMain.Update();
                break;

            case GameDialog.Helicopter:
                GuiMenuHangar.Update();
                break;

            case GameDialog.Shop:
                GuiMenuShop.Update();
                break;

            case GameDialog.Profile:
                GuiMenuProfile.Update();
                break;

            case GameDialog.Map:
                GuiMenuMap.Update();
                break;

            case GameDialog.Settings:
                GuiMenuSettings.Update();
                break;

            case GameDialog.Multiplayer:
                GuiMenuMultiplayer.Update();
                break;

            case GameDialog.NewServer:
                GuiMenuNewServer.Update();
                break;

            case GameDialog.Info:
                GuiMenuInstructions.Update();
                break;

            case GameDialog.UpgradeBonus:
                GuiMenuUpgradeBonus.Update();
                break;

            case GameDialog.GameCenter:
                GuiMenuGameCenter.Update();
                break;

            case GameDialog.SetNews:
                GuiMenuSetNews.Update();
                break;

            case GameDialog.TopScores:
                GuiMenuTopScores.Update();
                break;

            case GameDialog.ChooseMission:
                GuiMenuChooseMission.Update();
                break;

            case GameDialog.Armory:
                GuiMenuArmory.Update();
                break;

            case GameDialog.Purchase:
                GuiMenuPurchase.Update();
                break;
        }
    }

    /// <summary>
    /// Hooks three success handlers onto StoreKitManager.PurchaseSuccessful after the purchase
    /// dialog's own subscription. C# delegates accept duplicates, so calling this twice would make
    /// each handler run twice per purchase.
    /// </summary>
    private void SubscribeForPurchasingEvents()
    {
        GuiMenuPurchase.SubscribeForPurchasingEvents();

        StoreKitManager.PurchaseSuccessful += GuiMenuProfile.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful += GuiMenuShopHelicopters.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful += GuiMenuShop.PurchaseSuccessful;
    }

    /// <summary>
    /// Mirrors SubscribeForPurchasingEvents exactly; any handler added there must also be removed
    /// here, or it stays attached to StoreKitManager after the menu is disabled.
    /// </summary>
    private void UnsubscribeForPurchasingEvents()
    {
        GuiMenuPurchase.UnsubscribeForPurchasingEvents();

        StoreKitManager.PurchaseSuccessful -= GuiMenuProfile.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful -= GuiMenuShopHelicopters.PurchaseSuccessful;
        StoreKitManager.PurchaseSuccessful -= GuiMenuShop.PurchaseSuccessful;
    }

    #endregion
}
