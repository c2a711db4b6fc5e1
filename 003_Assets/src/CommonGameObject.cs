/*
 * Keeps one object alive across scenes that starts platform services, polls input and background
 * systems every frame, and frees memory on iOS devices that lack HD capability. Awake always sets
 * the static Instance, but only when Version.CanRunGame holds does it keep the object across scene
 * loads, initialise analytics, attribution and push registration, and set the frame rate and
 * background loading. Update then runs the platform's key handler, lets alerts update unless a PC
 * back key was consumed, and polls profile, web requests, audio and broadcast messages. Pause and
 * quit hooks flush the profile, return a level that is still loading to the menu, and stop looped
 * sounds.
 */
using System;
using Assets.Plugins.Analytics;
using Assets.Scripts;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.GuiMenu.Menu3;
using Irrelevant.Assets.Scripts.Utils;
using Scripts.Utils;
using UnityEngine;
using Assets.Plugins.PushPlugin;

public class CommonGameObject : UnityBehaviour
{
	private const int LoadingTimeout = 40;

	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity editor while other scripts can
	/// still read and write them at run time.
	/// </summary>
	[HideInInspector]
	public GameObject AudioListenerObject;

	/// <summary>
	/// Engine clips are assigned in the editor, one per helicopter model named in the field.
	/// </summary>
	public AudioClip EngineAh1W;

	public AudioClip EngineAh64;

	public AudioClip EngineAs332;

	public AudioClip EngineKa50;

	public AudioClip EngineKa52;

	public AudioClip EngineKa58;

	public AudioClip EngineMd500;

	public AudioClip EngineMi24;

	public AudioClip EngineMi8;

	public AudioClip EnginePah2;

	public AudioClip EngineRah66;

	public AudioClip EngineUh1;

	public AudioClip EngineUh60;

	public AudioClip EngineZ10;

	[HideInInspector]
	public bool HasPlayedGoodGame;

	[HideInInspector]
	public GameDialog MenuToLoadOnAwake;

	[HideInInspector]
	public Rank NewRank;

	[HideInInspector]
	public Rank OldRank;

	public GUISkin Skin;

	public static PushCommand PushNotificationCommand;

	private bool isFocused;

	private bool isWaitingForDeviceToken;

	private static Delegates.DelegateWithManyParameters md;

	private static Delegates.DelegateWithManyParameters me;

	/// <summary>
	/// Each LazyObjects instance is built from a fixed list of resource paths; keep each list in
	/// step with the code that reads from it when adding or removing entries.
	/// </summary>
	public LazyObjects<Font> GameFonts = new LazyObjects<Font>(new[]
																{
																	"GUI/Fonts/ArialUnicode8", "GUI/Fonts/ArialUnicode8", "GUI/Fonts/ArialUnicode15", "GUI/Fonts/ArialUnicode18",
																	"GUI/Fonts/ArialUnicode24", "GUI/Fonts/ArialUnicode30", "GUI/Fonts/ArialUnicode36", "GUI/Fonts/ArialUnicode48",
																	"GUI/Fonts/ArialUnicode72", "GUI/Fonts/Gost8", "GUI/Fonts/Gost12", "GUI/Fonts/Gost15", "GUI/Fonts/Gost18",
																	"GUI/Fonts/Gost20", "GUI/Fonts/Gost24", "GUI/Fonts/Gost30", "GUI/Fonts/Gost36", "GUI/Fonts/Gost40", "GUI/Fonts/Gost48",
																	"GUI/Fonts/Gost58", "GUI/Fonts/Gost72", "GUI/Fonts/Gost108", "GUI/Fonts/Gost144"
																});

	public LazyObjects<Texture> LoadingLevelTextures = new LazyObjects<Texture>(new[]
																				{
																					"GUI/Textures/Menu3/MenuLoadingLogo", "GUI/Textures/Menu3/MenuLoadingBack",
																					"GUI/Textures/Menu3/MenuLoadingOn", "GUI/Textures/Menu3/MenuLoadingOff",
																					"GUI/Textures/Menu3/MenuLoadingLogoHD", "GUI/Textures/Menu3/MenuLoadingBackHD",
																					"GUI/Textures/Menu3/MenuLoadingBackTournament", "GUI/Textures/Menu3/MenuLoadingOnHD",
																					"GUI/Textures/Menu3/MenuLoadingOffHD", "GUI/Textures/Menu3/MenuFingerTouch"
																				});

