/*
 * Draws a horizontally paged list in the main menu window: free-bonus offers first, then
 * recommended applications not yet downloaded, four items to a page. OnGui draws the window every
 * frame, then either a loading screen or the slider content, while Update advances the slider and
 * Awake resets it. Each item is a box with caption and description, a star or icon on the left,
 * and a right-hand button or completed mark. Each button's click callback gets its bonus or
 * application back through an object array. The blinking star opacity is static state shared by
 * all items and advanced at most once per DrawBlanks pass.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Enums;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

public static class GuiMenuOtherBonus
{
	private const int ItemsPerPage = 4;

	/// <summary>
	/// Replaced from RecommendedApplicationsHelper on every OnGui call; GetPagesCount and
	/// GetNotDownloadedApps read it from here.
	/// </summary>
	private static List<ChaosRecommendedApplication> recommendedApps;

	private static Delegates.DelegateWithoutParameters ts;

	/// <summary>
	/// Vertical stride between rows; the drawn box is 107 high, so rows are separated by a 4-unit
	/// gap.
	/// </summary>
	private static readonly int ItemFullHeight = 111;

	private static readonly int ItemBoxHeight = 107;

	/// <summary>
	/// Equals the 720 page width written as literals in DrawBlanks.
	/// </summary>
	private static readonly int ItemFullWidth = 720;

	private static readonly int ItemWidth = 705;

	/// <summary>
	/// Origin of the item area; DrawBlanks starts the slider at Left + 5, Top + 56.
	/// </summary>
	private static readonly int Left = 120;

	private static readonly int Top = 63;

	private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;

	private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

	/// <summary>
	/// Kept across frames because it holds the scroll position that DrawBlanks uses to pick visible
	/// pages.
	/// </summary>
	private static readonly GuiMenuSliderWithPaging Slider = new GuiMenuSliderWithPaging();

	private static readonly Dictionary<string, UnityEngine.Object> LoadedResources = new Dictionary<string, UnityEngine.Object>();

	private static ParticleSystem starFire = null;

	/// <summary>
	/// Current alpha of the blinking star, swinging between about 0.3 and 1.
	/// </summary>
	private static float opocity = 0f;

	/// <summary>
	/// Direction of the opacity change: +1 brightens, -1 dims.
	/// </summary>
	private static int sign = -1;

	private static bool freeze = false;

	/// <summary>
	/// Cleared at the start of each DrawBlanks pass and set by the first star drawn, so the opacity
	/// moves once per pass however many stars are visible.
	/// </summary>
	private static bool opocityIncreased = false;

	public static void Awake()
	{
		GuiMenuOtherBonus.Slider.Reset();
	}

	public static void OnGui()
	{
		// The window is drawn first so that the loading screen or the slider appears on top of it.
		GuiMenuOtherBonus.DrawBox();
		// Refreshed every frame so that counts and app lookups reflect the helper's current list.
		GuiMenuOtherBonus.recommendedApps = RecommendedApplicationsHelper.ChaosRecommendedApplications;
		if (RecommendedApplicationsHelper.IsChaosRecommendedApplicationLoaded)
		{
			GuiMenuOtherBonus.DrawBlanks();
		}
		else
		{
			GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, LocalizationManager.ToLocalizedString(LocalizationKey.Loading));
		}
	}

	public static void Update()
	{
		GuiMenuOtherBonus.Slider.Update();
	}

	private static void DrawBox()
	{
		GuiMenuCommon.Draw.DrawMainWindow(null);
	}

	private static void DrawBlanks()
	{
		// Content width is 720 per page minus 15, so with a 705-wide view the last page ends
		// flush: 3 pages give 2145. The page count and 720-unit page step are also passed for
		// paging.
		GuiMenuOtherBonus.Slider.BeginSlider(GuiMenuOtherBonus.Left + 5, GuiMenuOtherBonus.Top + 56, 705, 500, GuiMenuOtherBonus.LeftNotScaleFrom, GuiMenuOtherBonus.TopNotScaleFrom, 0, 0, 720 * GuiMenuOtherBonus.GetPagesCount() - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, GuiMenuOtherBonus.GetPagesCount(), 720);
		// Reset so the star opacity advances only once during this pass.
		GuiMenuOtherBonus.opocityIncreased = false;
		List<FreeBonus> bonusListToShow = FreeBonusHelper.GetBonusListToShow();
		List<ChaosRecommendedApplication> notDownloadedApps = GuiMenuOtherBonus.GetNotDownloadedApps();
		for (int row = 0; row != 4; row++)
		{
			// Taking a bonus inside the loop can drop the page count below the page.
			for (int page = 0; page < GuiMenuOtherBonus.GetPagesCount(); page++)
			{
				// Draws only pages whose span lies within one page width of the scroll position.
				// With scroll 800, page 0 fails (800 < 720 is false), pages 1 and 2 pass, and page
				// 3 fails (1440 < 800 is false).
				if ((float)GuiMenuOtherBonus.Slider.ScrollPositionXNotScaled > 720 * (page - 1) && (float)GuiMenuOtherBonus.Slider.ScrollPositionXNotScaled < 720 * (page + 1))
				{
					// Row-major within a page: page 2, row 1 gives index 9, so a page is filled
					// top to bottom before the next one starts.
					int absoluteIndex = GuiMenuOtherBonus.GetAbsoluteIndex(page, row);
					int pageLeft = page * 720;
					int rowTop = row * GuiMenuOtherBonus.ItemFullHeight;
					// Bonuses take the first indices and applications follow, offset by the bonus
					// count; indices beyond both lists leave empty slots on the last page.
					if (absoluteIndex < bonusListToShow.Count)
					{
						GuiMenuOtherBonus.DrawBonusBlank(bonusListToShow[absoluteIndex], pageLeft, rowTop, 0, 0);
					}
					else if (absoluteIndex >= bonusListToShow.Count && absoluteIndex < notDownloadedApps.Count + bonusListToShow.Count)
					{
						ChaosRecommendedApplication recommendedApplication = notDownloadedApps[absoluteIndex - bonusListToShow.Count];
						GuiMenuOtherBonus.DrawApplicationBlank(recommendedApplication, pageLeft, rowTop, 0, 0);
					}
				}
			}
		}
		// Must pair with the BeginSlider above.
		GuiMenuOtherBonus.Slider.EndSlider();
	}

	/// <summary>
	/// Ceiling of total items over four: 5 bonuses and 2 apps give 7, so 2 pages, and no items at
	/// all gives 0 pages, so nothing is drawn.
	/// </summary>
	private static int GetPagesCount()
	{
		int count = FreeBonusHelper.GetBonusListToShow().Count;
		// Apps count as zero until OnGui has stored the list.
		int appsCount = GuiMenuOtherBonus.recommendedApps != null ? GuiMenuOtherBonus.GetNotDownloadedApps().Count : 0;
		int result = Mathf.CeilToInt(((float)count + (float)appsCount) / 4f);
		return result;
	}

	private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
	{
		return horizontalIndex * 4 + verticalIndex;
	}

	/// <summary>
	/// A taken bonus shows the completed mark. Otherwise the button appears only while
	/// IsGivenUpgradeBonuses is false, and it is clickable only when CanGetBonus is true; in the
	/// remaining case the right part stays empty.
	/// </summary>
	private static void DrawBlankRightPart(int left, int top, FreeBonusBase bonus, Delegates.DelegateWithManyParameters onButtonClick, object[] parameters = null)
	{
		if (bonus.IsTaken)
		{
			GuiMenuOtherBonus.DrawComplitedBonusImage(left, top);
		}
		else if (!bonus.CurrentState.IsGivenUpgradeBonuses)
		{
			GuiMenuOtherBonus.DrawGetBonusButton(left, top, bonus.CurrentState.Money.Value, bonus.CanGetBonus, onButtonClick, parameters, bonus.CurrentState.IsGold);
		}
	}

	/// <summary>
	/// The button texture is always drawn, but a click handler is attached only when isButtonEnable
	/// is true, so a disabled button is visible yet inert.
	/// </summary>
	private static void DrawGetBonusButton(int left, int top, int bonus, bool isButtonEnable, Delegates.DelegateWithManyParameters onButtonClick, object[] parameters = null, bool isGold = true)
	{
		int buttonLeft = left + 559;
		int buttonTop = top + 2;
		Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
		int buttonWidth = 145;
		Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, buttonWidth, 104, 0);
		GUI.DrawTexture(rect, buttonTexture);
		if (isButtonEnable)
		{
			ButtonHelper.Button(rect, onButtonClick, parameters);
		}
		FontHelper.SetFontSize(FontSize.Pt36);
		GUIStyle labelStyleForMainWindow = StyleHelper.LabelStyle;
		// Gold amounts are shown in orange and other amounts in light grey, matching the coin
		// texture chosen below.
		labelStyleForMainWindow.normal.textColor = ((!isGold) ? ColorHelper.LightGreyColor : ColorHelper.OrangeColor);
		labelStyleForMainWindow.alignment = TextAnchor.MiddleLeft;
		int stringWidth = StyleHelper.GetStringWidth(bonus.ToString(), labelStyleForMainWindow);
		Texture coinTexture = (!isGold) ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
		int coinWidth = 46;
		// Coin and amount are centred together in the 145-wide button: an amount 53 wide gives an
		// offset of (145 - 46 - 53) / 2 = 23, with the text starting 46 units after the coin.
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonWidth - coinWidth - stringWidth) / 2, buttonTop + 12, coinTexture.width + 7, coinTexture.height + 7);
		GUI.DrawTexture(rect, coinTexture);
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonWidth - coinWidth - stringWidth) / 2 + coinWidth, buttonTop + 7, buttonWidth, 50);
		string text = string.Format("{0}", MoneyHelper.GetFormattedMoneyString(bonus, false));
		LabelHelper.GuiLabel(rect, text, labelStyleForMainWindow);
		FontHelper.SetFontSize(FontSize.Pt30);
		// The caption is dimmed when the button cannot be clicked.
		labelStyleForMainWindow.normal.textColor = ((!isButtonEnable) ? ColorHelper.LightGreyColor : Color.white);
		labelStyleForMainWindow.alignment = TextAnchor.MiddleCenter;
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop + 60, buttonWidth + 10, 50);
		LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Get).ToUpper(), labelStyleForMainWindow);
		// Restores the colour changed during this call so that later GUI drawing is unaffected.
		ColorHelper.ResetColor();
	}

	/// <summary>
	/// Fits the texture into a 105-unit square while keeping its aspect ratio: 210x140 becomes
	/// 105x70, using integer division.
	/// </summary>
	private static void DrawBlankImage(int left, int top, Texture texture)
	{
		int height = texture.height;
		int width = texture.width;
		int maxSide = Mathf.Max(height, width);
		height = height * 105 / maxSide;
		width = width * 105 / maxSide;
		Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1, top + 1, width, height);
		GUI.DrawTexture(rect, texture);
	}

	private static void DrawBlankStarImage(int left, int top, bool showFire)
	{
		Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBonusStar"];
		Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, top + 20, texture.width + 16, texture.height + 16);
		if (showFire)
		{
			if (!GuiMenuOtherBonus.opocityIncreased)
			{
				// Moves one opacity unit per second of unscaled time, so the pulse keeps running
				// when the game time scale is changed.
				GuiMenuOtherBonus.opocity += Time.unscaledDeltaTime * (float)GuiMenuOtherBonus.sign * 1f;
				// Direction flips only after the limit is crossed, so the value can overshoot 1 or
				// dip below 0.3 by one frame's step.
				if (GuiMenuOtherBonus.opocity > 1f && GuiMenuOtherBonus.sign > 0)
				{
					GuiMenuOtherBonus.sign = -1;
				}
				else if (GuiMenuOtherBonus.opocity < 0.3 && GuiMenuOtherBonus.sign < 0)
				{
					GuiMenuOtherBonus.sign = 1;
				}
			}
			// Set after the first star has been drawn, so later stars in the same pass reuse this
			// opacity and blink in sync.
			GuiMenuOtherBonus.opocityIncreased = true;
			ColorHelper.SetOpacity(GuiMenuOtherBonus.opocity);
			GUI.DrawTexture(rect, texture);
			ColorHelper.ResetOpacity();
		}
		else
		{
			// Unavailable bonuses show a steady, faint star.
			ColorHelper.SetOpacity(0.3f);
			GUI.DrawTexture(rect, texture);
			ColorHelper.ResetOpacity();
		}
	}

	private static void DrawComplitedBonusImage(int left, int top)
	{
		int imageLeft = left + 605;
		int imageTop = top + 24;
		Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuCompleteBig"];
		Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, imageLeft, imageTop, texture.width, texture.height);
		GUI.DrawTexture(rect, texture);
	}

	/// <summary>
	/// Draws the item box, then a Pt30 orange caption centred in a 425-wide column starting 120
	/// units in, then the description directly below the caption's measured height.
	/// </summary>
	private static void DrawBlankBox(int left, int top, int notScaledFromX, int notScaledFromY, string caption, string label)
	{
		Texture boxTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
		Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, boxTexture.width, GuiMenuOtherBonus.ItemBoxHeight, notScaledFromX, notScaledFromY);
		GUI.DrawTexture(rect, boxTexture);
		int width = GuiMenuOtherBonus.ItemWidth - 280;
		FontHelper.SetFontSize(FontSize.Pt30);
		GUIStyle labelStyleForMainWindow = StyleHelper.LabelStyle;
		labelStyleForMainWindow.normal.textColor = ColorHelper.OrangeColor;
		labelStyleForMainWindow.alignment = TextAnchor.UpperCenter;
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 120, top + 3, width, GuiMenuOtherBonus.ItemBoxHeight);
		LabelHelper.GuiLabel(rect, caption, labelStyleForMainWindow);
		// Measures at the scaled width and then divides back, which gives the caption height in
		// unscaled units so it can be added to top.
		int captionHeight = (int)((float)labelStyleForMainWindow.CalcHeight(StyleHelper.GuiContent(caption), (float)width * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);
		// The description reuses the same style, so it keeps the orange colour and centre
		// alignment at a smaller size.
		FontHelper.SetFontSize(FontSize.Pt24);
		rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 120, top + captionHeight + 5, width, GuiMenuOtherBonus.ItemBoxHeight);
		LabelHelper.GuiLabel(rect, label, labelStyleForMainWindow);
	}

	private static void DrawBonusBlank(FreeBonus freeBonus, int left, int top, int notScaledFromX, int notScaledFromY)
	{
		// Facebook has its own layout and click flow, so it bypasses the generic bonus drawing.
		if (freeBonus == FreeBonus.Facebook)
		{
			GuiMenuOtherBonus.DrawFacebookBlank(left, top, notScaledFromX, notScaledFromY);
		}
		else
		{
			FreeBonusBase bonus = FreeBonusHelper.GetBonus(freeBonus);
			GuiMenuOtherBonus.DrawBlankBox(left, top, notScaledFromX, notScaledFromY, bonus.Name, bonus.Description);
			GuiMenuOtherBonus.DrawBlankStarImage(left, top, bonus.CanGetBonus);
			// The enum value travels in the object array and is cast back in OnGetBonusClick.
			GuiMenuOtherBonus.DrawBlankRightPart(left, top, bonus, new Delegates.DelegateWithManyParameters(GuiMenuOtherBonus.OnGetBonusClick), new object[]
			{
				freeBonus
			});
		}
	}

	private static void OnGetBonusClick(object[] parameters)
	{
		if (parameters != null)
		{
			// Unboxes through int to recover the FreeBonus passed by DrawBonusBlank; a null array
			// is ignored.
			FreeBonus freeBonus = (FreeBonus)((int)parameters[0]);
			FreeBonusHelper.CompleteCurrentState(freeBonus);
		}
	}

	/// <summary>
	/// Returns an empty list while applications are not loaded, otherwise only the entries whose
	/// IsDownloaded is false.
	/// </summary>
	private static List<ChaosRecommendedApplication> GetNotDownloadedApps()
	{
		List<ChaosRecommendedApplication> list = new List<ChaosRecommendedApplication>();
		if (RecommendedApplicationsHelper.IsChaosRecommendedApplicationLoaded)
		{
			foreach (ChaosRecommendedApplication application in GuiMenuOtherBonus.recommendedApps)
			{
				if (!application.IsDownloaded)
				{
					list.Add(application);
				}
			}
		}
		return list;
	}

	private static void DrawApplicationBlank(ChaosRecommendedApplication recommendedApplication, int left, int top, int notScaledFromX, int notScaledFromY)
	{
		GuiMenuOtherBonus.DrawBlankBox(left, top, notScaledFromX, notScaledFromY, recommendedApplication.Name, recommendedApplication.Description);
		GuiMenuOtherBonus.DrawBlankImage(left, top, recommendedApplication.Icon);
		// Application buttons are always enabled, always gold, and pass the application itself to
		// the click handler.
		GuiMenuOtherBonus.DrawGetBonusButton(left, top, (int)recommendedApplication.BonusMoney, true, new Delegates.DelegateWithManyParameters(GuiMenuOtherBonus.OnRecommendedApplicationClick), new object[]
		{
			recommendedApplication
		}, true);
	}

	private static void OnRecommendedApplicationClick(object[] recommendedApplicationObject)
	{
		ChaosRecommendedApplication chaosRecommendedApplication = (ChaosRecommendedApplication)recommendedApplicationObject[0];
		chaosRecommendedApplication.Download();
	}

	/// <summary>
	/// Shows the blinking star while the bonus is available and the bonus texture otherwise; the
	/// button is always enabled and passes no parameters.
	/// </summary>
	private static void DrawFacebookBlank(int left, int top, int notScaledFromX, int notScaledFromY)
	{
		FreeBonusBase bonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
		GuiMenuOtherBonus.DrawBlankBox(left, top, notScaledFromX, notScaledFromY, bonus.Name, bonus.Description);
		if (bonus.CanGetBonus)
		{
			GuiMenuOtherBonus.DrawBlankStarImage(left, top, true);
		}
		else
		{
			GuiMenuOtherBonus.DrawBlankImage(left, top, bonus.Texture);
		}
		GuiMenuOtherBonus.DrawGetBonusButton(left, top, bonus.CurrentState.Money.Value, true, new Delegates.DelegateWithManyParameters(GuiMenuOtherBonus.OnLinkFacebookAccountClick), null, true);
	}

	/// <summary>
	/// If the bonus is available, grants 20 gold, marks it taken and logs it. Otherwise it opens a
	/// confirmation alert whose confirm action starts the Facebook login.
	/// </summary>
	private static void OnLinkFacebookAccountClick(object[] parameters)
	{
		FreeBonusBase bonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
		if (bonus.CanGetBonus)
		{
			Profile.Pilot.Gold += 20;
			Profile.ProfileData.IsFacebookBonusTaken = true;
			NetworkManager.LogMoney(MoneyHistoryType.BonusForFacebook, FreeBonus.Facebook.ToString(), 20, true, false, string.Empty);
		}
		else
		{
			AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLinkYourFacebookAccountAndGet), MoneyHelper.GetFormattedMoneyString(bonus.CurrentState.Money.Value, false)), true, new Delegates.DelegateWithManyParameters(GuiMenuOtherBonus.OnLinkFacebookAccountConfirmClick), null, null, null, false, 0f, true, false, false, false, true, false, string.Empty);
		}
	}

	/// <summary>
	/// Starts login only when not already logged in; after login, the link callback leads to
	/// FacebookRegisterSuccess. When already logged in, nothing happens.
	/// </summary>
	private static void OnLinkFacebookAccountConfirmClick(object[] objects)
	{
		if (!FacebookBinding.IsLoggedIn)
		{
			FacebookBinding.Login(delegate
			{
				PlayerProfileHelper.LinkFBCallBack(new Delegates.DelegateWithoutParameters(GuiMenuOtherBonus.FacebookRegisterSuccess));
			}, string.Empty);
		}
	}

	/// <summary>
	/// Checks CanGetBonus again after linking, so the same 20-gold grant as the direct path happens
	/// only if the bonus is still available.
	/// </summary>
	private static void FacebookRegisterSuccess()
	{
		FreeBonusBase bonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
		if (bonus.CanGetBonus)
		{
			Profile.Pilot.Gold += 20;
			Profile.ProfileData.IsFacebookBonusTaken = true;
			NetworkManager.LogMoney(MoneyHistoryType.BonusForFacebook, FreeBonus.Facebook.ToString(), 20, true, false, string.Empty);
		}
	}
}
