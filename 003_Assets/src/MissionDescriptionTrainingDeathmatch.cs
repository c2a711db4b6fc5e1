/*
 * Describes the combat training mission for the menu and runs it through a single
 * MissionTrainingDeathmatch state. GetMissionStates creates that state, subscribes to its end and
 * failure events, and returns it as the only state. OnUpdate forwards each call to it. When the
 * state ends or fails, the deathmatch ratings are hidden and a win or loss is reported. The first
 * bonus is labelled as lives, and the experience reward is the same at every difficulty.
 */
using System;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionTrainingDeathmatch : MissionDescriptionBase
{
    /// <summary>
    /// Assigned only by GetMissionStates, so GetMissionEarning depends on that call having run
    /// first.
    /// </summary>
    private MissionTrainingDeathmatch mainState;

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDeathmatchFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDeathMatchIcon"];
        }
    }

    public override string Key
    {
        get
        {
            return "Combat";
        }
    }

    public override Level Level
    {
        get
        {
            return Level.MexicanGulf;
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDeathMatchPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDeathmatchShortName);
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusLives);
        }
    }

    public override string Description
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionDeathmatch);
        }
    }

    public override float GetMissionEarning()
    {
        // Copies the state's first bonus into Bonus1Value, truncated to an int, so 3.7 becomes 3.
        // It then returns the state's earnings.
        this.Bonus1Value = (int)this.mainState.GetMissionBonus1();
        return this.mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float result = 0f;
        // All three difficulties give 15000. Any other degree returns 0.
        switch (this.ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 15000f;
                break;
            case ComplexityDegree.Normal:
                result = 15000f;
                break;
            case ComplexityDegree.Hard:
                result = 15000f;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Unlike survival, no Init call and no lives or timer display is set up here. The state is
        // created and returned as it is.
        this.mainState = new MissionTrainingDeathmatch();
        this.mainState.MissionStateEnded += MainMissionEnded;
        this.mainState.MissionStateFailed += MainMissionFailed;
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


    private void MainMissionEnded(object sender, EventArgs e)
    {
        // Hiding the ratings is the only display cleanup, and it runs before the result event.
        GuiManager.Instance.HideDeathmatchRatings();
        OnMissionWin(new EventArgs());
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        GuiManager.Instance.HideDeathmatchRatings();
        OnMissionLose(new EventArgs());
    }
}
