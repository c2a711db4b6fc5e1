/*
 * Describes the free-flight mission, which has no goals, earnings or experience. The level is held
 * in a static field shared by every instance. Each new instance, or any direct call to ChangeMap,
 * replaces it with a map from LevelHelper.GetNewMap, and Level reports that stored value.
 * GetMissionStates creates one free-flight state with no event subscriptions, and OnUpdate
 * forwards to it once it exists.
 */
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionTrainingFreeFly : MissionDescriptionBase
{
    private MissionTrainingFreeFly mainState;

    /// <summary>
    /// Static, so all instances read the same map. It starts as Tutorial and is overwritten as soon
    /// as the first instance is constructed.
    /// </summary>
    private static Level lastLevel = Level.Tutorial;

    public MissionDescriptionTrainingFreeFly()
    {
        // Every construction picks a new map, so two descriptions created in a row may report
        // different levels, and the earlier one follows the change.
        ChangeMap();
    }

    public override string Description
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionFreeFly);
        }
    }

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionFreeFlyIcon"];
        }
    }

    public override Level Level
    {
        get
        {
            return lastLevel;
        }
    }

    public override string Key
    {
        get
        {
            return "Testing";
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionFreeFlyPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionFreeFlyShortName);
        }
    }

    public static void ChangeMap()
    {
        lastLevel = LevelHelper.GetNewMap();
    }

    public override float GetMissionEarning()
    {
        // Free flight always pays 0 and does not touch Bonus1Value.
        return 0f;
    }

    public override float GetMissionExperience()
    {
        return 0f;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // No end or failure handler is attached, so this class never raises a win or a loss
        // itself.
        this.mainState = new MissionTrainingFreeFly();
        return new MissionStateBase[]
        {
            this.mainState
        };
    }

    public override void OnUpdate()
    {
        if (this.mainState != null)
        {
            this.mainState.OnUpdate();
        }
    }


}
