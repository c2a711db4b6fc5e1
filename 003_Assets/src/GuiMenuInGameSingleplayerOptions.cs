/*
 * Draws the in-game pause options screen: the shared options box with its slider, plus five icons
 * for resume, options, missions, restart and main menu. A gamepad moves selectedIndex, and
 * PressedButtonByIndex runs the action whose index matches the icon drawn at that position. During
 * video playback only the video pause buttons are drawn. The selection starts on Options (index 1)
 * and SetSelectedIndexToDefault restores it.
 */
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Irrelevant.Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using UnityEngine;

public static class GuiMenuInGameSingleplayerOptions
{
    /// <summary>
    /// A single slider instance is shared by the options box and Update, so its state persists
    /// between frames.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();
    
	private static int selectedIndex = 1;
	
    public static void OnGui()
    {
        if (MissionDescriptionVideo.IsVideoPlay)
        {
            GuiMenuInGamePause.DrawButtonsForVideoPause();
        }
        else
        {
            DrawBox();
            DrawIcons();
        }
    }
	
    public static void Update()
    {
		// The axis is polled every frame, even while the loading screen hides gamepad navigation
		// below.
		JoystickAxis.Update();
        
		if (!GuiMenuLoadingLevel.IsShowing && JoystickGameController.IsHasKnowPads)
        {
            GuiMenuJoystick.Update();
            GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
        } 
        
        // The slider updates even during video playback, when the options box is not drawn.
        slider.Update();
    }
    
    private static void PressedButtonByIndex()
	{
		switch (selectedIndex)
		{
			case 0: { GuiMenuInGamePause.OnSingleplayerResumeClick(); break; }
			case 1: { GuiMenuInGamePause.OnSingleplayerOptionsClick(); break; }
			case 2: { GuiMenuInGamePause.OnSingleplayerMissionsClick(); break; }
			case 3: { GuiMenuInGamePause.OnSingleplayerRestartClick(); break; }
			case 4: { GuiMenuInGamePause.OnSingleplayerMainMenuClick(); break; }
		}
	}

    public static void SetSelectedIndexToDefault()
    {
        selectedIndex = 1;
    }
	
    private static void DrawBox()
    {
        OptionsBoxHelper.DrawOptionsBoxInGame(slider);
    }

    private static void DrawIcons()
    {
        // The clamp applies only when a gamepad is present, keeping selectedIndex within 0–4 so it
        // matches one of the five icons and a case in PressedButtonByIndex.
        const int Count = 5;
        int i = 0;
        if (selectedIndex > (Count - 1) && JoystickGameController.IsHasKnowPads)
        {
            selectedIndex = Count - 1;
        }
		
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), GuiMenuInGamePause.OnSingleplayerResumeClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconOptions"], LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), GuiMenuInGamePause.OnSingleplayerOptionsClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconCompaign"], LocalizationManager.ToLocalizedString(LocalizationKey.Missions).ToUpper(), GuiMenuInGamePause.OnSingleplayerMissionsClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconRestart"], LocalizationManager.ToLocalizedString(LocalizationKey.Restart).ToUpper(), GuiMenuInGamePause.OnSingleplayerRestartClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), GuiMenuInGamePause.OnSingleplayerMainMenuClick, i, Count, i == selectedIndex);
    }
}
