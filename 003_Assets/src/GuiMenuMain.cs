using Assets.Plugins.GameCenter;
using Assets.Scripts.Device;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Multiplayer;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The main menu. Its icon row leads to the hangar, the missions, multiplayer and the friends
/// hub; the profile and info icons open drop-ups (profile and statistics, settings and info). The
/// top buttons lead to the bonuses, the shop and the tournaments, and outside iOS the top left one
/// quits.
/// </summary>
public static class GuiMenuMain
{
    private const int IconsCount = 6;
    private const int ProfileIconIndex = 4;
    private const int InfoIconIndex = 5;

    private static DropUp openedDropUp = DropUp.None;

    /// <summary>
    /// Set while the unlock-all purchase runs; the manager then blocks the buttons and draws the
    /// waiting screen.
    /// </summary>
    public static bool IsBuyingUnlock { get; set; }

    /// <summary>
    /// Set while the paid unlock is being applied, for the caption of the waiting screen.
    /// </summary>
    public static bool IsUnlocking { get; set; }

    /// <summary>
    /// Also run when the tournaments close over the menu.
    /// </summary>
    public static void Awake()
    {
        openedDropUp = DropUp.None;
        GuiMenuCameraHelper.StartRotation(GameDialog.MainMenu);
    }

    /// <summary>
    /// Back on the main menu closes an open drop-up, otherwise asks to quit.
    /// </summary>
    public static void Back()
    {
        if (openedDropUp != DropUp.None)
        {
            openedDropUp = DropUp.None;
            return;
        }

        OnExitClick();
    }

    public static void OnGui()
    {
        // While the daily bonus window is up over the menu, only the window takes clicks.
        bool needToDrawButton = ButtonHelper.NeedToDrawButton;
        if (DailyBonusHelper.IsWindowShown)
        {
            ButtonHelper.NeedToDrawButton = false;
        }

        DrawTopButtons();
        DrawGetFullVersionButton();
        DrawPlatformButtons();
        DrawIcons();
        DrawDropUps();

        ButtonHelper.NeedToDrawButton = needToDrawButton;
    }

    public static void Update()
    {
    }