	public LazyObjects<Texture> MenuAndGameTextures = new LazyObjects<Texture>(new[]
																				{
																					"GUI/Textures/Menu3/MenuAtentionPanel", "GUI/Textures/Menu3/MenuIconCompaign",
																					"GUI/Textures/Menu3/MenuIconOptions", "GUI/Textures/Menu3/MenuCorners", "GUI/Textures/Menu3/MenuCornersBold",
																					"GUI/Textures/Menu3/MenuIconBack", "GUI/Textures/Menu3/MenuIconChat", "GUI/Textures/Menu3/MenuBigInput",
																					"GUI/Textures/Menu3/MenuBorder", "GUI/Textures/Menu3/BuyBonusInMissionButton",
																					"GUI/Textures/Menu3/BuyBonusInRoundButton", "GUI/Textures/Menu3/MenuCentralButton",
																					"GUI/Textures/Menu3/MenuLongMiddleButton", "GUI/Textures/Menu3/MenuCentralButtonPushed",
																					"GUI/Textures/Menu3/MenuCentralButtonSmall", "GUI/Textures/Menu3/MenuConfirmButton",
																					"GUI/Textures/Menu3/MenuConfirmButtonMarked", "GUI/Textures/Menu3/MenuConfirmButtonPushed",
																					"GUI/Textures/Menu3/MenuConfirmLabel", "GUI/Textures/Menu3/MenuComplete", "GUI/Textures/Menu3/MenuDescriptionBack",
																					"GUI/Textures/Menu3/MenuIconsBackLine", "GUI/Textures/Menu3/MenuInstructorsFace",
																					"GUI/Textures/Menu3/MenuLeftArrow", "GUI/Textures/Menu3/MenuLeftButton", "GUI/Textures/Menu3/MenuLeftButtonPushed",
																					"GUI/Textures/Menu3/MenuLoading", "GUI/Textures/Menu3/MenuMainWindowInGame",
																					"GUI/Textures/Menu3/MenuMainWindowSmall", "GUI/Textures/Menu3/MenuMissionBox", "GUI/Textures/Menu3/MenuNewRankBox",
																					"GUI/Textures/Menu3/MenuIconNext", "GUI/Textures/Menu3/MenuPassword", "GUI/Textures/Menu3/MenuProfileItem",
																					"GUI/Textures/Menu3/MenuProfileItemCover", "GUI/Textures/Menu3/MenuPromotionBack", "GUI/Textures/Menu3/MenuRank1", "GUI/Textures/Menu3/MenuRank2", "GUI/Textures/Menu3/MenuRank3",
																					"GUI/Textures/Menu3/MenuRank4", "GUI/Textures/Menu3/MenuRank5", "GUI/Textures/Menu3/MenuRank6", "GUI/Textures/Menu3/MenuRank7",
																					"GUI/Textures/Menu3/MenuRank8", "GUI/Textures/Menu3/MenuRank9", "GUI/Textures/Menu3/MenuRank10", "GUI/Textures/Menu3/MenuRank11",
																					"GUI/Textures/Menu3/MenuRank12", "GUI/Textures/Menu3/MenuIconRestart", "GUI/Textures/Menu3/MenuIconResume",
																					"GUI/Textures/Menu3/MenuIconRepairAndPlayAgain", "GUI/Textures/Menu3/MenuRightArrow",
																					"GUI/Textures/Menu3/MenuRightButton", "GUI/Textures/Menu3/MenuRightButtonPushed",
																					"GUI/Textures/Menu3/MenuRightLeftButton", "GUI/Textures/Menu3/MenuRightLeftButtonPushed",
																					"GUI/Textures/Menu3/MenuRightButtonMarked", "GUI/Textures/Menu3/MenuRightLeftButtonMarked", "GUI/Textures/Menu3/MenuSliderBack",
																					"GUI/Textures/Menu3/MenuSliderBackBig", "GUI/Textures/Menu3/MenuSliderBigThumb",
																					"GUI/Textures/Menu3/MenuSliderThumb", "GUI/Textures/Menu3/MenuStatisticsBig4Lines",
																					"GUI/Textures/Menu3/MenuIconStatistics", "GUI/Textures/Menu3/MenuStatisticsProgress",
																					"GUI/Textures/Menu3/MenuStatisticsSmall", "GUI/Textures/Menu3/MenuTabBorder", "GUI/Textures/Menu3/MenuTabDark",
																					"GUI/Textures/Menu3/MenuTabLight", "GUI/Textures/Menu3/MenuTitle", "GUI/Textures/Menu3/MenuMainWindowHead",
																					"GUI/Textures/Menu3/MenuWindowHeadComplete",
																					"GUI/Textures/Menu3/MenuZebraLeft", "GUI/Textures/Menu3/MenuZebraRight",
																					"GUI/Textures/Menu3/MenuUpgradeLineBack", "GUI/Textures/Menu3/MenuUpgradeLineFore",
																					"GUI/Textures/Menu3/MenuTextBox", "GUI/Textures/Menu3/MenuTeam1", "GUI/Textures/Menu3/MenuTeam2",
																					"GUI/Textures/Menu3/MenuScrollHint", "GUI/Textures/Menu3/MenuRewardTab",
																					"GUI/Textures/Menu3/MenuRewardGoldStarOfHero", "GUI/Textures/Menu3/MenuRewardAirForceCross", "GUI/Textures/Menu3/MenuRewardAirForceMedalOfHonor", "GUI/Textures/Menu3/MenuRewardAirmansMedal",
																					"GUI/Textures/Menu3/MenuRewardAirMedal", "GUI/Textures/Menu3/MenuRewardBronzeStarMedal", "GUI/Textures/Menu3/MenuRewardDistinguishedFlyingCross",
																					"GUI/Textures/Menu3/MenuRewardMedalOfCourage", "GUI/Textures/Menu3/MenuRewardMedalOfHonor", "GUI/Textures/Menu3/MenuRewardMedalOfOrderForServicesToMotherland", "GUI/Textures/Menu3/MenuRewardOrderForSpecialServices",
																					"GUI/Textures/Menu3/MenuRewardPurpleHeartMedal", "GUI/Textures/Menu3/MenuRewardGoldStarMedal", "GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf1StDegree", "GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf4ThDegree",
																					"GUI/Textures/Menu3/MenuRewardNesterovMedal", "GUI/Textures/Menu3/MenuRewardSniper1", "GUI/Textures/Menu3/MenuRewardSniper2", "GUI/Textures/Menu3/MenuRewardSniper3", "GUI/Textures/Menu3/MenuRewardSniper4",
																					"GUI/Textures/Menu3/MenuRewardWarrior1", "GUI/Textures/Menu3/MenuRewardWarrior2", "GUI/Textures/Menu3/MenuRewardWarrior3", "GUI/Textures/Menu3/MenuRewardWarrior4", "GUI/Textures/Menu3/MenuRewardAssasin",
																					"GUI/Textures/Menu3/MenuRewardBulletproof", "GUI/Textures/Menu3/MenuRewardHeadhunter", "GUI/Textures/Menu3/MenuRewardImmortal", "GUI/Textures/Menu3/MenuRewardMassiveKiller", "GUI/Textures/Menu3/MenuRewardProdigy", "GUI/Textures/Menu3/MenuRewardVendetta",
																					"GUI/Textures/Menu3/MenuRewardAssasinGold", "GUI/Textures/Menu3/MenuRewardBulletproofGold",
																					"GUI/Textures/Menu3/MenuRewardHeadhunterGold", "GUI/Textures/Menu3/MenuRewardImmortalGold",
																					"GUI/Textures/Menu3/MenuRewardMassiveKillerGold", "GUI/Textures/Menu3/MenuRewardProdigyGold",
																					"GUI/Textures/Menu3/MenuRewardVendettaGold", "GUI/Textures/Menu3/MenuRewardExperienced1", "GUI/Textures/Menu3/MenuRewardExperienced2", "GUI/Textures/Menu3/MenuRewardExperienced3",
																					"GUI/Textures/Menu3/MenuRewardExperienced4", "GUI/Textures/Menu3/MenuGoldBig", "GUI/Textures/Menu3/MenuGoldSmall",
																					"GUI/Textures/Menu3/MenuSilverBig", "GUI/Textures/Menu3/MenuSilverSmall", "GUI/Textures/Menu3/MenuMoney",
																					"GUI/Textures/Menu3/MenuMainWindowMini", "GUI/Textures/Menu3/MenuHelicopterAh1W", "GUI/Textures/Menu3/MenuHelicopterAh64",
																					"GUI/Textures/Menu3/MenuHelicopterAs332", "GUI/Textures/Menu3/MenuHelicopterKa50", "GUI/Textures/Menu3/MenuHelicopterKa52",
																					"GUI/Textures/Menu3/MenuHelicopterKa58", "GUI/Textures/Menu3/MenuHelicopterKa85", "GUI/Textures/Menu3/MenuHelicopterMd500",
																					"GUI/Textures/Menu3/MenuHelicopterMi24", "GUI/Textures/Menu3/MenuHelicopterMi28", "GUI/Textures/Menu3/MenuHelicopterMi8",
																					"GUI/Textures/Menu3/MenuHelicopterPah2", "GUI/Textures/Menu3/MenuHelicopterRah66", "GUI/Textures/Menu3/MenuHelicopterUh1",
																					"GUI/Textures/Menu3/MenuHelicopterUh60", "GUI/Textures/Menu3/MenuHelicopterAt99", "GUI/Textures/Menu3/MenuHelicopterX2", "GUI/Textures/Menu3/MenuHelicopterCh14",
																					"GUI/Textures/Menu3/MenuHelicopterW3a", "GUI/Textures/Menu3/MenuHelicopterLynx", "GUI/Textures/Menu3/MenuHelicopterCsh2", "GUI/Textures/Menu3/MenuHelicopterZ10",
																					"GUI/Textures/Menu3/MenuTournamentCap", "GUI/Textures/Menu3/MenuTournamentPlace1", "GUI/Textures/Menu3/MenuTournamentPlace2", "GUI/Textures/Menu3/MenuTournamentPlace3",
																					"GUI/Textures/Menu3/MenuFacebookIcon", "GUI/Textures/Menu3/MenuFacebookBlue2", "GUI/Textures/Menu3/MenuTournamentIcon", "GUI/Textures/Menu3/MenuIconHighlight",
																					"GUI/Textures/Menu3/MenuKeyboardBtn"
																				});

