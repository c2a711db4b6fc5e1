/*
 * Draws and drives the in-game multiplayer pause menu as a row of icons: resume, chat, options,
 * statistics and main menu. Chat is dropped when the mission is a training free-fly one or chat is
 * hidden, which gives four icons instead of five. OnGui draws the options box and the icons.
 * Update advances the slider and, when a known pad is connected and no loading screen is showing,
 * lets the joystick move the shared selectedIndex and trigger PressedButtonByIndex. DrawIcons and
 * PressedButtonByIndex must test the same condition, because an index names a different icon in
 * each layout.
 */
using Assets.Scripts.Localization;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Prime31;
using UnityEngine;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

public static class GuiMenuInGameMultiplayerOptions
{
	private static readonly GuiMenuSlider slider = new GuiMenuSlider();
	/// <summary>
	/// Both defaults point at Options: index 2 in the five-icon layout and index 1 in the four-icon
	/// layout.
	/// </summary>
	private static int selectedIndex = !PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat ? 2 : 1;

	public static void OnGui()
	{
		DrawBox();
		DrawIcons();
	}

	public static void Update()
	{
        slider.Update();
        
		if (!GuiMenuLoadingLevel.IsShowing)
		{
			if (JoystickGameController.IsHasKnowPads)
			{
				GuiMenuJoystick.Update();
				// Passed by ref so the joystick helper can move the highlight; the callback fires
				// the highlighted icon's action.
				GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
			}
		}
        JoystickAxis.Update();
	}

	static void PressedButtonByIndex()
	{
		// True also when chat is merely hidden. In that case the indices shift down by one, so
		// index 2 means Statistics here but Options in the five-icon layout.
		var isTrainingMission = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat;
		switch (selectedIndex){
		case 0:
			GuiMenuInGamePause.OnMultiplayerResumeClick();
			break;
		case 1:
			if (isTrainingMission)
			{
				GuiMenuInGamePause.OnMultiplayerOptionsClick();
			}
			else
			{
				GuiMenuInGamePause.OnMultiplayerChatClick();
			}
			break;
		case 2:
			if (isTrainingMission)
			{
				GuiMenuInGamePause.OnMultiplayerStatisticsClick();
			}
			else
			{
				GuiMenuInGamePause.OnMultiplayerOptionsClick();
			}
			break;
		case 3:
			if (isTrainingMission)
			{
				GuiMenuInGamePause.OnMultiplayerMainMenuClick();
			}
			else
			{
				GuiMenuInGamePause.OnMultiplayerStatisticsClick();
			}
			break;
		case 4:
			// Index 4 exists only in the five-icon layout; with four icons it does nothing.
			if (!isTrainingMission)
			{
				GuiMenuInGamePause.OnMultiplayerMainMenuClick();
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Mirrors the field initializer, so that reopening the menu highlights Options again.
	/// </summary>
	public static void SetSelectedIndexToDefault()
	{
		if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
		{
			selectedIndex = 2;
		}
		else
		{
			selectedIndex = 1;
		}
		
	}

	#region private methods

	static void DrawBox()
	{
        OptionsBoxHelper.DrawOptionsBoxInGame(slider);
	}

	static void DrawIcons()
	{
		var iconsCount = PlayerFactory.IsTrainingFreeFlyMission || Profile.ProfileData.HideChat ? 4 : 5;
		// Clamps a selection left over from the larger layout, for example index 4 becomes 3 when
		// only four icons are shown. This runs only when a pad is known.
		if (selectedIndex > iconsCount - 1 && JoystickGameController.IsHasKnowPads)
		{
			selectedIndex = iconsCount - 1;
		}

		// Resume always sits at index 0 and takes the computed count. The branches below pass 5 or
		// 4 literally, matching iconsCount.
		GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), GuiMenuInGamePause.OnMultiplayerResumeClick, 0, iconsCount, 0 == selectedIndex);

		if (!PlayerFactory.IsTrainingFreeFlyMission && !Profile.ProfileData.HideChat)
		{
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"], LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(), GuiMenuInGamePause.OnMultiplayerChatClick, 1, 5, 1 == selectedIndex);
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"], LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), GuiMenuInGamePause.OnMultiplayerOptionsClick, 2, 5, 2 == selectedIndex);
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconStatistics"], LocalizationManager.ToLocalizedString(LocalizationKey.Statistics).ToUpper(), GuiMenuInGamePause.OnMultiplayerStatisticsClick, 3, 5, 3 == selectedIndex);
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), GuiMenuInGamePause.OnMultiplayerMainMenuClick, 4, 5, 4 == selectedIndex);
		}
		else
		{
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"], LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), GuiMenuInGamePause.OnMultiplayerOptionsClick, 1, 4, 1 == selectedIndex);
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconStatistics"], LocalizationManager.ToLocalizedString(LocalizationKey.Statistics).ToUpper(), GuiMenuInGamePause.OnMultiplayerStatisticsClick, 2, 4, 2 == selectedIndex);
			GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), GuiMenuInGamePause.OnMultiplayerMainMenuClick, 3, 4, 3 == selectedIndex);
		}
	}

	#endregion
}
