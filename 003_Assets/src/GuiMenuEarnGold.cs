/*
 * Draws and drives a horizontally paged menu that lists free bonuses first and then recommended
 * applications not yet downloaded, four rows per page, each page 720 layout units wide. OnGui
 * draws the window and, once the application list has loaded, the rows near the scroll position
 * and one paging indicator per page; until then it shows a loading screen. Update turns mouse or
 * single-touch drags into scroll moves and a smoothed speed, then snaps the scroll to a page start
 * over half a second. All state is static and shared by these entry points; Awake clears the snap
 * start and scrolls to the first page.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.GuiMenu;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

public static class GuiMenuEarnGold
{
	/// <summary>
	/// An item's index in the combined list is page * 4 + row, so the last page may be partly
	/// empty.
	/// </summary>
	private const int ItemsPerPage = 4;
	private static bool isBeginTouch;
	/// <summary>
	/// Holds the pointer x from the previous frame, not from where the drag began; each frame's
	/// delta is taken against it and then it is overwritten.
	/// </summary>
	private static float touchBeginX;
	/// <summary>
	/// Smoothed pointer speed in screen pixels per second, positive when dragging right;
	/// GetPositionToMagnet uses its size and sign to pick the page start to snap to.
	/// </summary>
	private static float touchSpeedX;
	
	/// <summary>
	/// Seconds elapsed in the current snap; OnTouchEnded, ChangePageTo and Awake restart it from
	/// zero.
	/// </summary>
	private static float timeAfterSliderMagnetingStarted;
	private static int positionXStartedMagnet;
	private static bool lastDirectionIsLeft;
	
	/// <summary>
	/// Reassigned on every OnGui and null until the first one, which is why GetPagesCount checks
	/// for null before counting applications.
	/// </summary>
	private static System.Collections.Generic.List<ChaosRecommendedApplication> recommendedApps;
	
	/// <summary>
	/// A row advances 111 units while its box is drawn 107 tall, leaving a 4-unit gap between rows.
	/// </summary>
	private static readonly int ItemFullHeight = 111;
	private static readonly int ItemBoxHeight = 107;
	/// <summary>
	/// The full width is the page stride for all scroll math: multiples of 720 are page starts.
	/// </summary>
	private static readonly int ItemFullWidth = 720;
	private static readonly int ItemWidth = 705;
	private static readonly int Left = 120;
	private static readonly int Top = 63;
	private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
	private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
	private static readonly float TimeToMagnet = 0.5f;
	/// <summary>
	/// When false, Update skips drag handling while a paging-click snap runs; ChangePageTo clears
	/// it and UpdateSlider sets it back.
	/// </summary>
	private static bool isUpdate = true;
	private static readonly GuiMenuSlider Slider = new GuiMenuSlider();
	private static readonly System.Collections.Generic.Dictionary<string, UnityEngine.Object> LoadedResources = new System.Collections.Generic.Dictionary<string, UnityEngine.Object>();
	private static UnityEngine.ParticleSystem starFire = null;
	/// <summary>
	/// Alpha of the pulsing star on claimable bonuses, moved by deltaTime per draw pass and
	/// bouncing between about 0.3 and just above 1.
	/// </summary>
	static private float opocity = 0;
	static private int sign = -1;
	static private bool freeze = false;
	/// <summary>
	/// Set once the first pulsing star of a DrawBlanks pass has moved the alpha, so all claimable
	/// stars in that pass share one value and the pulse speed does not depend on how many are
	/// visible.
	/// </summary>
	static private bool opocityIncreased = false;
	/// <summary>
	/// At scroll 0 the snap target is also 0, so no snap motion follows.
	/// </summary>
	public static void Awake()
	{
		timeAfterSliderMagnetingStarted = 0.0f;
		positionXStartedMagnet = 0;
		Slider.MoveToHorizontalPosition(0);
	}
	
	public static void OnGui()
	{
		DrawBox();
		// Refreshed before DrawBlanks because GetNotDownloadedApps and GetPagesCount read this
		// field.
		recommendedApps = RecommendedApplicationsHelper.ChaosRecommendedApplications;
		if(RecommendedApplicationsHelper.IsChaosRecommendedApplicationLoaded)
		{
			DrawBlanks();
			DrawPagings();
		}
		else
		{
			GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, LocalizationManager.ToLocalizedString(LocalizationKey.Loading));
		}
	}
	
	public static void Update()
	{
		// Runs before the input gate so a snap started by a paging click keeps advancing and can
		// re-enable input.
		UpdateSlider();
		if(Assets.Scripts.GuiMenu.GuiMenuSliderWithPaging.IsPagingClicked(GetPagesCount(), LeftNotScaleFrom, TopNotScaleFrom) || !isUpdate)
		{
			return;
		}
		if(!Version.IsMobileOs)
		{
			UpdateMouseForScroll();
			MagnetSlider();
		}
		else
		{
			int touchCount = UnityEngine.Input.touchCount;
			
			// Only a single touch drags; with two or more fingers neither dragging nor this
			// branch's snap step runs.
			if(touchCount == 1)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
				
				if(touch.phase == UnityEngine.TouchPhase.Began)
				{
					touchBeginX = touch.position.x;
					touchSpeedX = 0.0f;
				}
				
				if(touch.phase == UnityEngine.TouchPhase.Moved)
				{
					float frameDeltaX = touch.position.x - touchBeginX;
					touchBeginX = touch.position.x;
					// Exponential smoothing toward this frame's speed with weight deltaTime*5: at
					// 0.02 s per frame a 10-pixel move is 500 px/s and lifts a speed of 0 to 50.
					touchSpeedX += ((frameDeltaX / UnityEngine.Time.deltaTime) - touchSpeedX) * UnityEngine.Time.deltaTime * 5.0f;
					// Touch deltas are screen pixels while the slider uses unscaled units, so the
					// delta is divided by the device size multiplier.
					float multiplierToScaleFromApdaptedValueToNotScaledValue = 1 / DeviceMultipliers.SizeMultiplier;
					// Scroll moves against the finger: dragging right lowers the scroll x and
					// reveals earlier pages.
					Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(frameDeltaX * multiplierToScaleFromApdaptedValueToNotScaledValue));
				}
				
				if(touch.phase == UnityEngine.TouchPhase.Ended)
				{
					// Release arms a snap from the current position; the target comes from the
					// speed left in touchSpeedX.
					OnTouchEnded();
				}
			}
			
			if(touchCount == 0)
			{
				MagnetSlider();
			}
		}
	}
	
	private static void DrawBox()
	{
		GuiMenuCommon.Draw.DrawMainWindow();
		DrawDialogName();
	}
	
	private static void DrawDialogName()
	{
		string dialogText = LocalizationManager.ToLocalizedString(LocalizationKey.EarnGold);
		GuiMenuCommon.Draw.DrawTitle(dialogText);
		GuiMenuCommon.Draw.DrawWindowCaption(dialogText.ToUpper());
	}
	
	private static void DrawBlanks()
	{
		FreeBonusHelper.ResetDailyBonuses();
		// Content is 720 units per page minus 15, e.g. 2145 for 3 pages, behind a viewport one
		// item (705) wide.
		Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * GetPagesCount() - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition);
		opocityIncreased = false;
		
		// Both lists are built once per pass; bonuses take the first indices and undownloaded
		// applications follow.
		System.Collections.Generic.List<FreeBonus> bonuses = FreeBonusHelper.GetBonusListToShow();
		System.Collections.Generic.List<ChaosRecommendedApplication> notDownloadedApps = GetNotDownloadedApps();
		for(int itemIndex = 0; itemIndex < ItemsPerPage; itemIndex++)
		{
			for(int pageIndex = 0; pageIndex < GetPagesCount(); pageIndex++)
			{
				// Draws a page only when the scroll lies strictly within one page width of its
				// start: at scroll 0 only page 0, at 360 pages 0 and 1, at exactly 720 only page
				// 1.
				if(Slider.ScrollPositionXNotScaled > ItemFullWidth * (pageIndex - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (pageIndex + 1))
				{
					int absoluteBaseIndex = GetAbsoluteIndex(pageIndex, itemIndex);
					int itemLeft = pageIndex * ItemFullWidth;
					int itemTop = itemIndex * ItemFullHeight;
					// With 5 bonuses, index 6 falls past them and selects application 1; an index
					// past both lists leaves its row empty.
					if(absoluteBaseIndex < bonuses.Count)
					{
						DrawBonusBlank(bonuses[absoluteBaseIndex], itemLeft, itemTop, 0, 0);
						continue;
					}
					if(absoluteBaseIndex >= bonuses.Count && absoluteBaseIndex < notDownloadedApps.Count + bonuses.Count)
					{
						ChaosRecommendedApplication application = notDownloadedApps[absoluteBaseIndex - bonuses.Count];
						DrawApplicationBlank(application, itemLeft, itemTop, 0, 0);
						continue;
					}
				}
			}
		}
		Slider.EndSlider();
	}

	/// <summary>
	/// Rounds the item count up to whole pages: 5 bonuses and 2 applications make 7 items and 2
	/// pages, and no items make 0 pages. Both lists are rebuilt on each call.
	/// </summary>
	private static int GetPagesCount()
	{
		int bonusesCount = FreeBonusHelper.GetBonusListToShow().Count;
		int applicationCount = recommendedApps != null ? GetNotDownloadedApps().Count : 0;
		int counterCount = (int)UnityEngine.Mathf.Ceil((float)(bonusesCount + applicationCount) / ItemsPerPage);
		return counterCount;
	}
	
	/// <summary>
	/// Column-major: all four rows of a page come before the next page.
	/// </summary>
	private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
	{
		return horizontalIndex * ItemsPerPage + verticalIndex;
	}
	
	/// <summary>
	/// A taken bonus shows a completion mark instead of a button; upgrade prizes get an icon
	/// button, others a gold or silver amount clickable only while the bonus can be taken.
	/// </summary>
	private static void DrawBlankRightPart(int left,int top, FreeBonusBase bonus, Delegates.DelegateWithManyParameters onButtonClick, object[] parameters = null)
	{
		if(bonus.IsTaken)
		{
			DrawComplitedBonusImage(left, top);
			return;
		}
		if(bonus.CurrentState.PrizeType == FreeBonusStatePrizeType.UpgradeBonus)
		{
			DrawGetBonusButton(left, top, bonus, onButtonClick, parameters);
		}
		else
		{
			DrawGetBonusButton(left, top, bonus.CurrentState.Money, bonus.CanGetBonus, onButtonClick, parameters, bonus.CurrentState.IsGold);
		}
	}
	
	/// <summary>
	/// The 145-by-104 background is always drawn but reacts to clicks only when isButtonEnable is
	/// true; a disabled GET caption is grey.
	/// </summary>
	private static void DrawGetBonusButton(int left,int top, int bonus, bool isButtonEnable, Delegates.DelegateWithManyParameters onButtonClick, object[] parameters = null, bool isGold = true)
	{
		int buttonLeft=left+559;
		int buttonTop=top+2;
		
		
		UnityEngine.Texture texture = GuiMenuManager.Instance.MainMenuTextures ["GUI/Textures/Menu3/MenuPromoButton"];
		int textWidth = 145;
		UnityEngine.Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, textWidth, 104);
		UnityEngine.GUI.DrawTexture(rect,texture);
		
		if(isButtonEnable)
		{
			ButtonHelper.Button(rect, onButtonClick, parameters);
		}
		
		FontHelper.SetFontSize(FontSize.Pt36);
		UnityEngine.GUIStyle style = StyleHelper.LabelStyle;
		style.normal.textColor=isGold?ColorHelper.OrangeColor: ColorHelper.LightGreyColor;
		style.alignment=UnityEngine.TextAnchor.MiddleLeft;
		
		
		// The 46-unit icon slot plus the amount's width, measured from the plain number, is
		// centred in the button: with a 40-unit amount, (145-46-40)/2 = 29 by integer division, so
		// the icon sits at 29 and the text at 75.
		int moneyStringWidth=StyleHelper.GetStringWidth(bonus.ToString(),style);
		
		UnityEngine.Texture moneyTexture = isGold?CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"]:CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"];
		int moneyTextureOffsetX=46;
		
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition,buttonLeft+(textWidth-moneyTextureOffsetX-moneyStringWidth)/2, buttonTop+12, moneyTexture.width+7, moneyTexture.height+7);
		UnityEngine.GUI.DrawTexture(rect,moneyTexture);
		
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition,buttonLeft+(textWidth-moneyTextureOffsetX-moneyStringWidth)/2+moneyTextureOffsetX, buttonTop + 07, textWidth, 50);
		string text = string.Format("{0}", MoneyHelper.GetFormattedMoneyString(bonus));
		LabelHelper.GuiLabel(rect,text, style);

		FontHelper.SetFontSize(FontSize.Pt30);
		style.normal.textColor=isButtonEnable? UnityEngine.Color.white: ColorHelper.LightGreyColor;
		style.alignment = UnityEngine.TextAnchor.MiddleCenter;
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop+60,  textWidth+10, 50);
		LabelHelper.GuiLabel(rect,LocalizationManager.ToLocalizedString(LocalizationKey.Get).ToUpper(), style);
		
		ColorHelper.ResetColor();
	}
	
	
	/// <summary>
	/// Same frame and caption, but shows the upgrade icon centred as if 46 wide, (145-46)/2 = 49
	/// from the left; clicks and caption color follow bonus.CanGetBonus.
	/// </summary>
	private static void DrawGetBonusButton(int left,int top, FreeBonusBase bonus, Delegates.DelegateWithManyParameters onButtonClick, object[] parameters = null)
	{
		int buttonLeft=left+559;
		int buttonTop=top+2;
		
		
		UnityEngine.Texture texture = GuiMenuManager.Instance.MainMenuTextures ["GUI/Textures/Menu3/MenuPromoButton"];
		int textWidth = 145;
		UnityEngine.Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, textWidth, 104);
		UnityEngine.GUI.DrawTexture(rect,texture);
		
		if(bonus.CanGetBonus)
		{
			ButtonHelper.Button(rect, onButtonClick, parameters);
		}
		UnityEngine.Texture upgradeBonusTexture = UpgradeBonusHelper.GetIconForUpgradeBonus(bonus.CurrentState.UpgradeBonus);
		int upgradeBonusTextureOffset = 46;
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft+(textWidth - upgradeBonusTextureOffset)/2, buttonTop+12, upgradeBonusTexture.width, upgradeBonusTexture.height);
		UnityEngine.GUI.DrawTexture(rect,upgradeBonusTexture);
		
		FontHelper.SetFontSize(FontSize.Pt30);
		UnityEngine.GUIStyle style = StyleHelper.LabelStyle;
		style.normal.textColor= bonus.CanGetBonus? UnityEngine.Color.white: ColorHelper.LightGreyColor;
		style.alignment = UnityEngine.TextAnchor.MiddleCenter;
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop+60,  textWidth+10, 50);
		LabelHelper.GuiLabel(rect,LocalizationManager.ToLocalizedString(LocalizationKey.Get).ToUpper(), style);
		
		ColorHelper.ResetColor();
	}
	
	
	
	/// <summary>
	/// Scales the longer side to 105 while keeping the aspect ratio in integer math: 256x128
	/// becomes 105x52, as 128*105/256 = 52.5 truncates.
	/// </summary>
	private static void DrawBlankImage(int left, int top, UnityEngine.Texture texture)
	{
		int itemHeight = texture.height;
		int itemWidth = texture.width;
		int maxImageSize = UnityEngine.Mathf.Max(itemHeight,itemWidth);
		itemHeight = itemHeight * 105/maxImageSize;
		itemWidth = itemWidth * 105/maxImageSize;
		
		
				
		UnityEngine.Rect rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, left+1, top+1, itemWidth, itemHeight);
		UnityEngine.GUI.DrawTexture(rect,texture);
	}
	
	private static void DrawBlankStarImage(int left, int top, bool showFire)
	{
		UnityEngine.Texture starImage = GuiMenuManager.Instance.MainMenuTextures ["GUI/Textures/Menu3/MenuBonusStar"];
		UnityEngine.Rect starRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left+20, top+20, starImage.width+16, starImage.height+16);
		if(showFire)
		{
			// Only the first pulsing star per pass moves the alpha; later ones reuse it.
			if(!opocityIncreased)
			{
				opocity += UnityEngine.Time.deltaTime * sign * 1;
				// The direction flips only after a bound is crossed, so alpha overshoots slightly:
				// at 0.99 rising with a 0.02 step it reaches 1.01, then falls.
				if(opocity > 1.0f && sign > 0)
				{
					sign = -1;
				}
				else if(opocity < 0.3f && sign < 0)
				{
					sign = 1;
				}
			}
			
			opocityIncreased = true;
			ColorHelper.SetOpacity(opocity);
			UnityEngine.GUI.DrawTexture(starRect, starImage);
			ColorHelper.ResetOpacity();
		}
		else
		{
			ColorHelper.SetOpacity(0.3f);
			UnityEngine.GUI.DrawTexture(starRect, starImage);
			ColorHelper.ResetOpacity();
		}
	}
	
	private static void DrawComplitedBonusImage(int left, int top)
	{
		int buttonLeft=left+605;
		int buttonTop=top+24;
		
		UnityEngine.Texture texture = GuiMenuManager.Instance.MainMenuTextures ["GUI/Textures/Menu3/MenuCompleteBig"];
		UnityEngine.Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, texture.width, texture.height);
		UnityEngine.GUI.DrawTexture(rect,texture);
	}
	
	private static void DrawBlankBox(int left, int top, int notScaledFromX, int notScaledFromY, string caption, string label)
	{
		UnityEngine.Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
		UnityEngine.Rect rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, ItemBoxHeight, notScaledFromX, notScaledFromY);
		UnityEngine.GUI.DrawTexture(rect,texture);
		
		int captionWidth = ItemWidth - 280;
		
		FontHelper.SetFontSize(FontSize.Pt30);
		UnityEngine.GUIStyle captionStyle = StyleHelper.LabelStyle;
		captionStyle.normal.textColor = ColorHelper.OrangeColor;
		captionStyle.alignment = UnityEngine.TextAnchor.UpperCenter;
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, left+120, top+3, captionWidth, ItemBoxHeight);
		LabelHelper.GuiLabel(rect, caption, captionStyle);
		// The wrapped caption height is measured in screen pixels (width times the size
		// multiplier) and divided back into unscaled units; with multiplier 2 and a 60-pixel
		// caption the label goes at top+35.
		int captionHeight = (int)(captionStyle.CalcHeight(StyleHelper.GuiContent(caption), captionWidth*DeviceMultipliers.SizeMultiplier)/DeviceMultipliers.SizeMultiplier);
		
		FontHelper.SetFontSize(FontSize.Pt24);
		rect=RectHelper.CreateScaledRect(ScaleType.ScalePosition, left+120, top+captionHeight+5, captionWidth, ItemBoxHeight);
		LabelHelper.GuiLabel(rect, label, captionStyle);
	}
	
	/// <summary>
	/// The Facebook bonus has its own layout; other bonuses get a box, a star that pulses while
	/// claimable, and a right part whose click passes the bonus enum.
	/// </summary>
	private static void DrawBonusBlank(FreeBonus freeBonus, int left, int top, int notScaledFromX, int notScaledFromY)
	{
		if(freeBonus == FreeBonus.Facebook)
		{
			DrawFacebookBlank(left, top, notScaledFromX, notScaledFromY);
			return;
		}
		
		FreeBonusBase bonus = FreeBonusHelper.GetBonus(freeBonus);
		DrawBlankBox(left, top, notScaledFromX, notScaledFromY, bonus.Name, bonus.Description);
		DrawBlankStarImage(left, top, bonus.CanGetBonus);
		DrawBlankRightPart(left, top, bonus, OnGetBonusClick, new object[] { freeBonus });
	}
	
	/// <summary>
	/// Completes the clicked bonus's current state; a null array is ignored.
	/// </summary>
	private static void OnGetBonusClick(object[] parameters)
	{
		if(parameters!=null)
		{
			FreeBonus feeBonus = (FreeBonus)(int)parameters[0];
			FreeBonusHelper.CompleteCurrentState(feeBonus);
		}
	}
	
	/// <summary>
	/// Builds a new list on each call, keeping the helper's order; it stays empty until the
	/// applications have loaded.
	/// </summary>
	private static System.Collections.Generic.List<ChaosRecommendedApplication> GetNotDownloadedApps()
	{
		System.Collections.Generic.List<ChaosRecommendedApplication> returnValue = new System.Collections.Generic.List<ChaosRecommendedApplication>();
		if(RecommendedApplicationsHelper.IsChaosRecommendedApplicationLoaded)
		{
			foreach(ChaosRecommendedApplication application in recommendedApps)
			{
				if(!application.IsDownloaded)
				{
					returnValue.Add(application);
				}
			}
		}
		
		return returnValue;
	}
		
	/// <summary>
	/// The button is always enabled and shows BonusMoney truncated to int in gold; its click only
	/// starts the download.
	/// </summary>
	private static void DrawApplicationBlank(ChaosRecommendedApplication recommendedApplication, int left, int top, int notScaledFromX, int notScaledFromY)
	{
		DrawBlankBox(left, top, notScaledFromX, notScaledFromY, recommendedApplication.Name, recommendedApplication.Description);
		DrawBlankImage(left, top, recommendedApplication.Icon);
		DrawGetBonusButton(left, top, (int)recommendedApplication.BonusMoney, true, OnRecommendedApplicationClick, new object[] { recommendedApplication });
	}
	
	private static void OnRecommendedApplicationClick(object[] recommendedApplicationObject)
	{
		ChaosRecommendedApplication recommendedApplication = (ChaosRecommendedApplication)recommendedApplicationObject[0];
		recommendedApplication.Download();
	}
	
	/// <summary>
	/// The star appears only while the Facebook bonus can be claimed, otherwise the bonus texture;
	/// the button is always enabled and carries no parameters.
	/// </summary>
	private static void DrawFacebookBlank(int left, int top, int notScaledFromX, int notScaledFromY)
	{
		FreeBonusBase facebookBonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
		DrawBlankBox(left, top, notScaledFromX, notScaledFromY, facebookBonus.Name, facebookBonus.Description);
		if(FreeBonusHelper.CanGetFacebookBonus)
		{
			DrawBlankStarImage(left, top, true);
		}
		else
		{
			DrawBlankImage(left, top, facebookBonus.Texture);
		}
		DrawGetBonusButton(left, top, facebookBonus.CurrentState.Money, true, OnLinkFacebookAccountClick);
	}
	
	/// <summary>
	/// When claimable, adds a fixed 50 gold and marks the bonus taken without a prompt; otherwise
	/// asks for confirmation, showing the current state's amount.
	/// </summary>
	private static void OnLinkFacebookAccountClick(object[] parameters)
	{
		if(FreeBonusHelper.CanGetFacebookBonus)
		{
			Profile.Pilot.Gold+=50;
			Profile.ProfileData.IsFacebookBonusTaken=true;
			return;
		}
		FreeBonusBase facebookBonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLinkYourFacebookAccountAndGet), MoneyHelper.GetFormattedMoneyString(facebookBonus.CurrentState.Money, false)), true, OnLinkFacebookAccountConfirmClick);
	}
	
	/// <summary>
	/// If already logged in, confirming does nothing.
	/// </summary>
	private static void OnLinkFacebookAccountConfirmClick(object[] objects)
	{
		if(!FacebookBinding.IsLoggedIn)
		{
			FacebookBinding.Login(PlayerProfileHelper.GetFacebookBonusCallBack);
		}
	}
	
	/// <summary>
	/// Each indicator gets the page count, the page being snapped to and ChangePageTo as its click
	/// handler.
	/// </summary>
	private static void DrawPagings()
	{
		for(int pageIndex = 0; pageIndex < GetPagesCount(); pageIndex++)
		{
			DrawPaging(pageIndex);
		}
	}
	
	private static void DrawPaging(int index)
	{		
		Assets.Scripts.GuiMenu.GuiMenuSliderWithPaging.DrawPagingItem(ChangePageTo, index, GetPagesCount(), GetCurrentPageIndex(), LeftNotScaleFrom, TopNotScaleFrom);
	}
	
	/// <summary>
	/// Jumps to 45% of a page short of the target, then lets the snap finish. From page 0 to 2,
	/// pageDelta is -2 and the scroll becomes 720*1.55 = 1116; with speed cleared 1116/720 rounds
	/// to 2, so the snap runs from 1116 to 1440. The current page gives pageDelta 0 and an exact
	/// page start.
	/// </summary>
	private static void ChangePageTo(object[] objects)
	{
		int expectedPageIndex = (int)objects[0];
		int pageDelta = GetCurrentPageIndex() - expectedPageIndex;
		int rotateBonusItemsAmount = pageDelta;
		if(pageDelta > 0)
		{
			rotateBonusItemsAmount -= 1;
		}
		else if(pageDelta < 0)
		{
			rotateBonusItemsAmount += 1;
		}
		float multiplierToScaleFromApdaptedValueToNotScaledValue = 1 / DeviceMultipliers.SizeMultiplier;
		Slider.MoveToHorizontalPosition((int)(ItemFullWidth * (expectedPageIndex + (pageDelta < 0 ? -0.45f : (pageDelta > 0 ? 0.45f : 0.0f)))));
		// Clearing the speed makes GetPositionToMagnet round to the nearest start, which the 0.45
		// offset keeps on the target.
		touchSpeedX = 0.0f;
		// Blocks drag input, when a snap is needed, until UpdateSlider sees the snap time run out.
		positionXStartedMagnet = Slider.ScrollPositionXNotScaled;;
		isUpdate = positionXStartedMagnet == GetPositionToMagnet();
		timeAfterSliderMagnetingStarted = 0.0f;
	}
	
	/// <summary>
	/// Reports the page being snapped to, not the one under the viewport: at scroll 1000 a slow
	/// drag targets 720, page 1, a fast leftward one 1440, page 2.
	/// </summary>
	private static int GetCurrentPageIndex()
	{
		return GetPositionToMagnet() / ItemFullWidth;
	}
	/// <summary>
	/// Below 400 px/s the nearest page start wins; a faster rightward drag snaps to the start at or
	/// below the scroll, a faster leftward one to the start at or above it. At 800: slow 720, fast
	/// right 720, fast left 1440.
	/// </summary>
	private static int GetPositionToMagnet()
	{
		if(UnityEngine.Mathf.Abs(touchSpeedX) < 400)
		{
			return UnityEngine.Mathf.RoundToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
		}
		if(touchSpeedX > 0)
		{
			return UnityEngine.Mathf.FloorToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
		}
		return UnityEngine.Mathf.CeilToInt((float)Slider.ScrollPositionXNotScaled / ItemFullWidth) * ItemFullWidth;
	}
	private static void UpdateSlider()
	{
		MagnetSlider();
		if(UnityEngine.Mathf.Abs(positionXStartedMagnet - GetPositionToMagnet()) < 1)
		{
			positionXStartedMagnet = GetPositionToMagnet();
		}
		// A paging snap's time is up: input is re-enabled and the fling speed cleared once.
		if(timeAfterSliderMagnetingStarted >= TimeToMagnet && !isUpdate)
		{
			isUpdate = true;
			touchSpeedX = 0.0f;
		}
	}

	/// <summary>
	/// Each call adds deltaTime and interpolates from the fixed start toward a target recomputed
	/// from the scroll and speed; Mathf.Lerp clamps at 1, so the step reaching 0.5 s lands on the
	/// target. From 1116 toward 1440, 0.1 s gives fraction 0.2 and position 1180.
	/// </summary>
	private static void MagnetSlider()
	{
		if(timeAfterSliderMagnetingStarted < TimeToMagnet && positionXStartedMagnet != GetPositionToMagnet())
		{
			timeAfterSliderMagnetingStarted += UnityEngine.Time.deltaTime;
			int calculatedPosition = (int)UnityEngine.Mathf.Lerp(positionXStartedMagnet, GetPositionToMagnet(), timeAfterSliderMagnetingStarted/TimeToMagnet);
			Slider.MoveToHorizontalPosition(calculatedPosition);
		}
	}
		
	/// <summary>
	/// The first held frame only records the pointer and zeroes speed; later frames scroll by the
	/// delta, update the speed and re-arm the snap, so on release it starts from where the drag
	/// stopped.
	/// </summary>
	private static void UpdateMouseForScroll()
	{
		if(UnityEngine.Input.GetMouseButton(0))
		{
			if(isBeginTouch)
			{
				float frameDeltaX = UnityEngine.Input.mousePosition.x - touchBeginX;
				touchBeginX = UnityEngine.Input.mousePosition.x;
				touchSpeedX += ((frameDeltaX / UnityEngine.Time.deltaTime) - touchSpeedX) * UnityEngine.Time.deltaTime * 5.0f;
				float multiplierToScaleFromApdaptedValueToNotScaledValue = 1 / DeviceMultipliers.SizeMultiplier;
				Slider.MoveToHorizontalPosition(Slider.ScrollPositionXNotScaled - (int)(frameDeltaX * multiplierToScaleFromApdaptedValueToNotScaledValue));
				OnTouchEnded();
			}
			else
			{
				touchBeginX = UnityEngine.Input.mousePosition.x;
				isBeginTouch = true;
				touchSpeedX = 0.0f;
			}
		}
		else
		{
			MagnetSlider();
			isBeginTouch = false;
		}
	}
	
	/// <summary>
	/// The snap target is computed later from the position and touchSpeedX.
	/// </summary>
	private static void OnTouchEnded()
	{
		timeAfterSliderMagnetingStarted = 0.0f;
		positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
	}
}