	/// <summary>
	/// Advanced by frame time in UnloadUnusedAssets and reset by FreeMemory, so an explicit
	/// FreeMemory call also restarts the periodic countdown.
	/// </summary>
	private readonly ActionTimer unloadUnusedAssetsTimer = new ActionTimer(15f);

	/// <summary>
	/// Set in Awake before the CanRunGame check, so it is assigned even when the rest of startup is
	/// skipped.
	/// </summary>
	public static CommonGameObject Instance { get; private set; }

	/// <summary>
	/// Static and filled only by PushRegisterSuccess; it stays null until the push plugin reports a
	/// registration id.
	/// </summary>
	public static string PushToken { get; private set; }

	public bool IsCalibrated { get; set; }

	/// <summary>
	/// Set by RegisterPushPlugin when the app was launched with the tournament push command, so the
	/// menu can open that screen instead of keeping the command.
	/// </summary>
	public bool NeedToShowTournamentMenuOnAwake { get; set; }

	private DateTime startLoadingScreenTime = DateTime.Now;
	
	/// <summary>
	/// Picks a default language only on a first run, meaning no pilots exist and no language has
	/// been stored; a language the player already chose is never overwritten.
	/// </summary>
	public static void CheckSystemLanguage()
	{
		if (Profile.NoPilots && Profile.ProfileData.Language == Language.Unknown)
		{
			LanguageHelper.SetDefaultLanguage();
		}
	}