    /// <summary>
    /// The service's fuel: a bar filled up to the maximum fuel level the prices set, with the time
    /// the fuel lasts, centred on the screen at top.
    /// </summary>
    public static void DrawFuelInfo(int top)
    {
        Texture outer = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFuelOuter"];
        Texture inner = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFuelInner"];
        int left = 480 - outer.width / 2;

        int maxFuelLevel = PriceManager.GetPrice(Product.MaxFuelBarrelLevel).ValueInSilver;
        float fullness = maxFuelLevel > 0 ? Mathf.Clamp01(Profile.Pilot.FuelLevelInService / (float)maxFuelLevel) : 0f;

        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, outer.width, outer.height, 480, 640);
        GUI.DrawTexture(rect, outer);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (outer.width - inner.width) / 2, top + (outer.height - inner.height) / 2,
            (int)(inner.width * fullness), inner.height, 480, 640);
        GUI.DrawTexture(rect, inner, ScaleMode.StretchToFill);

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        string text = Profile.Pilot.FuelLevelInService > 0
            ? MoneyHelper.GetFormattedTimeHourMinutesSecondsString(Profile.Pilot.FuelLevelInService)
            : LocalizationManager.ToLocalizedString(LocalizationKey.NoFuel);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, outer.width, outer.height, 480, 640);
        LabelHelper.GuiLabel(rect, text, style);
    }

    /// <summary>
    /// Opens the tournaments over the menu. On awake (a push notification asked for them) the
    /// main menu becomes the current dialog first, since closing the tournaments wakes it.
    /// </summary>
    public static void OnTournamentButtonClick(bool isOpenedOnAwake)
    {
        if (!NetworkManager.IsInternetAvailable)
        {
            if (!isOpenedOnAwake)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet));
            }
            return;
        }

        if (isOpenedOnAwake)
        {
            DialogsHelper.CurrentDialog = GameDialog.MainMenu;
            // The menu is waking (back from a replay): the tournaments of its scene start with it,
            // so they show on its first update.
            DelayHelper.Add(0f, objects => ShowTournaments(), null);
            return;
        }

        ShowTournaments();
    }

    private static void ShowTournaments()
    {
        // The tournaments are a scene object of their own; a menu without it has none.
        if (GuiTournamentMain.Instance == null)
        {
            return;
        }

        openedDropUp = DropUp.None;
        GuiTournamentMain.Show();
    }

    private static void DrawTopButtons()
    {
        // Outside iOS the place of the back button quits the game.
        if (!Version.IsIOs)
        {
            GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Quit), OnExitClick, true);
        }

        GuiMenuCommon.Draw.DrawTopCentralButton(180, 70, LocalizationManager.ToLocalizedString(LocalizationKey.EarnGold), OnEarnGoldClick);
        GuiMenuCommon.Draw.DrawTopRightButton(180, 70, LocalizationManager.ToLocalizedString(LocalizationKey.Shop), OnShopClick);

        Texture tournamentButton = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTournamentButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 950 - tournamentButton.width, 150, tournamentButton.width, tournamentButton.height, 960, 0);
        GUI.DrawTexture(rect, tournamentButton);
        ButtonHelper.Button(rect, OnTournamentsClick);

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.LowerCenter;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 950 - tournamentButton.width - 20, 150, tournamentButton.width + 40, tournamentButton.height + 30, 960, 0);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Tournaments).ToUpper(), style);
    }

    /// <summary>
    /// A Lite bundle offers the HD version under the logo.
    /// </summary>
    private static void DrawGetFullVersionButton()
    {
        if (Profile.ProfileData.EffectiveVersionType != VersionType.Lite)
        {
            return;
        }

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGetFullVersion"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, 210, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);
        ButtonHelper.Button(rect, OnGetFullVersionClick);
    }

    /// <summary>
    /// The platform's own achievements and leaderboards, once the player is signed in to it.
    /// </summary>
    private static void DrawPlatformButtons()
    {
        if (!GameCenterManager.IsJoinedGameCenter && !GameCenterManager.IsJoinedGameCircle && !GameCenterManager.IsJoinedGooglePlay)
        {
            return;
        }

        Texture achievements = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIosGameCenterButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 10, 330, achievements.width, achievements.height, 0, 320);
        GUI.DrawTexture(rect, achievements);
        ButtonHelper.Button(rect, OnAchievementsClick);

        Texture leaderboards = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIosGameCenterStatistics"];
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 20 + achievements.width, 330, leaderboards.width, leaderboards.height, 0, 320);
        GUI.DrawTexture(rect, leaderboards);
        ButtonHelper.Button(rect, OnLeaderboardsClick);
    }

    private static void DrawIcons()
    {
        bool hasNews = GuiMenuGameCenter.FriendRequestsCount + GuiMenuGameCenter.UnreadMessagesCount + GuiMenuGameCenter.UnreadCommandsCount > 0;

        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconHangar"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Hangar).ToUpper(), OnHangarClick, 0, IconsCount);
        // A worn helicopter puts the alert sign on the hangar.
        if (!Profile.Pilot.NoHelicopters && Profile.Pilot.Helicopter.NeedToRepair)
        {
            Texture alert = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuAlert"];
            int iconLeft = GuiMenuCommon.Draw.GetLeftForIcon(0, IconsCount, 0, false);
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, iconLeft + 100, 505, alert.width, alert.height, iconLeft, 514);
            GUI.DrawTexture(rect, alert);
        }
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconCompaign"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Missions).ToUpper(), OnMissionsClick, 1, IconsCount);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconMultiplayer"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Multiplayer).ToUpper(), OnMultiplayerClick, 2, IconsCount);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures[hasNews ? "GUI/Textures/Menu3/MenuGameCenterIconNew" : "GUI/Textures/Menu3/MenuGameCenterIcon"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Friends).ToUpper(), OnGameCenterClick, 3, IconsCount);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconProfile"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Profile).ToUpper(), OnProfileIconClick, ProfileIconIndex, IconsCount, openedDropUp == DropUp.Profile);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconInstructions"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Info).ToUpper(), OnInfoIconClick, InfoIconIndex, IconsCount, openedDropUp == DropUp.Info);
    }

    /// <summary>
    /// Two drop-ups over the icon that opened them.
    /// </summary>
    private static void DrawDropUps()
    {
        Texture left = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNo"];
        Texture right = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonRight"];

        switch (openedDropUp)
        {
            case DropUp.Profile:
                GuiMenuCommon.Draw.DrawDropUp(OnProfileClick, left, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuProfileDropUp"],
                    LocalizationManager.ToLocalizedString(LocalizationKey.Pilots), false, ProfileIconIndex, IconsCount);
                GuiMenuCommon.Draw.DrawDropUp(OnStatisticsClick, right, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuStatisticsDropUp"],
                    LocalizationManager.ToLocalizedString(LocalizationKey.Statistics), true, ProfileIconIndex, IconsCount);
                break;

            case DropUp.Info:
                GuiMenuCommon.Draw.DrawDropUp(OnSettingsClick, left, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSettingsDropUp"],
                    LocalizationManager.ToLocalizedString(LocalizationKey.Settings), false, InfoIconIndex, IconsCount);
                GuiMenuCommon.Draw.DrawDropUp(OnInfoClick, right, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuInfoDropUp"],
                    LocalizationManager.ToLocalizedString(LocalizationKey.Info), true, InfoIconIndex, IconsCount);
                break;
        }
    }

    private static void GoTo(GameDialog gameDialog)
    {
        openedDropUp = DropUp.None;
        GuiMenuCommon.Click.OnNextDialogClick(gameDialog, 0.3f);
    }

    private static void OnHangarClick()
    {
        GoTo(GameDialog.Helicopter);
    }

    private static void OnMissionsClick()
    {
        GoTo(GameDialog.ChooseMission);
    }

    private static void OnMultiplayerClick()
    {
        if (!NetworkManager.IsInternetAvailable)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet));
            return;
        }

        GoTo(GameDialog.Multiplayer);
    }

    /// <summary>
    /// The friends hub needs the network and a rank above the first.
    /// </summary>
    private static void OnGameCenterClick()
    {
        if (!NetworkManager.IsInternetAvailable)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet));
            return;
        }

        if (Profile.Pilot.Rank <= RankHelper.MinRankForUsingGameCenter)
        {
            AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.YetFriendsNetworkAvailableForRanksHigherThan),
                RankHelper.GetRankString(RankHelper.MinRankForUsingGameCenter)));
            return;
        }

        GoTo(GameDialog.GameCenter);
    }

    private static void OnProfileIconClick()
    {
        openedDropUp = openedDropUp == DropUp.Profile ? DropUp.None : DropUp.Profile;
    }

    private static void OnInfoIconClick()
    {
        openedDropUp = openedDropUp == DropUp.Info ? DropUp.None : DropUp.Info;
    }

    private static void OnProfileClick()
    {
        GoTo(GameDialog.Profile);
    }

    private static void OnStatisticsClick()
    {
        GoTo(GameDialog.TopScores);
    }

    private static void OnSettingsClick()
    {
        GoTo(GameDialog.Settings);
    }

    private static void OnInfoClick()
    {
        GoTo(GameDialog.Info);
    }

    private static void OnShopClick(object[] objects)
    {
        // The bonuses share the purchase dialog; the shop opens on the supermarket's tabs.
        if (GuiMenuPurchase.CurrentTab == GuiMenuPurchase.Tab.DailyBonus || GuiMenuPurchase.CurrentTab == GuiMenuPurchase.Tab.OtherBonuses)
        {
            GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.Bank;
        }

        GoTo(GameDialog.Purchase);
    }

    /// <summary>
    /// The bonuses: the purchase dialog on its daily bonus tab, beside the other bonuses.
    /// </summary>
    private static void OnEarnGoldClick(object[] objects)
    {
        GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.DailyBonus;
        GoTo(GameDialog.Purchase);
    }

    private static void OnTournamentsClick()
    {
        OnTournamentButtonClick(false);
    }

    private static void OnGetFullVersionClick()
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.DownloadHdVersion),
            LocalizationManager.ToLocalizedString(LocalizationKey.DownloadHdVersionDescription), true,
            objects => NetworkManager.OpenUrl(Options.CombatCoptersHDLink));
    }

    private static void OnAchievementsClick()
    {
        GameCenterManager.ShowAchievements();
    }

    private static void OnLeaderboardsClick()
    {
        GameCenterManager.ShowLeaderboard();
    }

    /// <summary>
    /// The profile is saved before quitting, since quitting may end the process at once.
    /// </summary>
    private static void OnExitClick()
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
            LocalizationManager.ToLocalizedString(LocalizationKey.WantToExit), true,
            objects =>
            {
                Profile.SynchronizeWithPlayerPrefsImmediately();
                Application.Quit();
            });
    }

    private enum DropUp
    {
        None,
        Profile,
        Info
    }
}
