/*
 * Draws the multiplayer pause screen: a chat window with a scrolling message list, an input box
 * with a send cooldown, and a row of menu icons that a joystick can step through. OnGui runs each
 * GUI pass to draw the chat box and icons and read PC keys, while Update ticks the cooldown and
 * the description slider. The static fields are shared state. DrawMessages measures chatHeight,
 * and DrawChatBox compares it with lastChatHeight so the list scrolls to the bottom once each time
 * it grows. SendMessage starts a 3-second cooldown, and Awake clears that cooldown and scrolls
 * down when the screen opens.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.GUI;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;
using Consts = Irrelevant.Assets.Scripts.GuiMenu.Consts;
using Texture = UnityEngine.Texture;

public static class GuiMenuInGameMultiplayerChat
{
	#region Private Constant Variables

	/// <summary>
	/// The same cap is passed to the input box, to StringHelper.ProcessString and to the on-screen
	/// iPhone keyboard.
	/// </summary>
	private const int MessageMaxLength = 50;

	#endregion Private Constant Variables

	/// <summary>
	/// Total height of the drawn message list in unscaled layout units, recomputed by DrawMessages
	/// on each draw.
	/// </summary>
	private static int chatHeight;
	/// <summary>
	/// Height the list had when it was last scrolled to the bottom; a difference from chatHeight
	/// triggers one more scroll.
	/// </summary>
	private static int lastChatHeight;
	/// <summary>
	/// Seconds until another message may be sent. It counts down with unscaled time, so it still
	/// runs while the game's timeScale is changed.
	/// </summary>
	private static float timeLeftToSendMessage;
	private static string userMessage = string.Empty;
	/// <summary>
	/// Joystick highlight: 1 (the chat icon) when chat is shown, otherwise 0 (resume). As a static
	/// initializer, this is evaluated only once, not each time the screen opens.
	/// </summary>
	private static int selectedIndex = !PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat ? 1 : 0;

	#region Public Static Methods

	public static void Awake()
	{
		NetworkManager.DoCheckBanned();
		timeLeftToSendMessage = 0;
		SlideToTheBottom();
	}


	public static void HideKeyboard()
	{
		IphoneKeyboardHelper.HideKeyboard();
	}


	public static void OnGui()
	{
		// Joystick navigation may change selectedIndex and fire PressedButtonByIndex before the
		// icons are drawn with the new highlight.
		if (JoystickGameController.IsHasKnowPads)
		{
			GuiMenuJoystick.Update();
			GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
		}

		DrawBox();
		DrawIcons();
		HandlePcKeyboardEvents();
	}


	public static void Update()
	{
		// The send cooldown runs while the chat is open; opening it again clears it anyway.
		UpdateChatSendMessageTimer();
		Draw.UpdateDescriptionSlider();
	}

	#endregion

	#region Private Static Methods

	private static void PressedButtonByIndex()
	{
		// Hiding chat removes the chat icon, so every later icon moves down one index; this
		// mapping must follow the icon order in DrawIcons.
		bool isChatHidden = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat;

		switch (selectedIndex)
		{
			case 0:
				GuiMenuInGamePause.OnMultiplayerResumeClick();
				break;

			case 1:
				if (isChatHidden)
				{
					GuiMenuInGamePause.OnMultiplayerOptionsClick();
				}
				else
				{
					GuiMenuInGamePause.OnMultiplayerChatClick();
				}

				break;

			case 2:
				if (isChatHidden)
				{
					GuiMenuInGamePause.OnMultiplayerStatisticsClick();
				}
				else
				{
					GuiMenuInGamePause.OnMultiplayerOptionsClick();
				}

				break;

			case 3:
				if (isChatHidden)
				{
					GuiMenuInGamePause.OnMultiplayerMainMenuClick();
				}
				else
				{
					GuiMenuInGamePause.OnMultiplayerStatisticsClick();
				}

				break;

			case 4:
				// Index 4 exists only when the chat icon is shown (five icons); with chat hidden
				// there are only indices 0 to 3.
				if (!isChatHidden)
				{
					GuiMenuInGamePause.OnMultiplayerMainMenuClick();
				}

				break;
		}
	}


	public static void UpdateChatSendMessageTimer()
	{
		// The timer can end slightly below zero; every check uses <= 0, so that still counts as
		// ready.
		if (timeLeftToSendMessage > 0)
		{
			timeLeftToSendMessage -= Time.unscaledDeltaTime;
		}
	}


	public static void SetSelectedIndexToDefault()
	{
		// With chat hidden, selectedIndex is left as it is rather than reset.
		if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
		{
			selectedIndex = 1;
		}
	}


	private static void CheckIphoneKeyboard()
	{
		string emptyText = LocalizationManager.ToLocalizedString(LocalizationKey.KeyboardHintMessage);
		// DrawIphoneKeyboard returning true is treated as the user submitting the text.
		if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref userMessage, emptyText, MessageMaxLength))
			SendMessage();
	}


	private static void DrawBox()
	{
		DrawChatBox();
	}


	private static void DrawChatBox()
	{
		// Taken before the list is drawn, so it compares the height that the previous DrawMessages
		// pass measured.
		bool isNeedToScroll = lastChatHeight != chatHeight;

		string title = LocalizationManager.ToLocalizedString(LocalizationKey.Chat);
		Draw.DrawMainWindowSmall(title);

		int defaultX = Consts.MainWindowSmallLeft;
		int defaultY = 89;

		// With no messages the list is not drawn, and chatHeight keeps its previous value.
		if (GameContent.Instance.ChatMessages.Count > 0)
		{
			Draw.DrawDescriptionAtSpecifiedPosition(null,
												 defaultX,
												 defaultY,
												 true,
												 true,
												 DrawMessages,
												 chatHeight,
												 0,
												 235);
		}

		if (isNeedToScroll)
			ScrollChat();

		DrawInput();
	}


	private static void DrawIcons()
	{
		int defaultI = 0;

		bool isChatHidden = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat;
		// Five icons are shown with chat and four without; Draw.DrawIcon gets this count as the
		// total.
		int maxIndex = isChatHidden ? 4 : 5;

		// Clamps a selection left over from a longer icon row, for example index 4 after chat
		// becomes hidden.
		if (selectedIndex > maxIndex - 1 && JoystickGameController.IsHasKnowPads)
			selectedIndex = maxIndex - 1;

		Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"],
					  LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(),
					  GuiMenuInGamePause.OnMultiplayerResumeClick,
					  defaultI,
					  maxIndex,
					  defaultI == selectedIndex);
		// Increments only after an icon is actually drawn, so the indices stay contiguous whether
		// or not the chat icon appears.
		defaultI++;

		// only if it is not a training free flight and the user wants to see chat
		if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
		{
			Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"],
			              LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(),
			              GuiMenuInGamePause.OnMultiplayerChatClick,
			              defaultI,
			              maxIndex,
			              defaultI == selectedIndex);
			defaultI++;
		}

		Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"],
					  LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(),
					  GuiMenuInGamePause.OnMultiplayerOptionsClick,
					  defaultI,
					  maxIndex,
					  defaultI == selectedIndex);
		defaultI++;

		Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconStatistics"],
		              LocalizationManager.ToLocalizedString(LocalizationKey.Statistics).ToUpper(),
		              GuiMenuInGamePause.OnMultiplayerStatisticsClick,
		              defaultI,
		              maxIndex,
		              defaultI == selectedIndex);
		defaultI++;

		Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"],
					  LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(),
					  GuiMenuInGamePause.OnMultiplayerMainMenuClick,
					  defaultI,
					  maxIndex,
					  defaultI == selectedIndex);
	}


	private static void DrawInput()
	{
		userMessage = Draw.DrawMessageInputBox(ShowChatKeyBoard,
											   SendMessage,
											   null,
											   userMessage,
											   0,
											   0,
											   Consts.ProfileScrollLeft + 15,
											   400,
											   1f,
											   timeLeftToSendMessage,
											   MessageMaxLength);
		// Cleaned with false while typing; SendMessage cleans it again with true before sending.
		userMessage = StringHelper.ProcessString(userMessage, false, MessageMaxLength);


		if (!Version.IsMobileOs)
		{
			// Example: with 2.3 seconds left, the button shows the localized send text followed by
			// " 3", and it stays disabled until the timer reaches zero.
			string buttonText = LocalizationManager.ToLocalizedString(LocalizationKey.Send) +
								(timeLeftToSendMessage <= 0 ? string.Empty : " " + Mathf.CeilToInt(timeLeftToSendMessage));
			Draw.DrawRightButtonOnAnyWindow(SendMessage,
											null,
											buttonText,
											Consts.MainWindowSmallLeft,
											59,
											Consts.MainWindowSmallLeftNotScaleFrom,
											Consts.MainWindowSmallTopNotScaleFrom,
											Consts.MainWindowSmallRightButtonLeftOffset,
											Consts.MainWindowSmallRightButtonTopOffset,
											TextAnchor.UpperCenter,
											timeLeftToSendMessage <= 0);
		}

		CheckIphoneKeyboard();
	}


	private static void DrawMessages()
	{
		int currentY = 10;
		// The left offset of the complaint button grows from 5 to 10 while the local chat is
		// blocked, and message labels shift with it.
		int complaintButtonOffsetX = NetworkManager.IsChatBlocked ? 10 : 5;

		GUIStyle style = StyleHelper.LabelStyle;

		for (int i = 0; i < GameContent.Instance.ChatMessages.Count; i++)
		{
			string message = GameContent.Instance.ChatMessages[i].Message;

			// color chat message by user id
			int userId = GameContent.Instance.ChatMessages[i].UserId;
			// User ids -1 and 0 are drawn almost white; every other id gets the colour
			// GuiColorManager assigns to that id.
			style.normal.textColor = userId == -1 || userId == 0 ? ColorHelper.AlmostWhiteColor : GuiColorManager.GetColorById(userId);

			int maxWidth = 690 - complaintButtonOffsetX;
			// Height is measured at scaled width, then divided back to layout units. Example:
			// multiplier 2 and maxWidth 685 measure at 1370, and a 40 px result becomes 20.
			int labelHeight =
				(int)(style.CalcHeight(StyleHelper.GuiContent(message), maxWidth * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);

			Texture complaintBtnTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuChatComplaintIcon"];
			int buttonWidth = complaintBtnTexture.width;

			// Own messages get no complaint button, but the label still starts after buttonWidth,
			// so every message stays aligned.
			if (userId != PlayerFactory.GetMineHelicopter().UserId)
			{
				Rect complaintBtnPos = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
					complaintButtonOffsetX,
					currentY,
					complaintBtnTexture.width,
					labelHeight - 4,
					0,
					0);

				Dictionary<int, Helicopter> allHelicopters = PlayerFactory.GetHelicoptersDictionary();
				Helicopter helicopter;
				// Stays 0 when the sender's helicopter is not in the dictionary; the complaint is
				// then sent with id 0.
				int userProfileId = 0;
				if (allHelicopters.TryGetValue(userId, out helicopter))
				{
					userProfileId = helicopter.ProfileUserId;
				}
				ButtonHelper.Button(complaintBtnPos, OnComplaintClick, new object[] { userProfileId, message });
				GUI.DrawTexture(complaintBtnPos, complaintBtnTexture);
			}

			Rect messagePos = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
														  complaintButtonOffsetX + buttonWidth + 10,
														  currentY,
														  maxWidth - buttonWidth,
														  1000,
														  0,
														  0);

			LabelHelper.GuiLabel(messagePos, message, style);
			// Rows stack by their measured height; the label rectangle's 1000 height does not
			// affect the spacing.
			currentY += labelHeight;
		}

		// Includes the 10-unit top margin; a change in this value drives the auto-scroll in
		// DrawChatBox.
		chatHeight = currentY;
	}

	private static void OnComplaintClick(params object[] parameters)
	{
		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
		                     LocalizationManager.ToLocalizedString(LocalizationKey.ChatComplaintConfirmation),
		                     true,
		                     OnComplaintOkClick,
		                     parameters,
		                     null,
		                     null,
		                     false,
		                     0f,
		                     true,
		                     false,
		                     false,
		                     false,
		                     true,
		                     false,
		                     string.Empty);
	}

	private static void OnComplaintOkClick(params object[] parameters)
	{
		// The complaint payload is [profile id, message text], as built in DrawMessages.
		if (parameters.Length >= 2)
			NetworkManager.SendChatComplaint(parameters[0].ToString(), parameters[1].ToString());
	}

	private static void HandlePcKeyboardEvents()
	{
		if (!Version.IsMobileOs)
		{
			// On PC, Enter sends through the same path as the send button, and Escape clears the
			// unsent text.
			if (Event.current.keyCode == KeyCode.KeypadEnter || Event.current.keyCode == KeyCode.Return)
			{
				SendMessage();
			}

			if (Event.current.keyCode == KeyCode.Escape)
			{
				userMessage = string.Empty;
			}
		}
	}


	private static void ScrollChat()
	{
		SlideToTheBottom();
		// Recording the height means the scroll happens once per growth, not on every frame.
		lastChatHeight = chatHeight;
	}


	private static void SendMessage(params object[] objects)
	{
		// A blocked user gets a notification, and the typed text is kept.
		if (NetworkManager.IsChatBlocked)
		{
			string message = LocalizationManager.ToLocalizedString(LocalizationKey.ChatBannedMessage);
			AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification),
			                           message,
			                           null,
			                           null);
		}
		else
		{
			userMessage = StringHelper.ProcessString(userMessage, true, MessageMaxLength);

			// Empty input, or input that cleaning leaves empty, is not sent, and the text is not
			// cleared while the cooldown runs.
			if (!string.IsNullOrEmpty(userMessage) && timeLeftToSendMessage <= 0)
			{
				// The pilot's name is prefixed and dirty words are replaced before the message
				// goes to PlayerFactory.
				PlayerFactory.SendChatMessage(Profile.Pilot.Name + ": " + DirtyWordService.ReplaceDirtyWords(userMessage));
				// Three-second cooldown before the next message, counted down by
				// UpdateChatSendMessageTimer.
				timeLeftToSendMessage = 3;
				userMessage = string.Empty;
			}
		}
	}


	private static void ShowChatKeyBoard(params object[] objects)
	{
		IphoneKeyboardHelper.ShowKeyboard(null);
	}


	private static void SlideToTheBottom()
	{
		Draw.SlideDescriptionSliderToTheBottom();
	}

	#endregion Private Static Methods
}
