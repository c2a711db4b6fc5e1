/*
 * Shared main-menu helpers: starting a personal network server, a per-frame update hook, the click
 * sound, navigation handlers and immediate-mode GUI drawing routines. Navigation handlers start
 * the camera rotation at once and use DelayHelper to switch the dialog after a delay.
 * IsDialogLoading stays true from the start of a forward move until its delayed callback runs. The
 * Draw routines change the shared label style's colour and alignment and the global GUI opacity,
 * and most set opacity back to full before they return. DrawDescription wraps its content in one
 * shared scroll slider, so every BeginSlider call is paired with an EndSlider call.
 */
using Assets.Scripts;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Network;
using UnityEngine;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.GameCenter;
using UnityUtils.Secure;
using Action = System.Action;
using Irrelevant.Assets.Scripts.Utils.Sliders;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
	using GUI = UnityEngine.GUI;
	public static partial class GuiMenuCommon
	{
		/// <summary>
		/// Builds a ServerInformation snapshot from the current Options and pilot profile and asks
		/// NetworkManager for a personal server. Only if creation succeeds does it prepare the
		/// loading screen and move to the Multiplayer dialog; on failure only RoundStake has
		/// changed.
		/// </summary>
		public static void CreateNewServer()
		{
			// The stake is set to 10000 before the snapshot is built, so the new server always
			// carries this stake whatever value Options held before.
			Options.RoundStake = 10000;

			var serverInformation = new ServerInformation
			{
				Name = Options.NewServerName,
				Map = Options.SelectedLevel,
				GameType = Options.GameType,
				RoundStake = Options.RoundStake,
				MaxConnections = Options.MaxPlayersWithoutServerCurrent,
				OwnerExperience = Profile.Pilot.Experience,
				GameTime = Options.GameTime,
				GameCost = new SecureInt32(Options.GameCost)
			};
			if (NetworkManager.CreateServer(global::Assets.Scripts.Utils.Network.ServerType.Personal, serverInformation))
			{
				// Loading-screen state is set before navigating so the dialog opened next reads
				// the new level, an empty description and online mode; clearing chat keeps earlier
				// messages out of the new session.
				GuiMenuLoadingLevel.LevelToLoad = Options.SelectedLevel;
				GuiMenuLoadingLevel.Description = null;
				GuiMenuLoadingLevel.IsOnline = true;
				Chat.ClearMessages();
				// Zero delay goes through the typed overload, which also fades the logo when
				// leaving the Main dialog.
				Click.OnNextDialogClick(GameDialog.Multiplayer, 0);
			}
		}			
		/// <summary>
		/// Per-frame hook that forwards to the helicopter and the icon slider updates.
		/// </summary>
		public static void Update()
		{
			Helicopter.Update();
			SliderForIcons.Update();
		}

		#region Audio

		public static class Audio
		{
			#region Methods

			#region Public methods

			/// <summary>
			/// Plays the menu click audio event.
			/// </summary>
			public static void OnClick()
			{
				AudioManager.Play(AudioEvent.MenuClick, 1, 1);
			}

			#endregion

			#endregion
		}

		#endregion

		#region Click 

		public static partial class Click
		{
			/// <summary>
			/// Set true when OnNextDialogClick starts and false only in OnNextDialogClickDelayed,
			/// so it stays true for the whole delay; going back does not touch it.
			/// </summary>
			public static bool IsDialogLoading;

			#region Standard

			public static void GoToSetNewsDialog(object[] objects)
			{
				var hasBeenSkipped = false;

				if (hasBeenSkipped)
				{
					OnNextDialogClick(GameDialog.SetNews, 0.2f);
				}
			}

			/// <summary>
			/// Link handlers take object[] to fit the click-delegate signature; the array is
			/// ignored.
			/// </summary>
			public static void GoToChaosSite(object[] objects)
			{
				NetworkManager.OpenUrl("http://www.game-site.example/");
			}
			public static void GoToHeliPediaApplication(object[] objects)
			{
				// Opens the platform's store page; on platforms that are neither iOS nor Android
				// nothing opens.
				if (Version.IsIOs)
				{
					NetworkManager.OpenUrl("http://itunes.apple.com/app/helipedia/id000000000");
				}
				else if (Version.IsAndroid)
				{
					NetworkManager.OpenUrl("https://play.google.com/store/apps/details?id=com.example.helipedia");
				}
			}
			public static void GoToDolphinApplication(object[] objects)
			{
				if (Version.IsIOs)
				{
					NetworkManager.OpenUrl("http://itunes.apple.com/us/app/dolphin-browser/id452204407");
				}
				else if (Version.IsAndroid)
				{
					NetworkManager.OpenUrl("https://play.google.com/store/apps/details?id=mobi.mgeek.TunnyBrowser");
				}
			}
			public static void GoToChaosSiteFaq(object[] objects)
			{
				NetworkManager.OpenUrl("http://www.game-site.example/en/support/faq/");
			}

			/// <summary>
			/// Device id goes into the query as is, while pilot name and version are passed through
			/// EscapeDataString so spaces or '&amp;' cannot split the query; for example a name of
			/// "Ann &amp; Bo" becomes "Ann%20%26%20Bo".
			/// </summary>
			public static void GoToChaosSiteSupport(object[] objects)
			{
				NetworkManager.OpenUrl(string.Format("http://www.game-site.example/en/support/ask_question/?id={0}&name={1}&version={2}",
					Options.DeviceUniqueId, System.Uri.EscapeDataString(Profile.Pilot.Name), System.Uri.EscapeDataString(Options.Version)));
			}

			public static void GoToFacebookGroup(object[] objects)
			{
				NetworkManager.OpenUrl("https://www.facebook.com/example.game.page");
			}

			public static void GoToQQGroup(object[] objects)
			{
				NetworkManager.OpenUrl("http://tieba.baidu.com/f?kw=%D6%B1%C9%FD%BB%FA%BF%D5%D5%BD");
			}


			/// <summary>
			/// Opens only when the array holds exactly one element; that element is cast to string,
			/// so a non-string value throws InvalidCastException.
			/// </summary>
			public static void GoToFacebookUserPage(object[] pageUrl)
			{
				if (pageUrl != null && pageUrl.Length == 1)
				{
					var url = (string)pageUrl[0];
					NetworkManager.OpenUrl(url);
				}
			}

			/// <summary>
			/// A null or empty site string makes this a no-op.
			/// </summary>
			public static void GoToRateApplicationPage()
			{
				if (!string.IsNullOrEmpty(Options.VersionSite))
				{
					NetworkManager.OpenUrl(Options.VersionSite);
				}
			}

			/// <summary>
			/// Typed overload that boxes the delay into the one-element array the other overload
			/// expects.
			/// </summary>
			public static void OnBackClick(float delay)
			{
				OnBackClick(new object[] { delay });
			}

			/// <summary>
			/// A null array means no delay. Otherwise element 0 must be a boxed float: unboxing a
			/// boxed int or double to float throws, and an empty array throws
			/// IndexOutOfRangeException.
			/// </summary>
			public static void OnBackClick(object[] parametersDelay = null)
			{
				IphoneKeyboardHelper.HideKeyboard();

				var delay = parametersDelay == null ? 0 : (float)parametersDelay[0];

				// The camera starts rotating toward the previous dialog right away over 0.3 s,
				// while popping the dialog waits for the delay.
				GuiMenuCameraHelper.StopRotation();
				GuiMenuCameraHelper.AnimateCameraRotationTo(DialogsHelper.PreviousDialog, 0.3f, 0);

				DelayHelper.Add(delay, GoBackDelayed, null);
			}
			/// <summary>
			/// The logo fades out only when the move starts from the Main dialog.
			/// </summary>
			public static void OnNextDialogClick(GameDialog gameDialog, float delay)
			{
				if (DialogsHelper.CurrentDialog == GameDialog.Main)
				{
					AnimationManager.LogoFadeOut();
				}
				OnNextDialogClick(new object[] { gameDialog, delay });
			}

			/// <summary>
			/// Expects parameters[0] to be a boxed GameDialog and parameters[1] a boxed float; the
			/// dialog is carried to the delayed callback in a new array.
			/// </summary>
			public static void OnNextDialogClick(object[] parameters)
			{
				IsDialogLoading = true;
				IphoneKeyboardHelper.HideKeyboard();

				var dialogToLoad = (GameDialog)parameters[0];
				var delay = (float)parameters[1];

				GuiMenuCameraHelper.StopRotation();
				GuiMenuCameraHelper.AnimateCameraRotationTo(dialogToLoad, 0.3f, 0);

				DelayHelper.Add(delay, OnNextDialogClickDelayed, new object[] { dialogToLoad });
			}

			/// <summary>
			/// Element 0 must be a boxed int; ids of zero or below are ignored. If the friends list
			/// is null the limit check is skipped and the add goes ahead. When the limit is reached
			/// it shows a notice built from the count and the lower-cased localized word, for
			/// example "Max 50 friends".
			/// </summary>
			public static void OnAddToFriendsClick(object[] userIdObject)
			{
				int userId = (int)userIdObject[0];
				if (userId > 0)
				{
					if (LorroBexCenterManager.Frends != null && LorroBexCenterManager.Frends.Count >= LorroBexCenterManager.MaxFriendsCount)
					{
						AlertHelper.AddNotification(string.Format("Max {0} {1}",
							LorroBexCenterManager.MaxFriendsCount, LocalizationKey.Friends.ToLocalizedString().ToLower()));
					}
					else
					{
						LorroBexCenterManager.AddToFrends(userId, string.Empty);
					}
				}
			}

			#endregion

			#region Delayed actions
			/// <summary>
			/// The dialog is popped before AwakeDialog runs, so the manager wakes the dialog that
			/// is now on top.
			/// </summary>
			private static void GoBackDelayed(object[] parameters)
			{
				DialogsHelper.PopLastDialog();
				GuiMenuManager.Instance.AwakeDialog();
			}

			/// <summary>
			/// CurrentDialog is assigned before the flag is cleared and before AwakeDialog, so the
			/// woken dialog and any code checking IsDialogLoading see the new dialog already in
			/// place.
			/// </summary>
			private static void OnNextDialogClickDelayed(object[] parameters)
			{
				var dialogToLoad = (GameDialog)(int)parameters[0];
				DialogsHelper.CurrentDialog = dialogToLoad;

				IsDialogLoading = false;
				GuiMenuCameraHelper.StartRotation(dialogToLoad);
				GuiMenuManager.Instance.AwakeDialog();
			}

			#endregion
		}
		#endregion

		#region Draw

		public static partial class Draw
		{
			#region Fields

			private static float highlightAnimation;
			private static OptionsDialog optionsDialog;
			/// <summary>
			/// One slider instance shared by every DrawDescription call, so its scroll state
			/// carries over between descriptions.
			/// </summary>
			readonly static GuiMenuSlider descriptionSlider = new GuiMenuSlider();
			private static int earnedMoneyAndXpLeftOffset = 20;
			private static int stakeAndRewardLeftOffset = 20;
			private static int fragsAndDeathsLeftOffset = 20;
			private static int moneyWidth = 300;
			private static int pilotNameWidth = 200;
			private static float frameTime = 0;
			/// <summary>
			/// Face-animation settings: 16 frames with 4 per stripe form a 4×4 grid, so each cell
			/// is 0.25 of the texture wide and high, which matches faceUvRect's size and
			/// faceFramesStep (1 / 4).
			/// </summary>
			private static float instructorAnimationFps = 24;
			private static int totalFrames = 16;
			private static int frameInStripe = 4;
			private static Rect faceUvRect = new Rect(0, 0, 0.25f, 0.25f);
			private static float faceFramesStep = 0.25f;
			private static int currentFrame = 0;

			#endregion

			#region Methods

			#region Public methods

			/// <summary>
			/// Draws the left and right arrows. A faded arrow gets no button and is drawn at 0.3
			/// opacity; an active arrow's button passes {handler, its parameters, useSlide,
			/// isRight} to OnArrowClick. Opacity is set back to 1 after each arrow.
			/// </summary>
			public static void DrawArrows(Delegates.DelegateWithManyParameters onLeftClick, object[] parametersOnLeftClick, Delegates.DelegateWithManyParameters onRightClick, object[] parametersOnRightClick, bool useSlide, ref bool shouldFadeOutLeftArrow, ref bool shouldFadeOutRightArrow, int leftArrowLeft = 7, int rightArrowLeft = 890, int top = 519, int topNotScaleFrom = 514)
			{
				const float fadeOutArrowOpacity = 0.3f;
				Texture arrowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftArrow"];
				Rect leftArrowRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftArrowLeft, top, arrowTexture.width, arrowTexture.height, -1, topNotScaleFrom);

				if (shouldFadeOutLeftArrow == false)
				{
					ButtonHelper.Button(leftArrowRect, OnArrowClick, new object[] { onLeftClick, parametersOnLeftClick, useSlide, false });
				}
				ColorHelper.SetOpacity(shouldFadeOutLeftArrow ? fadeOutArrowOpacity : 1);
				
				GUI.DrawTexture(leftArrowRect, arrowTexture);
				ColorHelper.SetOpacity(1);

				arrowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightArrow"];
				Rect rightArrowRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, rightArrowLeft, top, arrowTexture.width, arrowTexture.height, -1, topNotScaleFrom);
				if (shouldFadeOutRightArrow == false)
				{
					ButtonHelper.Button(rightArrowRect, OnArrowClick, new object[] { onRightClick, parametersOnRightClick, useSlide, true });
				}
				ColorHelper.SetOpacity(shouldFadeOutRightArrow ? fadeOutArrowOpacity : 1);
				GUI.DrawTexture(rightArrowRect, arrowTexture);
				ColorHelper.SetOpacity(1);
			}

			/// <summary>
			/// Draws a clickable slider background (the big texture when isLong), optional centred
			/// value text and an orange label above it. With top = 100 the background sits at 137,
			/// the value text at 146 and the label at 100. The shared label style is left orange
			/// and left-aligned.
			/// </summary>
			public static void DrawAxisInput(int left, int top, string label, string text, bool isLong, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isActive)
			{
				const int windowLeft = 0;
				const int inputLeftOffset = 37;
				const int inputTopOffset = 0;
				const int valueLeftOffset = 10;

				FontHelper.SetFontSize(FontSize.Pt36);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				
				Texture sliderTexture = isLong ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBackBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBack"];
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + windowLeft, top + inputLeftOffset + inputTopOffset, sliderTexture.width, sliderTexture.height, windowLeft, inputTopOffset);
				GUI.DrawTexture(rect, sliderTexture);
				ButtonHelper.Button(rect, onClick, parameters);

				if (text != null)
				{
					// Value text is light grey when active and almost white otherwise.
					labelStyle.normal.textColor = isActive ? ColorHelper.LightGreyColor : ColorHelper.AlmostWhiteColor;
					labelStyle.alignment = TextAnchor.UpperCenter;
					rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + windowLeft, top + 9 + inputLeftOffset + inputTopOffset, sliderTexture.width, sliderTexture.height, windowLeft, inputTopOffset);
					LabelHelper.GuiLabel(rect, text, labelStyle);
				}
				
				labelStyle.normal.textColor = ColorHelper.OrangeColor;
				labelStyle.alignment = TextAnchor.UpperLeft;
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + valueLeftOffset + windowLeft, top + inputTopOffset, 500, 100, windowLeft, inputTopOffset);
				LabelHelper.GuiLabel(rect, label, labelStyle);
			}

			/// <summary>
			/// Centres the input plate in the main window: plateLeft = (plateWidth − inputWidth) /
			/// 2, so an 800-wide window and a 600-wide input give 100. The label sits 20 to the
			/// right at top + 59, the input 35 below it and the text 8 further down. It returns
			/// isUnderFocus as passed in.
			/// </summary>
			public static bool DrawBigInput(int top, string label, ref string value, bool isUnderFocus, bool enabled = true, string hint = null)
			{
				int plateWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width;

				Texture textMarker = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBigInput"];
				int inputWidth = textMarker.width;

				int plateLeft = (plateWidth - inputWidth) / 2;

				int inputTopOffset = 35;
				int labelTopOffset = 8;

				FontHelper.SetFontSize(FontSize.Pt36);

				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.OrangeColor;


				Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, plateLeft + 20 + Consts.MainWindowSmallLeft, top + 59 , 500, 100, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				LabelHelper.GuiLabel(labelRect, label, labelStyle);

				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, plateLeft + Consts.MainWindowSmallLeft, top + inputTopOffset + 59 , textMarker.width, textMarker.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				GUI.DrawTexture(rect, textMarker);

				labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
				labelStyle.alignment = TextAnchor.UpperCenter;
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, plateLeft + Consts.MainWindowSmallLeft, top + inputTopOffset + labelTopOffset + 59, textMarker.width, textMarker.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				// When disabled and a hint is given, the hint is shown in dark grey in place of
				// the value.
				if (enabled == false && hint != null)
				{
					LabelHelper.GuiLabel(rect, hint, labelStyle);
				}
				else
				{
					LabelHelper.GuiLabel(rect, value, labelStyle);
				}

				return isUnderFocus;
			}

			/// <summary>
			/// The top border at y 0 is optional; the bottom border at y 604 is always drawn.
			/// </summary>
			public static void DrawBorderLine(bool isDrawingTopLine = true)
			{
				Texture borderTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBorder"];
				Rect borderRect;

				if (isDrawingTopLine)
				{
					borderRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 0, borderTexture.width, borderTexture.height, -1, -1);
					GUI.DrawTexture(borderRect, borderTexture);
				}

				borderRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 604, borderTexture.width, borderTexture.height, -1, 640);
				GUI.DrawTexture(borderRect, borderTexture);
			}

			/// <summary>
			/// −1 means "use the default": the container defaults to 480×640, left centres the
			/// button on x 480 and top places it 5 above 640. A 200×60 button gives left 380 and
			/// top 575.
			/// </summary>
			public static void DrawBottomCentralButton(string label, Delegates.DelegateWithManyParameters onClick, int left = -1, int top = -1, int containerLeftParam = -1, int containerTopParam = -1, bool enabled = true)
			{
				int containerLeft = containerLeftParam == -1 ? 480 : containerLeftParam;
				int containerTop = containerTopParam == -1 ? 640 : containerTopParam;

				Texture centralButton = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButton"];
				if (left == -1)
				{
					left = 480 - centralButton.width / 2;
				}
				if (top == -1)
				{
					top = 640 - centralButton.height - 5;
				}

				// The hit rectangle reaches 10 above and 10 below the texture, so it is 20 taller
				// than the drawn button.
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top - 10, centralButton.width, centralButton.height + 20, containerLeft, containerTop);

				if (enabled)
				{
					// When Button reports a press, the pushed texture is drawn in the same frame;
					// a disabled button has no hit area and a dark grey label.
					if (ButtonHelper.Button(rect, onClick))
					{
						centralButton = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButtonPushed"];
					}
				}

				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, centralButton.width, centralButton.height, containerLeft, containerTop);
				GUI.DrawTexture(rect, centralButton);

				GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
				labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
				labelStyle.alignment = TextAnchor.UpperCenter;
				int labelWidth = centralButton.width;
				int labelLeft = left;
				int labelTop = top + 8;
				FontHelper.SetFontSize(FontSize.Pt30);
				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeft, labelTop, labelWidth, 100, containerLeft, containerTop);
				LabelHelper.GuiLabel(rect, label, labelStyle);
			}

			/// <summary>
			/// Lays icons out in a row: containerLeft = windowLeft + 10 + (borderWidth + 30) ×
			/// index, so with a 120-wide border index 2 starts at windowLeft + 310. The icon is
			/// centred in the border area less a 32-unit strip at the bottom.
			/// </summary>
			public static void DrawComplexityIcon(Texture icon, int windowLeft, int windowTop, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
			{
				ColorHelper.SetOpacity(opacity);

				int iconWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].width;
				int iconHeight = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].height;

				int iconsOffset = 30;

				int containerLeft = windowLeft + 10 + (iconWidth + iconsOffset) * zeroBasedIndex;
				int containerTop = windowTop + 325;

				int textureLeft = containerLeft + (iconWidth - icon.width) / 2;
				int textureTop = containerTop + (iconHeight - 32 - icon.height) / 2;

				Rect textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, textureLeft, textureTop, icon.width, icon.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				GUI.DrawTexture(textureRect, icon);

				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
				labelStyle.alignment = TextAnchor.UpperCenter;
				textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft - 10, containerTop + 65, iconWidth + 20, iconHeight, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				LabelHelper.GuiLabel(textureRect, label, labelStyle);

				// Opacity applies only to the icon and its label; the border, button and complete
				// mark are drawn at full opacity.
				ColorHelper.SetOpacity(1);

				Texture borderTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"];
				textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, containerTop, borderTexture.width, borderTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
				// The border is drawn only when selected, but the button is set up whenever
				// isClickable is true, selected or not.
				if (isSelected)
				{
					GUI.DrawTexture(textureRect, borderTexture);
				}
				if (isClickable)
				{
					ButtonHelper.Button(textureRect, onClick, parameters);
				}

				if (isComplete)
				{
					Texture completeSign = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplete"];
					// The complete mark starts 5 left of the border's horizontal middle and is
					// raised so its bottom edge is 30 below the container top.
					textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + borderTexture.width / 2 - 5, containerTop - completeSign.height + 30, completeSign.width, completeSign.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
					GUI.DrawTexture(textureRect, completeSign);
				}
			}

			/// <summary>
			/// Places the icon row in the small main window at its left edge and top 59.
			/// </summary>
			public static void DrawComplexityIconAtWindowSmall(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
			{
				DrawComplexityIcon(icon, Consts.MainWindowSmallLeft, 59, label, onClick, parameters, zeroBasedIndex, isSelected, isClickable, opacity, isComplete);
			}

			/// <summary>
			/// Reuses the profile-item drawing for the frame and the two text lines, using a
			/// 130×230 base for the button offsets. The OK label is Yes or Ok unless okButtonName
			/// is given. With needToHighlightButton set, click audio goes only to whichever button
			/// isOkButtonSelected marks.
			/// </summary>
			public static void DrawConfirmation(Delegates.DelegateWithManyParameters onOkClick, object[] parametersOk, Delegates.DelegateWithManyParameters onCancelClick, object[] parametersCancel, string line1, string line2, bool yesNoButNotOkCancel, bool drawCancelButton, string okButtonName = null, string cancelButtonName = null, bool needToHighlightButton = false, bool isOkButtonSelected = false)
			{
				int left = Consts.MainWindowLeftNotScaleFrom;
				int top = Consts.MainWindowTopNotScaleFrom;
				int width = 130;
				int height = 230;
				bool isFontOrange = true;
				float opacity = 1;

				FontHelper.SetFontSize(FontSize.Pt30);
				DrawProfileItemTexture(null, null, left, top, width, height, opacity);
				DrawProfilePilotName(line1, left, top, width, height, opacity);
				DrawProfileParameter(line2, null, left, top,
					width + Consts.ProfileItemFirstParameterLeftOffset,
					height, opacity, true);

				var okLabel = yesNoButNotOkCancel ? LocalizationKey.Yes.ToLocalizedString() : LocalizationKey.Ok.ToLocalizedString();
				// NeedToExtendButtonRegion only chooses whether the OK button is drawn before or
				// after the Cancel button; its label and arguments are the same in both branches.
				if (AlertHelper.NeedToExtendButtonRegion)
				{
					if (string.IsNullOrEmpty(okButtonName) == false)
					{
						okLabel = okButtonName;
					}
					DrawRightButtonOnAnyWindow(onOkClick, parametersOk, okLabel, 0, 0,
						left, top, width + Consts.ProfileItemRightButtonLeftOffset, height + 105, TextAnchor.UpperCenter, true,
						isFontOrange, attachAudioToClickEvent: needToHighlightButton && isOkButtonSelected);
				}

				if (drawCancelButton)
				{
					var cancelLabel = yesNoButNotOkCancel ? LocalizationKey.No.ToLocalizedString() : LocalizationKey.Cancel.ToLocalizedString();
					if (string.IsNullOrEmpty(cancelButtonName) == false)
					{
						cancelLabel = cancelButtonName;
					}
					DrawRightLeftButtonOnAnyWindow(onCancelClick, parametersCancel, cancelLabel, 0, 0,
						left, top, width + Consts.ProfileItemRightLeftButtonLeftOffset, height + 105, TextAnchor.UpperCenter, false, false, true,
						isFontOrange, attachAudioToClickEvent:  needToHighlightButton && isOkButtonSelected == false);
				}

				if (AlertHelper.NeedToExtendButtonRegion == false)
				{
					if (string.IsNullOrEmpty(okButtonName) == false)
					{
						okLabel = okButtonName;
					}
					DrawRightButtonOnAnyWindow(onOkClick, parametersOk, okLabel, 0, 0,
						left, top, width + Consts.ProfileItemRightButtonLeftOffset, height + 105, TextAnchor.UpperCenter, true,
						isFontOrange, attachAudioToClickEvent:  needToHighlightButton && isOkButtonSelected);
				}
			}

			/// <summary>
			/// Draws a stretched back plate and scrollable content inside the shared slider, plus a
			/// vertical scroll bar. CalcHeight returns scaled pixels and is divided by
			/// SizeMultiplier to get layout units: with multiplier 2, a 1200-pixel label is 600
			/// units, so with sliderHeight 445 the plate is 445 + 2 × 5 = 455 high and the 600-unit
			/// content scrolls inside a 445-unit view.
			/// </summary>
			public static void DrawDescription(string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, FontSize fontSize, int sliderHeight, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0)
			{
				const int defaultDescriptionWidth = 690;
				const int descriptionPlateHorizontalOffset = 5;
				const int plateVerticalOffset = 7;
				const int defaultTopOffset = 56;

				FontHelper.SetFontSize(fontSize);

				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.normal.textColor = ColorHelper.LightBlueColor;

				int descriptionWidth = defaultDescriptionWidth;
				int textWidth = descriptionWidth;
				if (label != null)
				{
					textWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
				}
				if (textWidth > descriptionWidth)
				{
					textWidth = descriptionWidth;
				}
				textWidth = defaultDescriptionWidth;

				int descriptionHeight = sliderHeight;
				if (label != null)
				{
					descriptionHeight = (int)labelStyle.CalcHeight(StyleHelper.GuiContent(label), defaultDescriptionWidth * DeviceMultipliers.SizeMultiplier);
				}

				int textPlateHorizontalOffset = descriptionPlateHorizontalOffset;
				// The vertical padding is 0 on the ChooseMission dialog and 5 elsewhere.
				int textPlateVerticalOffset = DialogsHelper.CurrentDialog == GameDialog.ChooseMission ? 0 : descriptionPlateHorizontalOffset;

				int plateLeftOffset = plateVerticalOffset;
				int plateTopOffset = defaultTopOffset;

				if (contentWidth != 0)
				{
					textWidth = contentWidth;
				}
				// contentHeight is given in layout units and is multiplied here so the later
				// divisions by SizeMultiplier return it unchanged.
				if (contentHeight != 0)
				{
					descriptionHeight = (int)(contentHeight * DeviceMultipliers.SizeMultiplier);
				}

				Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuDescriptionBack"];
				Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + plateLeftOffset, windowTop + plateTopOffset,
						textWidth + textPlateHorizontalOffset * 2, Mathf.Min((int) (descriptionHeight/DeviceMultipliers.SizeMultiplier), sliderHeight) + textPlateVerticalOffset * 2,
						containerLeftNotScaleFrom, containerTopNotScaleFrom);
				GUI.DrawTexture(rect, texture, ScaleMode.StretchToFill);
				
				// Everything drawn until EndSlider uses slider-local coordinates, which is why the
				// label rect starts at 0, 0.
				descriptionSlider.BeginSlider(windowLeft + plateLeftOffset + textPlateHorizontalOffset, windowTop + plateTopOffset + textPlateVerticalOffset, textWidth, sliderHeight,
					containerLeftNotScaleFrom, containerTopNotScaleFrom,
					0, 0, textWidth, (int)(descriptionHeight / DeviceMultipliers.SizeMultiplier), GuiMenuSliderType.Vertical);

				rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, textWidth, (int)(descriptionHeight / DeviceMultipliers.SizeMultiplier) + 100, -1, -1);
				
				if (label != null)
				{
					LabelHelper.GuiLabel(rect, label, labelStyle);
				}

				if (drawContent != null)
				{
					drawContent();
				}

				descriptionSlider.EndSlider();

				// The scroll bar sits 5 units inside the plate's right edge and spans the slider
				// height plus its padding.
				descriptionSlider.DrawVerticalScrollBar(windowLeft + plateLeftOffset + textWidth + textPlateHorizontalOffset * 2 - 5, windowTop + plateTopOffset,
					sliderHeight + textPlateVerticalOffset * 2, containerLeftNotScaleFrom, containerTopNotScaleFrom);
			}

			public static void DrawDescriptionAtSpecifiedPosition(string label, int left, int top, bool isOnSmallWindow, bool isInGame, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0, int sliderHeight = 445, bool isBigFont = false)
			{
				DrawDescription(label, left, top,
					isOnSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom,
					isOnSmallWindow ? isInGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom,
					isBigFont ? FontSize.Pt30 : FontSize.Pt25, sliderHeight, drawContent, contentHeight, contentWidth);
			}

			/// <summary>
			/// Fixed position in the big main window at 120, 63.
			/// </summary>
			public static void DrawDescriptionAtWindowBig(string label, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0, int sliderHeight = 445, bool isBigFont = false)
			{
				DrawDescription(label, 120, 63,
					Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom,
					isBigFont ? FontSize.Pt30 : FontSize.Pt25, sliderHeight, drawContent, contentHeight, contentWidth);
			}

			/// <summary>
			/// Small-window variant with a 360-unit view, using the 20 pt font when isVerySmallFont
			/// is set and 25 pt otherwise.
			/// </summary>
			public static void DrawDescriptionAtWindowSmall(string label, bool isVerySmallFont = false)
			{
				DrawDescription(label, Consts.MainWindowSmallLeft, 59,
					Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom,
					isVerySmallFont ? FontSize.Pt20 : FontSize.Pt25,
					360,
					null, 0, 0);
			}

			/// <summary>
			/// Positions the drop-up from the icon slot's left minus 53, moved 150 to the right for
			/// the right-hand variant. leftStrong overrides only the drawn left, not the unscaled
			/// anchor. The icon is centred in the texture above a 50-unit label strip, and the
			/// label rect is 50 wider on each side. Opacity is reset before returning.
			/// </summary>
			public static void DrawDropUp(Delegates.DelegateWithoutParameters onClick, Texture textureDropUp, Texture textureIcon, string label, bool isRightNotLeft, int iconIndex, int iconsCount, bool enabled = true, float opacity = 1, int leftStrong = -1)
			{
				ColorHelper.SetOpacity(opacity);
				int containerTopNotScaleFrom = 514;

				int containerTop = 417;
				int containerLeft = GetLeftForIcon(iconIndex, iconsCount, 0, false) - 53 + (isRightNotLeft ? 1 : 0) * 150;
				if (leftStrong != -1)
				{
					containerLeft = leftStrong;
				}
				int containerLeftNotScaleFrom = GetLeftForIcon(iconIndex, iconsCount, 0, false) - 53;

				Rect textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, containerTop, textureDropUp.width, textureDropUp.height, containerLeftNotScaleFrom, containerTopNotScaleFrom);

				GUI.DrawTexture(textureRect, textureDropUp);
				if (enabled)
				{
					ButtonHelper.Button(textureRect, onClick);
				}

				textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + (textureDropUp.width - textureIcon.width) / 2, containerTop + (textureDropUp.height - 50 - textureIcon.height) / 2, textureIcon.width, textureIcon.height, containerLeftNotScaleFrom, containerTopNotScaleFrom);
				GUI.DrawTexture(textureRect, textureIcon);

				FontHelper.SetFontSize(FontSize.Pt30);
				textureRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft - 50, containerTop + 45, textureDropUp.width + 100, 100, containerLeftNotScaleFrom, containerTopNotScaleFrom);
				GUIStyle labelStyle = StyleHelper.LabelStyle;
				labelStyle.alignment = TextAnchor.UpperCenter;
				labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
				LabelHelper.GuiLabel(textureRect, label, labelStyle);
				ColorHelper.ResetOpacity();
			}

			#endregion

			#endregion
		}
		#endregion
	}
}