	/// <summary>
	/// The IsLoading flag makes this idempotent: a second call while loading is already on does not
	/// re-enable the GUI or restart the loading-screen clock.
	/// </summary>
	public void ActivateGui()
	{
		if (!GuiMenuLoadingLevel.IsLoading)
		{
			GuiMenuLoadingLevel.IsLoading = true;
			// The GUI component is looked up on this same object and may be absent, hence the null
			// check.
			CommonGuiObject guiObject = GetComponent<CommonGuiObject>();
			if (guiObject != null)
			{
				guiObject.enabled = true;
			}
			GuiMenuCursor.ShowCursor = true;
			startLoadingScreenTime = DateTime.Now;
		}
	}

	/// <summary>
	/// Mirror of ActivateGui: it acts only when loading is on, switching the GUI component and
	/// cursor off and clearing the flag.
	/// </summary>
	public void DeactivateGui()
	{
		if (GuiMenuLoadingLevel.IsLoading)
		{
			GuiMenuLoadingLevel.IsLoading = false;
			CommonGuiObject guiObject = GetComponent<CommonGuiObject>();
			if (guiObject != null)
			{
				guiObject.enabled = false;
			}
			GuiMenuCursor.ShowCursor = false;
		}
	}

	/// <summary>
	/// Asset unloading is limited to low memory, when free memory is under twice
	/// Options.MinMemoryToLoadLevel; with a minimum of 100 it runs only below 200. Garbage
	/// collection and the timer reset happen on every call.
	/// </summary>
	public void FreeMemory()
	{
		if (StoreKitBinding.GetFreeMemory() < Options.MinMemoryToLoadLevel * 2)
		{
			Resources.UnloadUnusedAssets();
		}
		GC.Collect();
		unloadUnusedAssetsTimer.ResetTimer();
	}

