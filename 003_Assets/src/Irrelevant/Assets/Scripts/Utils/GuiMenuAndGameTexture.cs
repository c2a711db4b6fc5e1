/*
 * Gathers path strings for GUI images in one internal class of const fields, every value rooted at
 * GUI/Textures/Menu3/. The class keeps no state and has no methods: code elsewhere in the assembly
 * reads a constant by name, and only its string value reaches whatever uses it. Being const, each
 * value is copied by the compiler into every place that uses it, and the fields can serve as
 * switch case labels or attribute arguments, so changing a string takes effect only where the
 * using code is rebuilt.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Not declared static, so it can be instantiated, but an instance holds nothing: every member
    /// is a const reached through the type name.
    /// </summary>
    internal class GuiMenuAndGameTexture
    {
        /// <summary>
        /// Most paths are the folder plus Menu plus the identifier without its Texture prefix, e.g.
        /// TextureBorder gives GUI/Textures/Menu3/MenuBorder; spellings such as Atention appear
        /// identically in identifier and path, and renaming the identifier alone leaves the path
        /// unchanged.
        /// </summary>
        public const string TextureAtentionPanel = "GUI/Textures/Menu3/MenuAtentionPanel";
        /// <summary>
        /// Icon entries reverse the word order in the path: TextureBackIcon gives MenuIconBack, and
        /// the Chat, Compaign, Next, Options, RepairAndPlayAgain, Restart, Resume and Statistics
        /// icons follow the same Icon-first pattern, while TextureFacebookIcon and
        /// TextureTournamentIcon keep Icon last, as MenuFacebookIcon and MenuTournamentIcon.
        /// </summary>
        public const string TextureBackIcon = "GUI/Textures/Menu3/MenuIconBack";
        public const string TextureBigInput = "GUI/Textures/Menu3/MenuBigInput";
        public const string TextureBorder = "GUI/Textures/Menu3/MenuBorder";
        /// <summary>
        /// This and the next line are the only paths here without the Menu prefix, so they cannot
        /// be built by prepending Menu to the identifier's remainder.
        /// </summary>
        public const string TextureBuyBonusInMissionButton = "GUI/Textures/Menu3/BuyBonusInMissionButton";
        public const string TextureBuyBonusInRoundButton = "GUI/Textures/Menu3/BuyBonusInRoundButton";
        /// <summary>
        /// Buttons come in families that share one base name and differ by suffix: plain, Pushed
        /// and Small for the central button, Marked and Pushed for Confirm, Right and RightLeft
        /// below; each state is a separate constant, and nothing here derives one from another.
        /// </summary>
        public const string TextureCentralButton = "GUI/Textures/Menu3/MenuCentralButton";
        /// <summary>
        /// Sits between the CentralButton entries, outside the alphabetical order the rest of this
        /// block follows.
        /// </summary>
        public const string TextureLongMiddleButton = "GUI/Textures/Menu3/MenuLongMiddleButton";
        public const string TextureCentralButtonPushed = "GUI/Textures/Menu3/MenuCentralButtonPushed";
        public const string TextureCentralButtonSmall = "GUI/Textures/Menu3/MenuCentralButtonSmall";
        public const string TextureChatIcon = "GUI/Textures/Menu3/MenuIconChat";
        public const string TextureCompaignIcon = "GUI/Textures/Menu3/MenuIconCompaign";
        public const string TextureComplete = "GUI/Textures/Menu3/MenuComplete";
        public const string TextureConfirmButton = "GUI/Textures/Menu3/MenuConfirmButton";
        public const string TextureConfirmButtonMarked = "GUI/Textures/Menu3/MenuConfirmButtonMarked";
        public const string TextureConfirmButtonPushed = "GUI/Textures/Menu3/MenuConfirmButtonPushed";
        public const string TextureConfirmLabel = "GUI/Textures/Menu3/MenuConfirmLabel";
        /// <summary>
        /// The bold form is a separate path rather than a variant of the same one; a caller picks
        /// one constant or the other.
        /// </summary>
        public const string TextureCorners = "GUI/Textures/Menu3/MenuCorners";
        public const string TextureCornersBold = "GUI/Textures/Menu3/MenuCornersBold";
        public const string TextureDescriptionBack = "GUI/Textures/Menu3/MenuDescriptionBack";
        /// <summary>
        /// The trailing 2 belongs to both the identifier and the path; no entry without it exists
        /// here.
        /// </summary>
        public const string TextureFacebookBlue2 = "GUI/Textures/Menu3/MenuFacebookBlue2";
        /// <summary>
        /// Gold has Big and Small paths here, and silver has the same pair further down, each size
        /// being its own constant.
        /// </summary>
        public const string TextureGoldBig = "GUI/Textures/Menu3/MenuGoldBig";
        public const string TextureGoldSmall = "GUI/Textures/Menu3/MenuGoldSmall";
        /// <summary>
        /// Twenty-two helicopter entries run to TextureHelicopterZ10, each path being
        /// MenuHelicopter plus the identifier's suffix, e.g. TextureHelicopterMi24 gives
        /// MenuHelicopterMi24; the one case difference is noted below.
        /// </summary>
        public const string TextureHelicopterAh1W = "GUI/Textures/Menu3/MenuHelicopterAh1W";
        public const string TextureHelicopterAh64 = "GUI/Textures/Menu3/MenuHelicopterAh64";
        public const string TextureHelicopterAs332 = "GUI/Textures/Menu3/MenuHelicopterAs332";
        public const string TextureHelicopterAt99 = "GUI/Textures/Menu3/MenuHelicopterAt99";
        public const string TextureHelicopterCh14 = "GUI/Textures/Menu3/MenuHelicopterCh14";
        public const string TextureHelicopterCsh2 = "GUI/Textures/Menu3/MenuHelicopterCsh2";
        public const string TextureHelicopterKa50 = "GUI/Textures/Menu3/MenuHelicopterKa50";
        public const string TextureHelicopterKa52 = "GUI/Textures/Menu3/MenuHelicopterKa52";
        public const string TextureHelicopterKa58 = "GUI/Textures/Menu3/MenuHelicopterKa58";
        public const string TextureHelicopterKa85 = "GUI/Textures/Menu3/MenuHelicopterKa85";
        public const string TextureHelicopterLynx = "GUI/Textures/Menu3/MenuHelicopterLynx";
        public const string TextureHelicopterMd500 = "GUI/Textures/Menu3/MenuHelicopterMd500";
        public const string TextureHelicopterMi24 = "GUI/Textures/Menu3/MenuHelicopterMi24";
        public const string TextureHelicopterMi28 = "GUI/Textures/Menu3/MenuHelicopterMi28";
        public const string TextureHelicopterMi8 = "GUI/Textures/Menu3/MenuHelicopterMi8";
        public const string TextureHelicopterPah2 = "GUI/Textures/Menu3/MenuHelicopterPah2";
        public const string TextureHelicopterRah66 = "GUI/Textures/Menu3/MenuHelicopterRah66";
        public const string TextureHelicopterUh1 = "GUI/Textures/Menu3/MenuHelicopterUh1";
        public const string TextureHelicopterUh60 = "GUI/Textures/Menu3/MenuHelicopterUh60";
        /// <summary>
        /// The identifier ends in uppercase A but the path ends in lowercase a, as
        /// MenuHelicopterW3a; callers receive the path string, so any case-sensitive lookup must
        /// match its lowercase a.
        /// </summary>
        public const string TextureHelicopterW3A = "GUI/Textures/Menu3/MenuHelicopterW3a";
        public const string TextureHelicopterX2 = "GUI/Textures/Menu3/MenuHelicopterX2";
        public const string TextureHelicopterZ10 = "GUI/Textures/Menu3/MenuHelicopterZ10";
        public const string TextureIconHighlight = "GUI/Textures/Menu3/MenuIconHighlight";
        public const string TextureIconsBackLine = "GUI/Textures/Menu3/MenuIconsBackLine";
        public const string TextureInstructorsFace = "GUI/Textures/Menu3/MenuInstructorsFace";
        public const string TextureLeftArrow = "GUI/Textures/Menu3/MenuLeftArrow";
        public const string TextureLeftButton = "GUI/Textures/Menu3/MenuLeftButton";
        public const string TextureLeftButtonPushed = "GUI/Textures/Menu3/MenuLeftButtonPushed";
        public const string TextureLoading = "GUI/Textures/Menu3/MenuLoading";
        /// <summary>
        /// Mini, Small and InGame each name a separate path beginning MenuMainWindow; the window
        /// head further down shares this MainWindow stem.
        /// </summary>
        public const string TextureMainWindowMini = "GUI/Textures/Menu3/MenuMainWindowMini";
        public const string TextureMainWindowSmall = "GUI/Textures/Menu3/MenuMainWindowSmall";
        public const string TextureMainWindowInGame = "GUI/Textures/Menu3/MenuMainWindowInGame";
        public const string TextureMissionBox = "GUI/Textures/Menu3/MenuMissionBox";
        public const string TextureMoney = "GUI/Textures/Menu3/MenuMoney";
        public const string TextureNewRankBox = "GUI/Textures/Menu3/MenuNewRankBox";
        public const string TextureNextIcon = "GUI/Textures/Menu3/MenuIconNext";
        public const string TextureOptionsIcon = "GUI/Textures/Menu3/MenuIconOptions";
        public const string TexturePassword = "GUI/Textures/Menu3/MenuPassword";
        public const string TextureProfileItem = "GUI/Textures/Menu3/MenuProfileItem";
        public const string TextureProfileItemCover = "GUI/Textures/Menu3/MenuProfileItemCover";
        public const string TexturePromotionBack = "GUI/Textures/Menu3/MenuPromotionBack";
        /// <summary>
        /// The twelve rank constants are declared in text-sort order, 1, 10, 11, 12, 2 through 9,
        /// so the numeric sequence is not the declaration order; each path is MenuRank plus the
        /// number, e.g. rank 7 gives GUI/Textures/Menu3/MenuRank7.
        /// </summary>
        public const string TextureRank1 = "GUI/Textures/Menu3/MenuRank1";
        public const string TextureRank10 = "GUI/Textures/Menu3/MenuRank10";
        public const string TextureRank11 = "GUI/Textures/Menu3/MenuRank11";
        public const string TextureRank12 = "GUI/Textures/Menu3/MenuRank12";
        public const string TextureRank2 = "GUI/Textures/Menu3/MenuRank2";
        public const string TextureRank3 = "GUI/Textures/Menu3/MenuRank3";
        public const string TextureRank4 = "GUI/Textures/Menu3/MenuRank4";
        public const string TextureRank5 = "GUI/Textures/Menu3/MenuRank5";
        public const string TextureRank6 = "GUI/Textures/Menu3/MenuRank6";
        public const string TextureRank7 = "GUI/Textures/Menu3/MenuRank7";
        public const string TextureRank8 = "GUI/Textures/Menu3/MenuRank8";
        public const string TextureRank9 = "GUI/Textures/Menu3/MenuRank9";
        public const string TextureRepairAndPlayAgainIcon = "GUI/Textures/Menu3/MenuIconRepairAndPlayAgain";
        public const string TextureRestartIcon = "GUI/Textures/Menu3/MenuIconRestart";
        public const string TextureResumeIcon = "GUI/Textures/Menu3/MenuIconResume";
        /// <summary>
        /// Reward entries run to TextureRewardWarrior4. Seven names come as a plain and a Gold pair
        /// (Assasin, Bulletproof, Headhunter, Immortal, MassiveKiller, Prodigy, Vendetta), while
        /// Experienced, Sniper and Warrior each run from 1 to 4 with one path per level; spellings
        /// such as Assasin are the same in identifier and path.
        /// </summary>
        public const string TextureRewardAirForceCross = "GUI/Textures/Menu3/MenuRewardAirForceCross";
        public const string TextureRewardAirForceMedalOfHonor = "GUI/Textures/Menu3/MenuRewardAirForceMedalOfHonor";
        public const string TextureRewardAirMedal = "GUI/Textures/Menu3/MenuRewardAirMedal";
        public const string TextureRewardAirmansMedal = "GUI/Textures/Menu3/MenuRewardAirmansMedal";
        public const string TextureRewardAssasin = "GUI/Textures/Menu3/MenuRewardAssasin";
        public const string TextureRewardAssasinGold = "GUI/Textures/Menu3/MenuRewardAssasinGold";
        public const string TextureRewardBronzeStarMedal = "GUI/Textures/Menu3/MenuRewardBronzeStarMedal";
        public const string TextureRewardBulletproof = "GUI/Textures/Menu3/MenuRewardBulletproof";
        public const string TextureRewardBulletproofGold = "GUI/Textures/Menu3/MenuRewardBulletproofGold";
        public const string TextureRewardDistinguishedFlyingCross = "GUI/Textures/Menu3/MenuRewardDistinguishedFlyingCross";
        public const string TextureRewardExperienced1 = "GUI/Textures/Menu3/MenuRewardExperienced1";
        public const string TextureRewardExperienced2 = "GUI/Textures/Menu3/MenuRewardExperienced2";
        public const string TextureRewardExperienced3 = "GUI/Textures/Menu3/MenuRewardExperienced3";
        public const string TextureRewardExperienced4 = "GUI/Textures/Menu3/MenuRewardExperienced4";
        public const string TextureRewardGoldStarMedal = "GUI/Textures/Menu3/MenuRewardGoldStarMedal";
        public const string TextureRewardGoldStarOfHero = "GUI/Textures/Menu3/MenuRewardGoldStarOfHero";
        public const string TextureRewardHeadhunter = "GUI/Textures/Menu3/MenuRewardHeadhunter";
        public const string TextureRewardHeadhunterGold = "GUI/Textures/Menu3/MenuRewardHeadhunterGold";
        public const string TextureRewardImmortal = "GUI/Textures/Menu3/MenuRewardImmortal";
        public const string TextureRewardImmortalGold = "GUI/Textures/Menu3/MenuRewardImmortalGold";
        public const string TextureRewardMassiveKiller = "GUI/Textures/Menu3/MenuRewardMassiveKiller";
        public const string TextureRewardMassiveKillerGold = "GUI/Textures/Menu3/MenuRewardMassiveKillerGold";
        public const string TextureRewardMedalOfCourage = "GUI/Textures/Menu3/MenuRewardMedalOfCourage";
        public const string TextureRewardMedalOfHonor = "GUI/Textures/Menu3/MenuRewardMedalOfHonor";
        public const string TextureRewardMedalOfOrderForServicesToMotherland = "GUI/Textures/Menu3/MenuRewardMedalOfOrderForServicesToMotherland";
        public const string TextureRewardNesterovMedal = "GUI/Textures/Menu3/MenuRewardNesterovMedal";
        public const string TextureRewardOrderForSpecialServices = "GUI/Textures/Menu3/MenuRewardOrderForSpecialServices";
        public const string TextureRewardProdigy = "GUI/Textures/Menu3/MenuRewardProdigy";
        public const string TextureRewardProdigyGold = "GUI/Textures/Menu3/MenuRewardProdigyGold";
        public const string TextureRewardPurpleHeartMedal = "GUI/Textures/Menu3/MenuRewardPurpleHeartMedal";
        public const string TextureRewardSniper1 = "GUI/Textures/Menu3/MenuRewardSniper1";
        public const string TextureRewardSniper2 = "GUI/Textures/Menu3/MenuRewardSniper2";
        public const string TextureRewardSniper3 = "GUI/Textures/Menu3/MenuRewardSniper3";
        public const string TextureRewardSniper4 = "GUI/Textures/Menu3/MenuRewardSniper4";
        /// <summary>
        /// Only the 1St and 4Th degree crosses have entries, and the capitalised St and Th are
        /// written the same way in identifier and path.
        /// </summary>
        public const string TextureRewardStGeorgeCrossOf1StDegree = "GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf1StDegree";
        public const string TextureRewardStGeorgeCrossOf4ThDegree = "GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf4ThDegree";
        public const string TextureRewardTab = "GUI/Textures/Menu3/MenuRewardTab";
        public const string TextureRewardVendetta = "GUI/Textures/Menu3/MenuRewardVendetta";
        public const string TextureRewardVendettaGold = "GUI/Textures/Menu3/MenuRewardVendettaGold";
        public const string TextureRewardWarrior1 = "GUI/Textures/Menu3/MenuRewardWarrior1";
        public const string TextureRewardWarrior2 = "GUI/Textures/Menu3/MenuRewardWarrior2";
        public const string TextureRewardWarrior3 = "GUI/Textures/Menu3/MenuRewardWarrior3";
        public const string TextureRewardWarrior4 = "GUI/Textures/Menu3/MenuRewardWarrior4";
        /// <summary>
        /// Right has plain, Marked and Pushed forms and RightLeft repeats that trio, while Left
        /// above has only plain and Pushed.
        /// </summary>
        public const string TextureRightArrow = "GUI/Textures/Menu3/MenuRightArrow";
        public const string TextureRightButton = "GUI/Textures/Menu3/MenuRightButton";
        public const string TextureRightButtonMarked = "GUI/Textures/Menu3/MenuRightButtonMarked";
        public const string TextureRightButtonPushed = "GUI/Textures/Menu3/MenuRightButtonPushed";
        public const string TextureRightLeftButton = "GUI/Textures/Menu3/MenuRightLeftButton";
        public const string TextureRightLeftButtonMarked = "GUI/Textures/Menu3/MenuRightLeftButtonMarked";
        public const string TextureRightLeftButtonPushed = "GUI/Textures/Menu3/MenuRightLeftButtonPushed";
        public const string TextureScrollHint = "GUI/Textures/Menu3/MenuScrollHint";
        public const string TextureSilverBig = "GUI/Textures/Menu3/MenuSilverBig";
        public const string TextureSilverSmall = "GUI/Textures/Menu3/MenuSilverSmall";
        /// <summary>
        /// TextureSliderBigBack maps to MenuSliderBackBig, with Big moved to the end, while
        /// TextureSliderBigThumb keeps Big before Thumb as MenuSliderBigThumb.
        /// </summary>
        public const string TextureSliderBack = "GUI/Textures/Menu3/MenuSliderBack";
        public const string TextureSliderBigBack = "GUI/Textures/Menu3/MenuSliderBackBig";
        public const string TextureSliderBigThumb = "GUI/Textures/Menu3/MenuSliderBigThumb";
        public const string TextureSliderThumb = "GUI/Textures/Menu3/MenuSliderThumb";
        public const string TextureStatisticsBig4Lines = "GUI/Textures/Menu3/MenuStatisticsBig4Lines";
        public const string TextureStatisticsIcon = "GUI/Textures/Menu3/MenuIconStatistics";
        public const string TextureStatisticsProgress = "GUI/Textures/Menu3/MenuStatisticsProgress";
        public const string TextureStatisticsSmall = "GUI/Textures/Menu3/MenuStatisticsSmall";
        public const string TextureTabBorder = "GUI/Textures/Menu3/MenuTabBorder";
        public const string TextureTabDark = "GUI/Textures/Menu3/MenuTabDark";
        public const string TextureTabLight = "GUI/Textures/Menu3/MenuTabLight";
        public const string TextureTeam1 = "GUI/Textures/Menu3/MenuTeam1";
        public const string TextureTeam2 = "GUI/Textures/Menu3/MenuTeam2";
        public const string TextureTextBox = "GUI/Textures/Menu3/MenuTextBox";
        public const string TextureTitle = "GUI/Textures/Menu3/MenuTitle";
        public const string TextureUpgradeLineBack = "GUI/Textures/Menu3/MenuUpgradeLineBack";
        public const string TextureUpgradeLineFore = "GUI/Textures/Menu3/MenuUpgradeLineFore";
        /// <summary>
        /// The identifier omits Main but the path includes it, as MenuMainWindowHead, while the
        /// Complete variant on the next line has no Main in its path.
        /// </summary>
        public const string TextureWindowHead = "GUI/Textures/Menu3/MenuMainWindowHead";
        public const string TextureWindowHeadComplete = "GUI/Textures/Menu3/MenuWindowHeadComplete";
        public const string TextureZebraLeft = "GUI/Textures/Menu3/MenuZebraLeft";
        public const string TextureZebraRight = "GUI/Textures/Menu3/MenuZebraRight";
        /// <summary>
        /// From here to the end the entries do not follow the alphabetical order used above, so
        /// find a constant by name rather than by position; Place1 to Place3 map to
        /// MenuTournamentPlace1 through MenuTournamentPlace3.
        /// </summary>
        public const string TextureTournamentCap = "GUI/Textures/Menu3/MenuTournamentCap";
        public const string TextureTournamentPlace1 = "GUI/Textures/Menu3/MenuTournamentPlace1";
        public const string TextureTournamentPlace2 = "GUI/Textures/Menu3/MenuTournamentPlace2";
        public const string TextureTournamentPlace3 = "GUI/Textures/Menu3/MenuTournamentPlace3";
        public const string TextureFacebookIcon = "GUI/Textures/Menu3/MenuFacebookIcon";
        public const string TextureTournamentIcon = "GUI/Textures/Menu3/MenuTournamentIcon";
        /// <summary>
        /// The only identifier with Menu in its own name: TextureMenuKeyboardBtn maps to
        /// MenuKeyboardBtn, not MenuMenuKeyboardBtn, so Menu appears in the path only once.
        /// </summary>
        public const string TextureMenuKeyboardBtn = "GUI/Textures/Menu3/MenuKeyboardBtn";
    }
}
