/*
 * Holds a flat table of string constants, each naming one texture asset by a relative path with
 * forward slashes and no file extension. The class has no methods or instance state, so the whole
 * contract is the exact text of each path, which has to match the asset's folder and file name
 * character for character, spaces included. Most entries live under GUI/Textures/Menu3 and follow
 * a "Menu" plus descriptive-word pattern. A smaller group lives under Textures with
 * space-separated "ggui" names, and one entry lives under Objects/Missions/Textures. Nothing here
 * checks that a path exists, so a mistyped value still compiles.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
	/// <summary>
	/// With no access modifier the class is internal, so only code in the same assembly can see it.
	/// Every member is a const, which C# treats as static and folds into each use site at compile
	/// time. Callers write GuiMenuTexture.Name without creating an instance, and the values can
	/// also serve as switch labels or attribute arguments. Because the class is internal,
	/// recompiling its own assembly is enough to carry a changed value to every caller.
	/// </summary>
	class GuiMenuTexture
	{	
	//GUI//
		public const string TextureAlert = @"GUI/Textures/Menu3/MenuAlert";
		public const string TextureMenuLoginForm = @"GUI/Textures/Menu3/MenuLoginForm";
		public const string TextureMenuLoginTab = @"GUI/Textures/Menu3/MenuLoginTab";
		public const string TextureMenuRegisterTab = @"GUI/Textures/Menu3/MenuRegisterTab";
		public const string TextureMenuFaceBookLogin = @"GUI/Textures/Menu3/MenuFaceBookLogin";
		public const string TextureMenuLogInButton = @"GUI/Textures/Menu3/MenuLogInButton";
		/// <summary>
		/// These two constants have no "Texture" prefix but are ordinary path constants like the
		/// rest. They form an Off/On pair that differs only in the final word of the file name.
		/// </summary>
		public const string MenuFuelStarOff = @"GUI/Textures/Menu3/MenuFuelStarOff";
		public const string MenuFuelStarOn = @"GUI/Textures/Menu3/MenuFuelStarOn";
		public const string TextureAlertWindow = @"GUI/Textures/Menu3/MenuAlertWindow";
		/// <summary>
		/// First of the entries under the Textures folder. Their file names contain spaces and
		/// lowercase words, so the text must be kept exactly as written, including every space.
		/// Here the name says Autorocket while the file name carries "v2"; the plain rocket
		/// constant further down carries "v1".
		/// </summary>
		public const string TextureAutorocket = @"Textures/ggui rocket v2 unsel";
		/// <summary>
		/// The constant name and the file name share no word here: the constant ends in SentPic and
		/// the file is "ggui alarm".
		/// </summary>
		public const string TextureAutorocketSentPic = @"Textures/ggui alarm";
		public const string TextureBigLock = @"GUI/Textures/Menu3/MenuBigLock";
		/// <summary>
		/// Unlike its neighbours, this file name has no "Menu" prefix.
		/// </summary>
		public const string TextureAppleController = @"GUI/Textures/Menu3/AppleControllerSample";
		public const string TextureBonusStar = @"GUI/Textures/Menu3/MenuBonusStar";
		public const string TextureBoostAutoBuyFlag = @"GUI/Textures/Menu3/MenuBoostAutoBuyFlag";
		public const string TextureButtonFacebook = @"GUI/Textures/Menu3/MenuButtonFacebook";
		/// <summary>
		/// The file name adds "Support" after QQ, which the constant name leaves out, so searching
		/// for the constant's spelling will not find the asset.
		/// </summary>
		public const string TextureButtonQQ = @"GUI/Textures/Menu3/MenuButtonQQSupport";	
		public const string TextureButtonFaq = @"GUI/Textures/Menu3/MenuButtonFaq";		
		public const string TextureButtonSite = @"GUI/Textures/Menu3/MenuButtonSite";		
		public const string TextureBuyAll = @"GUI/Textures/Menu3/MenuBuyAll";
		/// <summary>
		/// A numbered run from 1 to 4 with no zero entry; each number appears only in the file
		/// name's last character.
		/// </summary>
		public const string TextureBuyGold1 = @"GUI/Textures/Menu3/MenuBuyGold1";
		public const string TextureBuyGold2 = @"GUI/Textures/Menu3/MenuBuyGold2";
		public const string TextureBuyGold3 = @"GUI/Textures/Menu3/MenuBuyGold3";
		public const string TextureBuyGold4 = @"GUI/Textures/Menu3/MenuBuyGold4";
		/// <summary>
		/// The constant says Calibrate but the file is "ggui accelerometer", one of several
		/// Textures-folder entries whose name and file share no word.
		/// </summary>
		public const string TextureCalibrate = @"Textures/ggui accelerometer";
		public const string TextureCamera = @"Textures/ggui camera";
		public const string TextureCategoryBig = @"GUI/Textures/Menu3/MenuCategoryBig";
		public const string TextureCategoryCaption = @"GUI/Textures/Menu3/MenuCategoryCaption";
		public const string TextureCategorySmall = @"GUI/Textures/Menu3/MenuCategorySmall";
		public const string TextureCheckBoxSelected = @"GUI/Textures/Menu3/MenuCheckBoxSelected";
		public const string TextureCheckBoxUnselected = @"GUI/Textures/Menu3/MenuCheckBoxUnselected";
		public const string TextureComplete = @"GUI/Textures/Menu3/MenuComplete";
		public const string TextureCompleteBig = @"GUI/Textures/Menu3/MenuCompleteBig";
		public const string TextureComplexityBorder = @"GUI/Textures/Menu3/MenuComplexityBorder";
		/// <summary>
		/// Drop-up button parts: Center has one state, while No and Right each have a plain file
		/// and an "On" file. Code that swaps between two states can only do so for the No and Right
		/// parts.
		/// </summary>
		public const string TextureDropUpButtonCenter = @"GUI/Textures/Menu3/MenuDropUpButtonCenter";
		public const string TextureDropUpButtonNo = @"GUI/Textures/Menu3/MenuDropUpButtonNo";
		public const string TextureDropUpButtonNoOn = @"GUI/Textures/Menu3/MenuDropUpButtonNoOn";
		public const string TextureDropUpButtonRight = @"GUI/Textures/Menu3/MenuDropUpButtonRight";
		public const string TextureDropUpButtonRightOn = @"GUI/Textures/Menu3/MenuDropUpButtonRightOn";
		public const string TextureEasy = @"GUI/Textures/Menu3/MenuEasy";
		/// <summary>
		/// Trailing tabs after this and a few other declarations are whitespace only and do not
		/// affect the value.
		/// </summary>
		public const string TextureEarlyAccess = @"GUI/Textures/Menu3/MenuEarlyAccess";	
		public const string TextureEarnGold = @"GUI/Textures/Menu3/MenuEarnGold";
		public const string TextureEarnGoldBall = @"GUI/Textures/Menu3/MenuEarnGoldBall";
		/// <summary>
		/// The file here is "BoxBack" with no "Menu" prefix and no word in common with the constant
		/// name NetworkLevel.
		/// </summary>
		public const string TextureNetworkLevel = @"GUI/Textures/Menu3/BoxBack";
		/// <summary>
		/// For icon constants the file name puts "Icon" before the subject (MenuIconExit) while the
		/// constant puts it after (TextureExitIcon). The same reversal holds for the Hangar,
		/// Instructions, Multiplayer, Profile and Skin icons below.
		/// </summary>
		public const string TextureExitIcon = @"GUI/Textures/Menu3/MenuIconExit";
		public const string TextureFacebookLeftButton = @"GUI/Textures/Menu3/MenuFacebookLeftButton";
		public const string TextureFacebookMain = @"GUI/Textures/Menu3/MenuFacebookMain";
		public const string TextureFacebookBlue = @"GUI/Textures/Menu3/MenuFacebookBlue";
		public const string TextureFacebookBlueSmall = @"GUI/Textures/Menu3/MenuFacebookBlueSmall";
		/// <summary>
		/// Four flag files. UsEu is its own asset, not a combination of the Us and Eu files.
		/// </summary>
		public const string TextureFlagEu = @"GUI/Textures/Menu3/MenuFlagEu";
		public const string TextureFlagUs = @"GUI/Textures/Menu3/MenuFlagUs";
		public const string TextureFlagAsia = @"GUI/Textures/Menu3/MenuFlagAsia";
		public const string TextureFlagUsEu = @"GUI/Textures/Menu3/MenuFlagUsEu";
		public const string TextureFuelInner = @"GUI/Textures/Menu3/MenuFuelInner";
		public const string TextureFuelOuter = @"GUI/Textures/Menu3/MenuFuelOuter";
		public const string TextureGasService = @"GUI/Textures/Menu3/MenuGasService";
		/// <summary>
		/// GameCenter entries share the "MenuGameCenter" file prefix. Several come in a normal and
		/// a "Big" form (Button, TextBox, Tab) that are separate files.
		/// </summary>
		public const string TextureGameCenterAdd = @"GUI/Textures/Menu3/MenuGameCenterAdd";
		public const string TextureGameCenterAddToFriends = @"GUI/Textures/Menu3/MenuGameCenterAddToFriends";
		public const string TextureGameCenterButton = @"GUI/Textures/Menu3/MenuGameCenterButton";
		public const string TextureGameCenterButtonBig = @"GUI/Textures/Menu3/MenuGameCenterButtonBig";
		public const string TextureGameCenterDelete = @"GUI/Textures/Menu3/MenuGameCenterDelete";
		public const string TextureGameCenterFriend = @"GUI/Textures/Menu3/MenuGameCenterFriend";
		public const string TextureGameCenterIcon = @"GUI/Textures/Menu3/MenuGameCenterIcon";
		public const string TextureGameCenterIconNew = @"GUI/Textures/Menu3/MenuGameCenterIconNew";
		public const string TextureGameCenterInviteFromFacebook = @"GUI/Textures/Menu3/MenuGameCenterInviteFromFacebook";
		public const string TextureGameCenterOffline = @"GUI/Textures/Menu3/MenuGameCenterOffline";
		public const string TextureGameCenterUnknown = @"GUI/Textures/Menu3/MenuGameCenterUnknown";
		public const string TextureGameCenterOk = @"GUI/Textures/Menu3/MenuGameCenterOk";
		public const string TextureGameCenterOnline = @"GUI/Textures/Menu3/MenuGameCenterOnline";
		public const string TextureGameCenterPlayerName = @"GUI/Textures/Menu3/MenuGameCenterPlayerName";
		public const string TextureGameCenterTab1 = @"GUI/Textures/Menu3/MenuGameCenterTab1";
		public const string TextureGameCenterTab2 = @"GUI/Textures/Menu3/MenuGameCenterTab2";
		public const string TextureGameCenterTabBig = @"GUI/Textures/Menu3/MenuGameCenterTabBig";
		public const string TextureGameCenterTabSelected = @"GUI/Textures/Menu3/MenuGameCenterTabSelected";
		public const string TextureGameCenterTextBox = @"GUI/Textures/Menu3/MenuGameCenterTextBox";
		public const string TextureGameCenterTextBoxBig = @"GUI/Textures/Menu3/MenuGameCenterTextBoxBig";
		public const string TextureGetFullVersion = @"GUI/Textures/Menu3/MenuGetFullVersion";
		/// <summary>
		/// Gold star Off/On pair, matching the silver star pair further down and the fuel star pair
		/// near the top.
		/// </summary>
		public const string TextureGoldStarOff = @"GUI/Textures/Menu3/MenuGoldStarOff";
		public const string TextureGoldStarOn = @"GUI/Textures/Menu3/MenuGoldStarOn";
		/// <summary>
		/// Another Textures-folder entry; its file name is lowercase with a space, as with "ggui
		/// health", "ggui timer" and the others in that folder.
		/// </summary>
		public const string TextureGun = @"Textures/ggui gun";
		public const string TextureHangarIcon = @"GUI/Textures/Menu3/MenuIconHangar";
		public const string TextureHard = @"GUI/Textures/Menu3/MenuHard";	
		public const string TextureHelicopterName = @"GUI/Textures/Menu3/MenuHelicopterName";	
		public const string TextureHelipediaLink = @"GUI/Textures/Menu3/MenuHelipediaLink";	
		/// <summary>
		/// The constant says HitPoints but the file is "ggui health".
		/// </summary>
		public const string TextureHitPoints = @"Textures/ggui health";
		public const string TextureIconAndroid = @"GUI/Textures/Menu3/MenuIconAndroid";
		public const string TextureIconIos = @"GUI/Textures/Menu3/MenuIconIos";
		public const string TextureIconMac = @"GUI/Textures/Menu3/MenuIconMac";
		public const string TextureIconWin = @"GUI/Textures/Menu3/MenuIconWin";
		public const string TextureInfoDropUp = @"GUI/Textures/Menu3/MenuInfoDropUp";
		public const string TextureInstructionsIcon = @"GUI/Textures/Menu3/MenuIconInstructions";
		/// <summary>
		/// The joystick constants point at files named "movie button inner" and "movie button
		/// outer". Inner and Outer are two separate textures.
		/// </summary>
		public const string TextureJoystickInner = @"Textures/ggui movie button inner";
		public const string TextureJoystickOuter = @"Textures/ggui movie button outer";
		public const string TextureLocal = @"GUI/Textures/Menu3/MenuLocal";
		public const string TextureLogo = @"GUI/Textures/Menu3/MenuLogo";
		/// <summary>
		/// Logo, LogoHd and LogoLite are three separate files; the Hd and Lite forms only add a
		/// suffix to the base file name.
		/// </summary>
		public const string TextureLogoHd = @"GUI/Textures/Menu3/MenuLogoHd";
		public const string TextureLogoLite = @"GUI/Textures/Menu3/MenuLogoLite";
		public const string TextureLongButtonLeft = @"GUI/Textures/Menu3/MenuLongButtonLeft";
		public const string TextureLongButtonRight = @"GUI/Textures/Menu3/MenuLongButtonRight";
		public const string TextureMainWindow = @"GUI/Textures/Menu3/MenuMainWindow";
		public const string TextureMainWindowBig = @"GUI/Textures/Menu3/MenuMainWindowBig";
		/// <summary>
		/// Map icons, one file per map. LaunchPad and LaunchPadNight are distinct assets that
		/// differ only by the "Night" suffix.
		/// </summary>
		public const string TextureMapIconAirField = @"GUI/Textures/Menu3/MenuMapIconAirField";
		public const string TextureMapIconGreatIndustry = @"GUI/Textures/Menu3/MenuMapIconGreatIndustry";
		public const string TextureMapIconGrandCanyon = @"GUI/Textures/Menu3/MenuMapIconGrandCanyon";
		public const string TextureMapIconIslands = @"GUI/Textures/Menu3/MenuMapIconIslands";
		public const string TextureMapIconHongKong = @"GUI/Textures/Menu3/MenuMapIconHongKong";
		public const string TextureMapIconHooverDam = @"GUI/Textures/Menu3/MenuMapIconHooverDam";
		public const string TextureMapIconIceCanyon = @"GUI/Textures/Menu3/MenuMapIconIceCanyon";
		public const string TextureMapIconLaunchPad = @"GUI/Textures/Menu3/MenuMapIconLaunchPad";
		public const string TextureMapIconLaunchPadNight = @"GUI/Textures/Menu3/MenuMapIconLaunchPadNight";
		public const string TextureMapIconMexicanGulf = @"GUI/Textures/Menu3/MenuMapIconMexicanGulf";
		/// <summary>
		/// Textures-folder entry; the file name "ggui max height" has two spaces, both of which
		/// must be kept.
		/// </summary>
		public const string TextureMaxHeightPic = @"Textures/ggui max height";
		public const string TextureMessageBoxEmpty = @"GUI/Textures/Menu3/MenuMessageBoxEmpty";
		/// <summary>
		/// Mission artwork comes in Icon and Picture pairs that differ only in the last word of the
		/// file name, so adding a mission type here normally means adding both.
		/// </summary>
		public const string TextureMissionAttackIcon = @"GUI/Textures/Menu3/MenuMissionAttackIcon";
		public const string TextureMissionAttackPicture = @"GUI/Textures/Menu3/MenuMissionAttackPicture";
		public const string TextureMissionDefenceIcon = @"GUI/Textures/Menu3/MenuMissionDefenceIcon";
		public const string TextureMissionDefencePicture = @"GUI/Textures/Menu3/MenuMissionDefencePicture";
		public const string TextureMissionFreeFlyIcon = @"GUI/Textures/Menu3/MenuMissionFreeFlyIcon";
		public const string TextureMissionFreeFlyPicture = @"GUI/Textures/Menu3/MenuMissionFreeFlyPicture";
		public const string TextureMissionLearningIcon = @"GUI/Textures/Menu3/MenuMissionLearningIcon";
		public const string TextureMissionLearningPicture = @"GUI/Textures/Menu3/MenuMissionLearningPicture";
		/// <summary>
		/// Two separate lock files; the second is named only by a trailing "2".
		/// </summary>
		public const string TextureMissionLock = @"GUI/Textures/Menu3/MenuMissionLock";
		public const string TextureMissionLock2 = @"GUI/Textures/Menu3/MenuMissionLock2";
		public const string TextureMissionShipIcon = @"GUI/Textures/Menu3/MenuMissionShipIcon";
		public const string TextureMissionShipPicture = @"GUI/Textures/Menu3/MenuMissionShipPicture";
		public const string TextureMissionSosIcon = @"GUI/Textures/Menu3/MenuMissionSosIcon";
		public const string TextureMissionSosPicture = @"GUI/Textures/Menu3/MenuMissionSosPicture";
		public const string TextureMissionSurvivalIcon = @"GUI/Textures/Menu3/MenuMissionSurvivalIcon";
		public const string TextureMissionSurvivalPicture = @"GUI/Textures/Menu3/MenuMissionSurvivalPicture";
		/// <summary>
		/// For these training missions the constants include "Training" but the file names do not;
		/// MenuMissionDeathMatchIcon, MenuMissionRingsIcon and MenuMissionTargetsIcon are the
		/// actual file names.
		/// </summary>
		public const string TextureMissionTrainingDeathMatchIcon = @"GUI/Textures/Menu3/MenuMissionDeathMatchIcon";
		public const string TextureMissionTrainingDeathMatchPicture = @"GUI/Textures/Menu3/MenuMissionDeathMatchPicture";
		public const string TextureMissionTrainingRingsIcon = @"GUI/Textures/Menu3/MenuMissionRingsIcon";
		public const string TextureMissionTrainingRingsPicture = @"GUI/Textures/Menu3/MenuMissionRingsPicture";
		public const string TextureMissionTrainingTargetsIcon = @"GUI/Textures/Menu3/MenuMissionTargetsIcon";
		public const string TextureMissionTrainingTargetsPicture = @"GUI/Textures/Menu3/MenuMissionTargetsPicture";
		public const string TextureMultiplayerIcon = @"GUI/Textures/Menu3/MenuIconMultiplayer";
		public const string TextureNormal = @"GUI/Textures/Menu3/MenuNormal";
		public const string TextureOnline = @"GUI/Textures/Menu3/MenuOnline";
		/// <summary>
		/// The constant spells Parctronic while the file name spells "parktronic", so a text search
		/// for one spelling will not find the other.
		/// </summary>
		public const string TextureParctronicPic = @"Textures/ggui parktronic";
		/// <summary>
		/// The constant says Pause but the file is "ggui menu".
		/// </summary>
		public const string TexturePause = @"Textures/ggui menu";
		public const string TexturePersonalServer = @"GUI/Textures/Menu3/MenuPersonalServer";
		public const string TexturePilotInfo = @"GUI/Textures/Menu3/MenuPilotInfo";
		public const string TexturePilotInfoWithAvatar = @"GUI/Textures/Menu3/MenuPilotInfoWithAvatar";
		/// <summary>
		/// The constant says PilotName but the file is MenuPlayerName, while the two PilotInfo
		/// entries above keep "Pilot" in their file names.
		/// </summary>
		public const string TexturePilotName = @"GUI/Textures/Menu3/MenuPlayerName";
		/// <summary>
		/// TexturePlayers points at the file ending in "on", while TexturePlayersSelected points at
		/// the file without that suffix, and TexturePlayersTeam at the one ending in "1". Check the
		/// path, not the name, to see which asset each one loads.
		/// </summary>
		public const string TexturePlayers = @"Textures/ggui player name on";
		public const string TexturePlayersSelected = @"Textures/ggui player name";
		public const string TexturePlayersTeam = @"Textures/ggui player name 1";
		public const string TextureProfileDropUp = @"GUI/Textures/Menu3/MenuProfileDropUp";
		public const string TextureProfileIcon = @"GUI/Textures/Menu3/MenuIconProfile";
		public const string TexturePurchaseButton = @"GUI/Textures/Menu3/MenuPurchaseButton";	
		public const string TextureRepair = @"GUI/Textures/Menu3/MenuRepair";
		/// <summary>
		/// Pairs with TextureAutorocket above: this one uses the "v1" file and that one the "v2"
		/// file.
		/// </summary>
		public const string TextureRocket = @"Textures/ggui rocket v1 unsel";
		/// <summary>
		/// Only entry stored under Objects/Missions/Textures rather than a GUI or Textures folder.
		/// Its file name begins with a digit and contains a space.
		/// </summary>
		public const string TextureRotateIphone = @"Objects/Missions/Textures/1 study";
		public const string TextureSettingsDropUp = @"GUI/Textures/Menu3/MenuSettingsDropUp";
		/// <summary>
		/// Silver star Off/On pair, following the same pattern as the gold star pair.
		/// </summary>
		public const string TextureSilverStarOff = @"GUI/Textures/Menu3/MenuSilverStarOff";
		public const string TextureSilverStarOn = @"GUI/Textures/Menu3/MenuSilverStarOn";
		/// <summary>
		/// Skin entries share the "MenuSkin" prefix. LineOff and LineOn form a two-state pair; the
		/// others are single images.
		/// </summary>
		public const string TextureSkinCamouflage = @"GUI/Textures/Menu3/MenuSkinCamouflage";
		public const string TextureSkinChaos = @"GUI/Textures/Menu3/MenuSkinChaos";
		public const string TextureSkinIcon = @"GUI/Textures/Menu3/MenuIconSkin";
		public const string TextureSkinIndividuality = @"GUI/Textures/Menu3/MenuSkinIndividuality";
		public const string TextureSkinCustom = @"GUI/Textures/Menu3/MenuSkinCustom";
		public const string TextureSkinHello = @"GUI/Textures/Menu3/MenuSkinHello";
		public const string TextureSkinLineOff = @"GUI/Textures/Menu3/MenuSkinLineOff";
		public const string TextureSkinLineOn = @"GUI/Textures/Menu3/MenuSkinLineOn";
		public const string TextureSkinStock = @"GUI/Textures/Menu3/MenuSkinStock";
		/// <summary>
		/// Sort arrows come as Down and Up files.
		/// </summary>
		public const string TextureSortDown = @"GUI/Textures/Menu3/MenuSortDown";
		public const string TextureSortUp = @"GUI/Textures/Menu3/MenuSortUp";
		/// <summary>
		/// The file name "ggui shar" shares no word with the constant name, so search by path to
		/// find the asset.
		/// </summary>
		public const string TextureSphere = @"Textures/ggui shar";
		/// <summary>
		/// Statistics cells and positions come in Dark and Light files, and positions add a third
		/// "My" file. They are separate assets, not tints of one image.
		/// </summary>
		public const string TextureStatisticsCellDark = @"GUI/Textures/Menu3/MenuStatisticsCellDark";
		public const string TextureStatisticsCellLight = @"GUI/Textures/Menu3/MenuStatisticsCellLight";
		public const string TextureStatisticsDropUp = @"GUI/Textures/Menu3/MenuStatisticsDropUp";
		public const string TextureStatisticsPositionDark = @"GUI/Textures/Menu3/MenuStatisticsPositionDark";
		public const string TextureStatisticsPositionLight = @"GUI/Textures/Menu3/MenuStatisticsPositionLight";
		public const string TextureStatisticsPositionMy = @"GUI/Textures/Menu3/MenuStatisticsPositionMy";
		public const string TextureTabIconFriends = @"GUI/Textures/Menu3/MenuTabIconFriends";
		public const string TextureTabIconGames = @"GUI/Textures/Menu3/MenuTabIconGames";
		public const string TextureTabIconMessages = @"GUI/Textures/Menu3/MenuTabIconMessages";
		public const string TextureTextBoxSmall = @"GUI/Textures/Menu3/MenuTextBoxSmall";
		/// <summary>
		/// The constant says Time but the file is "ggui timer".
		/// </summary>
		public const string TextureTime = @"Textures/ggui timer";
		public const string TextureTopScoresBack = @"GUI/Textures/Menu3/MenuTopScoresBack";
		public const string TextureTransferTextbox = @"GUI/Textures/Menu3/MenuTransferTextbox";
		/// <summary>
		/// Upgrade artwork: AutoLock, Gun and Rocket each have a normal file and a "Small" file,
		/// while Armor and Control have only one.
		/// </summary>
		public const string TextureUpgradeArmor = @"GUI/Textures/Menu3/MenuUpgradeArmor";
		public const string TextureUpgradeAutoLock = @"GUI/Textures/Menu3/MenuUpgradeAutoLock";
		public const string TextureUpgradeAutoLockSmall = @"GUI/Textures/Menu3/MenuUpgradeAutoLockSmall";
		public const string TextureUpgradeControl = @"GUI/Textures/Menu3/MenuUpgradeControl";
		public const string TextureUpgradeGun = @"GUI/Textures/Menu3/MenuUpgradeGun";
		public const string TextureUpgradeGunSmall = @"GUI/Textures/Menu3/MenuUpgradeGunSmall";
		/// <summary>
		/// The upgrade icons all share the "MenuUpgradeIcon" prefix and differ only in the last
		/// word.
		/// </summary>
		public const string TextureUpgradeIconGesture = @"GUI/Textures/Menu3/MenuUpgradeIconGesture";
		public const string TextureUpgradeIconRadar = @"GUI/Textures/Menu3/MenuUpgradeIconRadar";
		public const string TextureUpgradeIconRepair = @"GUI/Textures/Menu3/MenuUpgradeIconRepair";
		public const string TextureUpgradeIconShield = @"GUI/Textures/Menu3/MenuUpgradeIconShield";
		public const string TextureUpgradeIconSilver = @"GUI/Textures/Menu3/MenuUpgradeIconSilver";
		public const string TextureUpgradeIconXp = @"GUI/Textures/Menu3/MenuUpgradeIconXp";
		public const string TextureUpgradeLabelBox = @"GUI/Textures/Menu3/MenuUpgradeLabelBox";
		public const string TextureUpgradeLabelPointer = @"GUI/Textures/Menu3/MenuUpgradeLabelPointer";
		public const string TextureUpgradeRocket = @"GUI/Textures/Menu3/MenuUpgradeRocket";
		public const string TextureUpgradeRocketSmall = @"GUI/Textures/Menu3/MenuUpgradeRocketSmall";
		public const string TextureDownloadDolphin = @"GUI/Textures/Menu3/MenuDownloadDolphin";
		public const string TextureDownloadHelipedia = @"GUI/Textures/Menu3/MenuDownloadHelipedia";
		/// <summary>
		/// Progress Up and Down are two separate files.
		/// </summary>
		public const string TextureProgressUp = @"GUI/Textures/Menu3/MenuProgressUp";
		public const string TextureProgressDown = @"GUI/Textures/Menu3/MenuProgressDown";
		public const string TextureTournamentButton = @"GUI/Textures/Menu3/MenuTournamentButton";
		/// <summary>
		/// A blank line follows, and later groups are set apart by blank lines. The spacing has no
		/// effect on the values.
		/// </summary>
		public const string TextureGameCenterNoImage = @"GUI/Textures/Menu3/MenuGameCenterNoImage";
		
		/// <summary>
		/// Three coloured ball files that differ only in the colour word.
		/// </summary>
		public const string TextureBallRed = @"GUI/Textures/Menu3/MenuBallRed";
		public const string TextureBallGreen = @"GUI/Textures/Menu3/MenuBallGreen";
		public const string TextureBallGrey = @"GUI/Textures/Menu3/MenuBallGrey";
		public const string TextureIosGameCenterStatistics = @"GUI/Textures/Menu3/MenuIosGameCenterStatistics";
		public const string TextureIosGameCenterButton = @"GUI/Textures/Menu3/MenuIosGameCenterButton";
		
		public const string TextureMissionsDropUpIcon = @"GUI/Textures/Menu3/MenuMissionsDropUpIcon";
		
		/// <summary>
		/// Tournament status icons, one file per status word (New, Finish, Reg, Begin, Anons). They
		/// are distinct from the single TextureTournamentIconNew below.
		/// </summary>
		public const string TextureTournamentStatusIconNew = @"GUI/Textures/Menu3/MenuTournamentStatusIconNew";
		public const string TextureTournamentStatusIconFinish = @"GUI/Textures/Menu3/MenuTournamentStatusIconFinish";
		public const string TextureTournamentStatusIconReg = @"GUI/Textures/Menu3/MenuTournamentStatusIconReg";
		public const string TextureTournamentStatusIconBegin = @"GUI/Textures/Menu3/MenuTournamentStatusIconBegin";
		public const string TextureTournamentStatusIconAnons = @"GUI/Textures/Menu3/MenuTournamentStatusIconAnons";
		
		public const string TextureMenuChatComplaintIcon = @"GUI/Textures/Menu3/MenuChatComplaintIcon";
		
		public const string TextureTournamentIconNew = @"GUI/Textures/Menu3/MenuTournamentIconNew";
		
		/// <summary>
		/// Single file, followed by the daily bonus group.
		/// </summary>
		public const string TextureAction = @"GUI/Textures/Menu3/MenuAction";

		/// <summary>
		/// Daily bonus entries share the "MenuDailyBonus" prefix.
		/// </summary>
		public const string TextureDailyBonusBackground = @"GUI/Textures/Menu3/MenuDailyBonusBackground";
		public const string TextureDailyBonusButton = @"GUI/Textures/Menu3/MenuDailyBonusButton";
		public const string TextureDailyBonusDoneIcon = @"GUI/Textures/Menu3/MenuDailyBonusDoneIcon";
		public const string TextureDailyBonusFrame = @"GUI/Textures/Menu3/MenuDailyBonusFrame";
		public const string TextureDailyBonusSilverCoin = @"GUI/Textures/Menu3/MenuDailyBonusSilverCoin";

		/// <summary>
		/// Promo group. Box and BoxSmall (further down) are separate files, as are PagingNo and
		/// PagingYes.
		/// </summary>
		public const string TexturePromoBox = @"GUI/Textures/Menu3/MenuPromoBox";
		public const string TexturePromoNew = @"GUI/Textures/Menu3/MenuPromoNew";
		public const string TexturePromoButton = @"GUI/Textures/Menu3/MenuPromoButton";
		public const string TexturePromoPagingNo = @"GUI/Textures/Menu3/MenuPromoPagingNo";
		public const string TexturePromoPagingYes = @"GUI/Textures/Menu3/MenuPromoPagingYes";
		/// <summary>
		/// The helicopter model files use "ActionModel" rather than "Promo" in their names. This
		/// unnumbered entry is its own file, distinct from the one numbered 0.
		/// </summary>
		public const string TexturePromoHelicopterModel = @"GUI/Textures/Menu3/MenuHelicopterActionModel";
		/// <summary>
		/// Numbered run from 0 to 22 inclusive, 23 entries. The index appears only at the end of
		/// the file name, so the runs must stay contiguous for any code that picks an entry by
		/// number.
		/// </summary>
		public const string TexturePromoHelicopterModel0 = @"GUI/Textures/Menu3/MenuHelicopterActionModel0";
		public const string TexturePromoHelicopterModel1 = @"GUI/Textures/Menu3/MenuHelicopterActionModel1";
		public const string TexturePromoHelicopterModel2 = @"GUI/Textures/Menu3/MenuHelicopterActionModel2";
		public const string TexturePromoHelicopterModel3 = @"GUI/Textures/Menu3/MenuHelicopterActionModel3";
		public const string TexturePromoHelicopterModel4 = @"GUI/Textures/Menu3/MenuHelicopterActionModel4";
		public const string TexturePromoHelicopterModel5 = @"GUI/Textures/Menu3/MenuHelicopterActionModel5";
		public const string TexturePromoHelicopterModel6 = @"GUI/Textures/Menu3/MenuHelicopterActionModel6";
		public const string TexturePromoHelicopterModel7 = @"GUI/Textures/Menu3/MenuHelicopterActionModel7";
		public const string TexturePromoHelicopterModel8 = @"GUI/Textures/Menu3/MenuHelicopterActionModel8";
		public const string TexturePromoHelicopterModel9 = @"GUI/Textures/Menu3/MenuHelicopterActionModel9";	
		public const string TexturePromoHelicopterModel10 = @"GUI/Textures/Menu3/MenuHelicopterActionModel10";
		public const string TexturePromoHelicopterModel11 = @"GUI/Textures/Menu3/MenuHelicopterActionModel11";
		public const string TexturePromoHelicopterModel12 = @"GUI/Textures/Menu3/MenuHelicopterActionModel12";
		public const string TexturePromoHelicopterModel13 = @"GUI/Textures/Menu3/MenuHelicopterActionModel13";
		public const string TexturePromoHelicopterModel14 = @"GUI/Textures/Menu3/MenuHelicopterActionModel14";
		public const string TexturePromoHelicopterModel15 = @"GUI/Textures/Menu3/MenuHelicopterActionModel15";
		public const string TexturePromoHelicopterModel16 = @"GUI/Textures/Menu3/MenuHelicopterActionModel16";
		public const string TexturePromoHelicopterModel17 = @"GUI/Textures/Menu3/MenuHelicopterActionModel17";
		public const string TexturePromoHelicopterModel18 = @"GUI/Textures/Menu3/MenuHelicopterActionModel18";
		public const string TexturePromoHelicopterModel19 = @"GUI/Textures/Menu3/MenuHelicopterActionModel19";
		public const string TexturePromoHelicopterModel20 = @"GUI/Textures/Menu3/MenuHelicopterActionModel20";
		public const string TexturePromoHelicopterModel21 = @"GUI/Textures/Menu3/MenuHelicopterActionModel21";
		public const string TexturePromoHelicopterModel22 = @"GUI/Textures/Menu3/MenuHelicopterActionModel22";
		/// <summary>
		/// HD counterparts of the numbered run, again 0 to 22. Each path is the matching standard
		/// path with "HD" appended, so adding a model to one run means adding it to the other to
		/// keep them paired.
		/// </summary>
		public const string TexturePromoHelicopterModel0HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel0HD";
		public const string TexturePromoHelicopterModel1HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel1HD";
		public const string TexturePromoHelicopterModel2HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel2HD";
		public const string TexturePromoHelicopterModel3HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel3HD";
		public const string TexturePromoHelicopterModel4HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel4HD";
		public const string TexturePromoHelicopterModel5HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel5HD";
		public const string TexturePromoHelicopterModel6HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel6HD";
		public const string TexturePromoHelicopterModel7HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel7HD";
		public const string TexturePromoHelicopterModel8HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel8HD";
		public const string TexturePromoHelicopterModel9HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel9HD";	
		public const string TexturePromoHelicopterModel10HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel10HD";
		public const string TexturePromoHelicopterModel11HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel11HD";
		public const string TexturePromoHelicopterModel12HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel12HD";
		public const string TexturePromoHelicopterModel13HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel13HD";
		public const string TexturePromoHelicopterModel14HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel14HD";
		public const string TexturePromoHelicopterModel15HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel15HD";
		public const string TexturePromoHelicopterModel16HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel16HD";
		public const string TexturePromoHelicopterModel17HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel17HD";
		public const string TexturePromoHelicopterModel18HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel18HD";
		public const string TexturePromoHelicopterModel19HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel19HD";
		public const string TexturePromoHelicopterModel20HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel20HD";
		public const string TexturePromoHelicopterModel21HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel21HD";
		public const string TexturePromoHelicopterModel22HD = @"GUI/Textures/Menu3/MenuHelicopterActionModel22HD";
		/// <summary>
		/// Promo frame and feature icons. AutoRockets and Rockets are separate files.
		/// </summary>
		public const string TexturePromoFrame = @"GUI/Textures/Menu3/MenuPromoFrame";
		public const string TexturePromoGun = @"GUI/Textures/Menu3/MenuPromoGun";
		public const string TexturePromoSpeed = @"GUI/Textures/Menu3/MenuPromoSpeed";
		public const string TexturePromoShield = @"GUI/Textures/Menu3/MenuPromoShield";
		public const string TexturePromoRockets = @"GUI/Textures/Menu3/MenuPromoRockets";
		public const string TexturePromoAutoRockets = @"GUI/Textures/Menu3/MenuPromoAutoRockets";
		
		/// <summary>
		/// Shop button pieces come in Left, Center and Right, each in Dark and Light. Left and
		/// Center also have a second Dark/Light set marked "2", which Right does not have.
		/// </summary>
		public const string TextureButtonShopLeftDark = @"GUI/Textures/Menu3/MenuButtonShopLeftDark";
		public const string TextureButtonShopLeftLight = @"GUI/Textures/Menu3/MenuButtonShopLeftLight";
		public const string TextureButtonShopLeftDark2 = @"GUI/Textures/Menu3/MenuButtonShopLeftDark2";
		public const string TextureButtonShopLeftLight2 = @"GUI/Textures/Menu3/MenuButtonShopLeftLight2";
		public const string TextureButtonShopCenterDark = @"GUI/Textures/Menu3/MenuButtonShopCenterDark";
		public const string TextureButtonShopCenterLight = @"GUI/Textures/Menu3/MenuButtonShopCenterLight";
		public const string TextureButtonShopCenterDark2 = @"GUI/Textures/Menu3/MenuButtonShopCenterDark2";
		public const string TextureButtonShopCenterLight2 = @"GUI/Textures/Menu3/MenuButtonShopCenterLight2";
		public const string TextureButtonShopRightDark = @"GUI/Textures/Menu3/MenuButtonShopRightDark";
		public const string TextureButtonShopRightLight = @"GUI/Textures/Menu3/MenuButtonShopRightLight";
		/// <summary>
		/// Single Vip button file, outside the Left/Center/Right scheme above.
		/// </summary>
		public const string TextureButtonShopVip = @"GUI/Textures/Menu3/MenuButtonShopVip";
		
		public const string TexturePromoClock = @"GUI/Textures/Menu3/MenuPromoClock";
		public const string TexturePromoBoxSmall = @"GUI/Textures/Menu3/MenuPromoBoxSmall";

		/// <summary>
		/// The constant name and the file name are spelled the same way, so they match each other
		/// exactly as written.
		/// </summary>
		public const string TexturePromoBoxHeigth = @"GUI/Textures/Menu3/MenuPromoBoxHeigth";

		/// <summary>
		/// Separate file from TextureHelicopterName above, distinguished by the "New" suffix.
		/// </summary>
		public const string TextureHelicopterNameNew = @"GUI/Textures/Menu3/MenuHelicopterNameNew";
		
		/// <summary>
		/// Dark and Light files of the same info element.
		/// </summary>
		public const string TextureInfoNewDark = @"GUI/Textures/Menu3/MenuInfoNewDark";
		public const string TextureInfoNewLight = @"GUI/Textures/Menu3/MenuInfoNewLight";
		
		/// <summary>
		/// Gold and Silver bonus frames are two files that differ only in the metal word.
		/// </summary>
		public const string TextureBonusFrameGold = @"GUI/Textures/Menu3/MenuBonusFrameGold";
		public const string TextureBonusFrameSilver = @"GUI/Textures/Menu3/MenuBonusFrameSilver";
		public const string TextureNewRankGlassStars = @"GUI/Textures/Menu3/MenuNewRankGlassStars";
		
		/// <summary>
		/// Calendar entries have no "Menu" prefix in their file names. The extra spaces before the
		/// equals signs are alignment only and are not part of any value.
		/// </summary>
		public const string TextureCalendarBackCheck = @"GUI/Textures/Menu3/CalendarBackCheck";
		public const string TextureCalendarBackDays  = @"GUI/Textures/Menu3/CalendarBackDays";
		public const string TextureCalendarBackGold  = @"GUI/Textures/Menu3/CalendarBackGold";
		public const string TextureCalendarFrame     = @"GUI/Textures/Menu3/CalendarFrame";
		public const string TextureCalendarLock      = @"GUI/Textures/Menu3/CalendarLock";
		/// <summary>
		/// Bonus buttons come in Left and Right, each Light and Dark, with no Center piece, unlike
		/// the shop buttons above.
		/// </summary>
		public const string TextureButtonBonusLeftLight = @"GUI/Textures/Menu3/MenuButtonBonusLeftLight";
		public const string TextureButtonBonusRightLight = @"GUI/Textures/Menu3/MenuButtonBonusRightLight";
		public const string TextureButtonBonusLeftDark = @"GUI/Textures/Menu3/MenuButtonBonusLeftDark";
		public const string TextureButtonBonusRightDark = @"GUI/Textures/Menu3/MenuButtonBonusRightDark";
	}
}