	/// <summary>
	/// Version settings are derived from the bundle version before anything else, because the
	/// Version checks below depend on them.
	/// </summary>
	protected override void Awake()
	{
		Options.SetVersionByBundleIdentifier(StoreKitBinding.GetBundleVersion());
		Instance = this;
		CheckSystemLanguage();
		if (Version.CanRunGame)
		{
			// Keeps this object across scene loads so the static Instance and the per-frame
			// polling stay in place.
			DontDestroyOnLoad(this);
			if (Version.IsAndroid)
			{
				// Android plays the start movie here in Awake, while iOS plays it later in Start.
				PlayStartMovie();
			}
			// A value of -1 is Unity's SleepTimeout.NeverSleep, so the screen does not dim during
			// play.
			Screen.sleepTimeout = -1;
			FacebookBinding.Init();
			if (Version.IsIOs)
			{
				StoreKitBinding.StartFlurryAnalytics(Options.FlurryAnalyticsKey);
				Analytics.Init();
			}
			else if (Version.IsAndroid)
			{
				Analytics.Init();
			}
			
			Logger.lol("AppsFlyer Init Start");
			if(Version.IsIOs || Version.IsAndroid)
			{
				AppsFlyer.setAppsFlyerKey(Options.AppsFlyerDevKey);
				AppsFlyer.setAppID(Options.AppsFlyerAppKey);
				// The profile's user id is passed as the customer id, so Profile must be readable
				// at this point.
				AppsFlyer.setCustomerUserID(Profile.UserId.ToString());
				AppsFlyer.trackAppLaunch();
				// Conversion data arrives as a message sent by method name to the GameObject with
				// this name; renaming AppsFlyerConversionDataReceived breaks that delivery.
				AppsFlyer.loadConversionData(this.name, "AppsFlyerConversionDataReceived");
			}
			else
			{
				Logger.lol("AppsFlyer is not supporting device");
			}
			Logger.lol("AppsFlyer Init End");
			
			if (Version.IsAndroid && Version.Device == UnityUtils.Device.Kindle)
            {
                GameCircle.Initialize();
            }

			Application.runInBackground = true;
			Application.backgroundLoadingPriority = ThreadPriority.High;
			Application.targetFrameRate = 30;			
			// Push registration runs before IsCalibrated is set and before the armory is
			// initialised, so the run command is parsed early in startup.
			RegisterPushPlugin();
			Logger.lol("this.IsCalibrated = true");
			IsCalibrated = true;
			ArmoryManager.Init();
			
			if (Profile.IsUseGooglePlay)
	        {
	            GooglePlay.Login();
	        }
		}
	}

	/// <summary>
	/// Receives the attribution result as a JSON string through the message named in Awake; it is
	/// only logged.
	/// </summary>
	public void AppsFlyerConversionDataReceived(string jsonString)
	{
		Logger.lol("AppsFlyerConversionDataReceived:\n" + jsonString);
	}

	/// <summary>
	/// In on-demand sync mode the profile would otherwise not be written before the OS suspends or
	/// kills the app.
	/// </summary>
	protected void OnApplicationPause()
	{
		if (Profile.SynchronizeWithPlayerPrefsOnDemandOnly)
		{
			Profile.SynchronizeWithPlayerPrefsImmediately();
		}
		// A level that was still loading when the app paused is abandoned and the player is sent
		// back to the menu.
		if (GuiMenuLoadingLevel.IsShowing && GuiMenuLoadingLevel.LevelToLoad != Level.Unknown)
		{
			PlayerFactory.GoToMenu();
		}
		AudioManager.StopPlayAllLoopedSounds();
	}

	/// <summary>
	/// Paired with OnEnable so the log handler is attached only while this component is enabled.
	/// </summary>
	protected override void OnDisable()
	{
		Application.RegisterLogCallback(null);
	}

