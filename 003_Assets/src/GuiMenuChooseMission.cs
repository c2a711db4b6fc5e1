/*
 * Mission-selection screen kept as static state: AllMissions lists every mission in display order,
 * selectedMissionIndex is the current choice, and each description object keeps its own chosen
 * difficulty between visits. Awake picks a start mission, positions the icon slider and then calls
 * MenuKeyboard.Awake, which needs the final index. OnGui redraws the whole screen each GUI pass,
 * wiring icons, difficulty badges and arrows to handlers that change the selection. Update and
 * OnGui forward to MenuKeyboard only off mobile or with a controller attached. OnPlayClick loads
 * the selection, choosing the mission or training loader by index.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Assets.Scripts.Utils;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Irrelevant.Assets.Scripts.Menu;

public static partial class GuiMenuChooseMission
{

    #region Variables

    /// <summary>
    /// Selection used before SelectLastAvailableMission replaces it in Awake.
    /// </summary>
    private const int DefaultMissionIndex = 1;

    /// <summary>
    /// When true, SelectLastAvailableMission does not return to the mission PlayerFactory last
    /// loaded; OnPlayClick clears it.
    /// </summary>
    public static bool PilotChanged;

	/// <summary>
	/// Order is significant: index 0 is the tutorial, which gets no difficulty badges, and
	/// OnPlayClick loads indices above 8 as missions and the rest as training.
	/// </summary>
	public static List<MissionDescriptionBase> AllMissions = new List<MissionDescriptionBase>
    {
        new MissionDescriptionTutorial(),
        new MissionDescriptionTrainingRings(),
        new MissionDescriptionTrainingTargets(),
        new MissionDescriptionTrainingDeathmatch(),
        new MissionDescriptionDefence(),
        new MissionDescriptionAttack(),
		new MissionDescriptionShip(),
		new MissionDescriptionSurvival(),
		new MissionDescriptionSave(),
		new MissionDescriptionAttackHongKongParachutes(),
		new MissionDescriptionDefendHongKongBase(),
		new MissionDescriptionCaptureIndustrySubmarine(),
		new MissionDescriptionhoover(),
		new MissionDescriptiongreatIndustry_mission4(),
		new MissionDescriptionHongKong()
    };

    /// <summary>
    /// Makes DrawIcons re-run InitializeSlider once, after the first icon pass following Awake.
    /// </summary>
    private static bool justAwaked = true;

    /// <summary>
    /// Shared with MenuKeyboard and the click handlers as an index into AllMissions.
    /// </summary>
    public static int selectedMissionIndex = DefaultMissionIndex;

    #endregion

    #region Properties

    /// <summary>
    /// Named like the enum; member access such as ComplexityDegree.Easy in this class still binds
    /// to the enum.
    /// </summary>
    private static ComplexityDegree ComplexityDegree
    {
        get { return AllMissions[selectedMissionIndex].ComplexityDegree; }
    }

    #endregion

    #region Methods

    #region Public

    /// <summary>
    /// The selection and its difficulty are set before the slider is positioned from them, and
    /// MenuKeyboard.Awake sizes its visible window from the final index.
    /// </summary>
    public static void Awake()
    {
        justAwaked = true;
        selectedMissionIndex = DefaultMissionIndex;
        GuiMenuCameraHelper.StartRotation(GameDialog.ChooseMission);
        GuiMenuCommon.SliderForIcons.IsNeedingToCheckTouch = true;
        GuiMenuCommon.Draw.ResetDescriptionScroll();
        SelectLastAvailableMission();
        InitializeSlider();

        MenuKeyboard.Awake();
    }

    /// <summary>
    /// Runs the same action as the on-screen back button.
    /// </summary>
    public static void Back()
	{
		OnBackClick(null);
	}

	public static void OnGui()
    {
        string backButtonText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);

        GuiMenuCommon.Draw.DrawMainTopButton(backButtonText, OnBackClick, null, true);

        string textTitle = LocalizationManager.ToLocalizedString(LocalizationKey.Missions);
        string textSubtitle = "<" + LocalizationManager.ToLocalizedString(LocalizationKey.SelectMission).ToLower() + ">";

        GuiMenuCommon.Draw.DrawTitle(textTitle, textSubtitle);
        
        string headerText = AllMissions[selectedMissionIndex].FullName;

        GuiMenuCommon.Draw.DrawMainWindowSmall(headerText, false);

        GuiMenuCommon.Draw.DrawMissionImageAtWindowSmall(AllMissions[selectedMissionIndex].Picture);

        // A mission whose key matches the free-fly training's key shows no difficulty badges.
        if (AllMissions[selectedMissionIndex].Key != new MissionDescriptionTrainingFreeFly().Key)
        {
            DrawComplexities();
        }

        string descriptionText = GetDescription();
        
        GuiMenuCommon.Draw.DrawDescriptionAtWindowSmall(descriptionText, false);
        
        DrawIcons();
        DrawCentralButton();

        if(!Version.IsMobileOs || GameControllerApple.IsConnected || JoystickGameController.IsHasKnowPads)
            MenuKeyboard.OnGui();
    }

    private static void DrawCentralButton()
    {
        string buttonLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Play).ToUpper();

        // The last argument enables the button only when the selected mission is playable at its
        // current difficulty.
        GuiMenuCommon.Draw.DrawBottomCentralButton(buttonLabel,
                                                   OnPlayClick ,
                                                   Consts.MainWindowSmallLeft + 426,
                                                   414,
                                                   Consts.MainWindowSmallLeftNotScaleFrom,
                                                   Consts.MainWindowSmallTopNotScaleFrom,
                                                   MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key,
                                                                                AllMissions[selectedMissionIndex].ComplexityDegree));
    }
    public static void Update()
    {
        if (!Version.IsMobileOs || GameControllerApple.IsConnected || JoystickGameController.IsHasKnowPads)
            MenuKeyboard.Update();
    }
    #endregion

    #region Private

    /// <summary>
    /// Draws one badge per ComplexityDegree value; the index, label and texture switches throw for
    /// anything but Easy, Normal and Hard, so the enum must hold only those. Each badge passes its
    /// degree, boxed in an array, to OnComplexityClick.
    /// </summary>
    private static void DrawComplexities()
    {
        if (AllMissions[selectedMissionIndex] is MissionDescriptionTutorial)
        {
            return;
        }

        var complexityDegrees = Enum.GetValues(typeof (ComplexityDegree));
        foreach (ComplexityDegree complexityDegree in complexityDegrees)
        {
            int index = GetIndexForComplexityDegree(complexityDegree);
            string label = GetLabelForComplexityDegree(complexityDegree);
            Texture texture = GetTextureForComplexityDegree(complexityDegree);
            bool isSelected = complexityDegree == AllMissions[selectedMissionIndex].ComplexityDegree;
            float opasity = GetOpacityForComplexityDegree(complexityDegree);
            bool isCanPlayMission = MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key, complexityDegree);
            bool isMissionCompleted = MissionHelper.IsMissionCompleted(AllMissions[selectedMissionIndex].Key, complexityDegree);

            GuiMenuCommon.Draw.DrawComplexityIconAtWindowSmall(texture,
                                                               label,
                                                               OnComplexityClick,
                                                               new object[] { complexityDegree },
                                                               index,
                                                               isSelected,
                                                               isCanPlayMission,
                                                               opasity,
                                                               isMissionCompleted);
        }
    }
    private static void DrawIcons()
    {
        GuiMenuCommon.SliderForIcons.BeginHorizontalSliderForIcons(AllMissions.Count);
        int index = 0;
        foreach (MissionDescriptionBase m in AllMissions)
        {
            bool select = index == selectedMissionIndex;
            float opacity = 1f;
            
            // typeName is the last dot-separated part of the description's ToString text and
            // serves as the new-feature key.
            string[] typeParts = m.ToString().Split(new char[] { '.' });
            string typeName = typeParts[typeParts.Length - 1];
            // Reset to 15 for every icon, so after the loop the value reflects only the last
            // mission: 30 if that mission's new-feature entry was cleared, otherwise 15.
            Options.MinMemoryToLoadLevel = 15;
            // A mission's new-feature mark is cleared once it is completed on Easy; the tutorial
            // at index 0 is skipped.
            if (index != 0 && !string.IsNullOrEmpty(typeName) &&
                Consts.NewFeaturesInGameDictionary.ContainsKey(typeName) &&
                MissionHelper.IsMissionCompleted(AllMissions[index].Key, ComplexityDegree.Easy))
            {
                Consts.NewFeaturesInGameDictionary[typeName] = 0;
                Options.MinMemoryToLoadLevel = 30;
            }
			string featureKey = typeName;
            // The icon accepts clicks only while the slider is still and the mission is playable
            // on Easy.
            GuiMenuCommon.Draw.DrawIcon(
                m.Icon,
                m.ShortName.ToUpper(),
                OnMissionClick,
                new object[] { index },
                index,
                AllMissions.Count,
                select,
                false,
                !GuiMenuCommon.SliderForIcons.IsMoving && MissionHelper.CanPlayMission(m.Key, ComplexityDegree.Easy),
                opacity,
                true,
                0,
                true,
                false,
                0f,
				!MissionHelper.CanPlayMission(m.Key, ComplexityDegree.Easy),
				0,
				false,
				featureKey);

            // Missions locked on Easy get a second, non-clickable lock icon at half opacity in the
            // same slot.
            if (!MissionHelper.CanPlayMission(m.Key, ComplexityDegree.Easy))
            {
				featureKey = typeName;
                GuiMenuCommon.Draw.DrawIcon(
                    GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLock"],
                    m.ShortName.ToUpper(),
                    OnMissionClick,
                    new object[] { index },
                    index,
                    AllMissions.Count,
                    select,
                    false,
                    false,
                    0.5f,
                    true,
                    0,
                    true,false,0,
                    false, 0,
                    false,featureKey);
            }
            
            index++;
        }

        GuiMenuCommon.SliderForIcons.EndHorizontalSlider();
        bool isOnLeftEdge = GuiMenuCommon.SliderForIcons.IsOnTheLeftEdge;
        bool isOnRightEdge = GuiMenuCommon.SliderForIcons.IsOnTheRightEdge;
        // The arrows call MenuKeyboard's left/right handlers, so they follow the same unlock and
        // window-scrolling rules as the arrow keys.
        GuiMenuCommon.Draw.DrawArrows(MenuKeyboard.LeftKeyPressed, null,
            MenuKeyboard.RightKeyPressed, null,
            true, ref isOnLeftEdge, ref isOnRightEdge, 7, 890, 519, 514);

        // Runs once per Awake, after the icons and slider have been laid out for the first time.
        if (justAwaked)
        {
            InitializeSlider();
            justAwaked = false;
        }
    }

    private static string GetDescription()
    {
        return AllMissions[selectedMissionIndex].Description;
    }

    /// <summary>
    /// Slot position of each difficulty badge, left to right.
    /// </summary>
    private static int GetIndexForComplexityDegree(ComplexityDegree complexityDegree)
    {
        switch (complexityDegree)
        {
            case ComplexityDegree.Easy:   return 0;
            case ComplexityDegree.Normal: return 1;
            case ComplexityDegree.Hard:   return 2;
            default: throw new ArgumentException(string.Format("ComplexityDegree {0} is not supported", complexityDegree.ToString()));
        }
    }

    private static string GetLabelForComplexityDegree(ComplexityDegree complexityDegree)
    {
        switch (complexityDegree)
        {
            case ComplexityDegree.Easy:   return LocalizationManager.ToLocalizedString(LocalizationKey.Easy);
            case ComplexityDegree.Normal: return LocalizationManager.ToLocalizedString(LocalizationKey.Normal);
            case ComplexityDegree.Hard:   return LocalizationManager.ToLocalizedString(LocalizationKey.Hard);
            default: throw new ArgumentException(string.Format("ComplexityDegree {0} is not supported", complexityDegree.ToString()));
        }
    }

    private static float GetOpacityForComplexityDegree(ComplexityDegree complexityDegree)
    {
        // Unplayable difficulties are drawn faded at 0.2.
        float opacity = MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key, complexityDegree)
                            ? 1.0f
                            : 0.2f;
        return opacity;
    }

    private static Texture GetTextureForComplexityDegree(ComplexityDegree complexityDegree)
    {
        switch (complexityDegree)
        {
            case ComplexityDegree.Easy:   return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuEasy"];
            case ComplexityDegree.Normal: return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuNormal"];
            case ComplexityDegree.Hard:   return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHard"];
            default: throw new ArgumentException(string.Format("ComplexityDegree {0} is not supported", complexityDegree.ToString()));
        }
    }

    /// <summary>
    /// Scrolls so the selection sits in the third slot: index 5 moves by (5 - 2) * 162 = 486, while
    /// indices 0 to 2 leave the strip at 0.
    /// </summary>
    private static void InitializeSlider()
    {
        GuiMenuCommon.SliderForIcons.ScrollPositionX = 0;
        if (selectedMissionIndex > 2)
        {
            GuiMenuCommon.SliderForIcons.MoveHorizontal( (selectedMissionIndex - 2) * 162);
        }
    }

    /// <summary>
    /// Inside a game the player returns to the menu first; touch checking on the slider is switched
    /// off as the screen is left.
    /// </summary>
    private static void OnBackClick(object[] parameters)
    {
        if (DialogsHelper.IsInGame)
        {
            PlayerFactory.GoToMenu();
        }

        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu, 0);
        GuiMenuCommon.SliderForIcons.IsNeedingToCheckTouch = false;
    }

    private static void OnComplexityClick(object[] parameters)
    {
        // The degree comes from DrawComplexities and is applied only if the selected mission is
        // playable at it.
        ComplexityDegree complexityDegree = (ComplexityDegree)parameters[0];

        if (MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key, complexityDegree))
        {
            AllMissions[selectedMissionIndex].ComplexityDegree = (ComplexityDegree) parameters[0];
        }
    }

    private static void OnMissionClick(object[] parameters)
    {
        // The index comes boxed from DrawIcons' argument array; the difficulty is then reset
        // below.
        selectedMissionIndex = (int)parameters[0];
        InitializeComplexityDegree();
    }

    /// <summary>
    /// Picks the lowest difficulty not yet completed: nothing completed gives Easy, Easy done gives
    /// Normal, Easy and Normal done give Hard, and Hard is kept once all are completed.
    /// </summary>
    private static void InitializeComplexityDegree()
    {
        AllMissions[selectedMissionIndex].ComplexityDegree = ComplexityDegree.Easy;
        if (MissionHelper.IsMissionCompleted(AllMissions[selectedMissionIndex].Key,
                                             AllMissions[selectedMissionIndex].ComplexityDegree))
        {
            AllMissions[selectedMissionIndex].ComplexityDegree = ComplexityDegree.Normal;
            if (MissionHelper.IsMissionCompleted(AllMissions[selectedMissionIndex].Key,
                                                 AllMissions[selectedMissionIndex].ComplexityDegree))
            {
                AllMissions[selectedMissionIndex].ComplexityDegree = ComplexityDegree.Hard;
            }
        }
    }

    private static void OnPlayClick(object[] parameters)
    {
        PilotChanged = false;
        // Index 9 and above load as GameType.Mission; indices 0 to 8 set the mission game type to
        // DeathMatch and load as training.
        if (selectedMissionIndex > 8)
        {
            PlayerFactory.LoadMission(AllMissions[selectedMissionIndex], GameType.Mission);
        }
        else
        {
            GameContent.GameTypeMission = GameType.DeathMatch;
            PlayerFactory.LoadTraining(AllMissions[selectedMissionIndex]);
        }
    }
    private static void SelectLastAvailableMission()
    {
        // Stops at the first mission not completed on Easy; if all are completed, the last index
        // remains. With missions 0 to 3 completed, index 4 is chosen.
        for (int i = 0; i < AllMissions.Count; i++)
        {
            selectedMissionIndex = i;
            if (!MissionHelper.IsMissionCompleted(AllMissions[i].Key, ComplexityDegree.Easy))
            {
                break;
            }
        }
        InitializeComplexityDegree();
        // When a mission was loaded before and the pilot is unchanged, its entry is selected
        // instead, keeping its stored difficulty; the last matching key wins.
        if (PlayerFactory.MissionDescription != null && !PilotChanged)
        {
            for (int i = 0; i < AllMissions.Count; i++)
            {
                if (AllMissions[i].Key == PlayerFactory.MissionDescription.Key)
                {
                    selectedMissionIndex = i;
                }
            }
        }
    }
    #endregion

    #endregion
}