	protected override void OnEnable()
	{
		Application.RegisterLogCallback(HandleLog);
	}

	/// <summary>
	/// Start runs after every Awake, so the install or session event is logged once startup has
	/// finished.
	/// </summary>
	protected override void Start()
	{
		if (Version.CanRunGame)
		{
			if (Version.IsIOs)
			{
				PlayStartMovie();
			}
			LogEventRunGame();
		}
	}

	protected override void Update()
	{
		if (!Version.CanRunGame)
		{
			return;
		}
		// Only one error is popped per frame, so several queued errors show up over successive
		// frames.
		if (Options.ShowErrors && NetworkManager.LastErrors.Count > 0)
		{
			AlertHelper.AddNotification(NetworkManager.LastErrors.Pop(), true);
		}
		var isBackKeyConsumed = false;
		// The joystick state is refreshed before the key handlers below read it in the same frame.
		JoystickGameController.Update();
		// An auto-loaded server takes this branch in place of all platform input handling.
		if (AutoLoadedServer.IsAutoLoadedServer)
		{
			AutoLoadedServer.Update();
		}
		else if (Version.IsIOs)
		{
			GetIosPushToken();
			// Periodic unloading runs only on iOS devices that are not HD-capable.
			if (!Version.IsHdCapable)
			{
				UnloadUnusedAssets();
			}
			// On iOS the key handler runs only with a game controller connected; the Escape and
			// Menu keys are otherwise not polled here.
			if (GameControllerApple.IsConnected)
			{
				CheckAndroidOrControllerKeys();
			}
		}
		else if (Version.IsAndroid)
		{
			CheckAndroidOrControllerKeys();
		}
		else if (!Version.IsMobileOs && PcLoader.CanLoadGame && !AlertHelper.IsActive)
		{
			isBackKeyConsumed = CheckPcKeyboard();
		}
		// When the PC handler consumed Escape or Backspace, alerts are not updated that frame.
		if (!isBackKeyConsumed)
		{
			AlertHelper.Update();
		}
		FortumoManager.PollBroadcastMessages();
		Profile.Update();
		global::Plugins.LorroBexCenter.Web.WebRequestManager.Update();
		AudioManager.Update();
	}

	/// <summary>
	/// A first run logs an install event labelled with the screen height; later runs log a session
	/// labelled with the date as two-digit year, month and day.
	/// </summary>
	private static void LogEventRunGame()
	{
		if (Profile.NoPilots)
		{
			Analytics.LogEvent("General", "general_install", Screen.height.ToString(), 0L);
		}
		else
		{
			Analytics.LogEvent("General", "general_session", DateTime.Now.ToString("yyMMdd"), 0L);
		}
	}

	private static void ShowAppleControllerInstruction(object obj = null)
	{
		AppleControllerInstruction.IsActive = true;
	}

	/// <summary>
	/// The movie is shown only on a first run, when no pilots exist yet.
	/// </summary>
	private static void PlayStartMovie()
	{
		if (Profile.NoPilots)
		{
			Handheld.PlayFullScreenMovie("video_iphone.mp4", Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
		}
	}

	/// <summary>
	/// Keyboard Escape and Menu are read first, then fully replaced by controller buttons when a
	/// controller is present; an Apple controller takes priority over a joystick. The joystick back
	/// press is ignored while an alert is open.
	/// </summary>
	private void CheckAndroidOrControllerKeys()
	{
		var isBackPressed = Input.GetKeyDown(KeyCode.Escape);
		var isMenuPressed = Input.GetKeyDown(KeyCode.Menu);
		if (GameControllerApple.IsConnected)
		{
			isBackPressed = GameControllerApple.IsButtonY || GameControllerApple.IsLeftShoulder;
			isMenuPressed = GameControllerApple.IsPause;
		}
		else if (JoystickGameController.IsHasKnowPads)
		{
			isBackPressed = !AlertHelper.IsActive && (JoystickGameController.isPressed(ControllerButtons.BUTY) || JoystickGameController.isPressed(ControllerButtons.LEFTTOP));
			isMenuPressed = JoystickGameController.isPressed(ControllerButtons.PAUSE);
		}
		// Back on the main menu, or on the profile screen before a user id exists, asks to quit;
		// the profile is flushed before Application.Quit. The early return stops the same press
		// from also going back or pausing.
		if (isBackPressed && !Version.IsIOs && (DialogsHelper.CurrentDialog == GameDialog.MainMenu || (Profile.UserId == 0 && DialogsHelper.CurrentDialog == GameDialog.Profile)) && !GuiTournamentMain.Visible)
		{
			AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), LocalizationManager.ToLocalizedString(LocalizationKey.WantToExit), true, delegate
				{
					Profile.SynchronizeWithPlayerPrefsImmediately();
					Application.Quit();
				});
			return;
		}
		// In a game, a back or menu press pauses only without a controller; with a controller
		// connected the press is taken by this branch and does nothing, so Settings is never
		// opened in a game.
		if ((isMenuPressed || isBackPressed) && GameContent.Instance != null)
		{
			if (!GameControllerApple.IsConnected && !JoystickGameController.IsHasKnowPads)
			{
				GameContent.Instance.OnPauseClick();
				// Training missions other than free flight open the single-player options unless
				// the completion dialog is showing; otherwise multiplayer options open only when a
				// players rating exists.
				if (PlayerFactory.IsTrainingLoaded && !PlayerFactory.IsTrainingFreeFlyMission)
				{
					if (GuiMenuInGamePause.Dialog != GuiMenuInGamePauseDialog.SingleplayerComplete)
					{
						GuiMenuInGamePause.OnSingleplayerOptionsClick();
					}
				}
				else if (GameContent.Instance.PlayersRating != null)
				{
					GuiMenuInGamePause.OnMultiplayerOptionsClick();
				}
			}
		}
		else if (isMenuPressed)
		{
			GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Settings);
		}
		if (isBackPressed && GameContent.Instance == null && GuiMenuManager.Instance != null)
		{
			GuiMenuManager.Instance.Back();
		}
	}

	/// <summary>
	/// Returns true when Escape or Backspace was handled, which tells Update to skip the alert
	/// update for that frame.
	/// </summary>
	private bool CheckPcKeyboard()
	{
		var result = false;
		if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace)) && GameContent.Instance == null && !GuiTournamentMain.Visible)
		{
			result = true;
			if (!DialogsHelper.IsInGame)
			{
				// On the main menu the quit alert is added and Back is still called afterwards on
				// the same press.
				if (DialogsHelper.CurrentDialog == GameDialog.MainMenu)
				{
					AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), LocalizationManager.ToLocalizedString(LocalizationKey.WantToExit), true, delegate
						{
							Application.Quit();
						});
				}
				if (GuiMenuManager.Instance != null)
				{
					GuiMenuManager.Instance.Back();
				}
			}
		}
		return result;
	}

	private void GetIosPushToken()
	{
	}

	/// <summary>
	/// Memory is freed only outside a game, when GameContent.Instance is null and the timer has
	/// fired.
	/// </summary>
	private void UnloadUnusedAssets()
	{
		if (unloadUnusedAssetsTimer.Tick(Time.deltaTime) && GameContent.Instance == null)
		{
			FreeMemory();
		}
	}

	/// <summary>
	/// Only iOS and Android read a launch command and register for push messages.
	/// </summary>
	private void RegisterPushPlugin()
	{
		if (!Version.IsIOs && !Version.IsAndroid)
		{
			return;
		}
		// The launch command is parsed into PushCommand, and a value that does not parse falls
		// back to None.
		PushNotificationCommand = Parser.To(PushPlugin.getRunCommand(), PushCommand.None);
		// The tournament command is turned into the NeedToShowTournamentMenuOnAwake flag and
		// cleared, so it is not also handled as a pending push command.
		if (PushNotificationCommand == PushCommand.OpenAndroidTournament)
		{
			PushNotificationCommand = PushCommand.None;
			NeedToShowTournamentMenuOnAwake = true;
		}
        if (!Version.IsChinaBuild)
        {
            // Handlers are attached before Register so a result reported during registration is
            // not lost; on China builds no registration happens and PushToken stays null.
            PushPlugin.PushRegisterSuccess += PushRegisterSuccess;
            PushPlugin.PushRegisterFailed += PushRegisterFailed;
            PushPlugin.Register();
		}
	}

	private void PushRegisterSuccess(string registrationId)
	{
		PushToken = registrationId;
	}

	private void PushRegisterFailed(string msg)
	{
	}

	/// <summary>
	/// Google Play is shut down on quit whether or not a login took place in Awake.
	/// </summary>
	protected override void OnApplicationQuit()
	{
		GooglePlay.Shutdown();
	}
}
