/*
 * Shows the end-of-mission summary for singleplayer and applies its results to the pilot profile.
 * Initialize must run first: it credits money and experience, records completion, snapshots the
 * rank before and after, and copies pending rewards. OnGui then picks one screen per frame in
 * priority order: video-pause buttons, the new-rank notice, the rewards presenter, and finally the
 * money summary box with three action icons. Update advances the shared animationProgress that
 * DrawBox splits into consecutive money, bonus1 and bonus2 count-up phases. It also routes gamepad
 * presses through selectedIndex to the same actions the icons trigger.
 */
using System;
using System.Collections.Generic;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Menu;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;
using Assets.Scripts;

public static class GuiMenuInGameSingleplayerComplete
{
    private static float animationProgress;
    private static string bonus1Label;
    private static int bonus1Value;
    private static string bonus2Label;
    private static int bonus2Value;
    private static int earnedExperience;
    private static int earnedMoney;
    private const int BoxLeft = 170;
    private const int BoxTop = 65;
    private static bool needToShowRewards;
    private static bool needToShowNewRank;
    private static Rank newRank;
    private static Rank oldRank;
    private static List<RewardBase> rewards;
    private static bool succeeded;
    private static int selectedIndex;
    private static int helicopterDiscount;
	
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();
    
    private static string newMission = string.Empty;
    
    /// <summary>
    /// Bonus labels default to null and values to 0, and a zero bonus is drawn as already finished.
    /// UpdateProfileInfo must run before the rank comparison below, because it stores oldRank
    /// before adding experience.
    /// </summary>
    public static void Initialize(int earnedExperienceParam, int earnedMoneyParam, bool succeededParam, string bonus1LabelParam = null, int bonus1ValueParam = 0, string bonus2LabelParam = null, int bonus2ValueParam = 0)
    {
        Profile.SynchronizeWithPlayerPrefsImmediately();
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
		
        earnedExperience = earnedExperienceParam;
        earnedMoney = earnedMoneyParam;
        succeeded = succeededParam;
        bonus1Label = bonus1LabelParam;
        bonus1Value = bonus1ValueParam;
        bonus2Label = bonus2LabelParam;
        bonus2Value = bonus2ValueParam;
        animationProgress = 0;
		UpdateProfileInfo();
        
        GameContent.Instance.ShowMissionCompleteDialog();
		
        // The copy is made before ClearRewardsToShow, so clearing the shared list leaves this
        // screen's rewards intact.
        rewards = new List<RewardBase>(RewardHelper.RewardsToShow);
        needToShowRewards = rewards.Count != 0;
        RewardHelper.ClearRewardsToShow();

        // True only if the experience added in UpdateProfileInfo moved the pilot to a different
        // rank.
        needToShowNewRank = oldRank != Profile.Pilot.Rank;
        
        // Random.Range with int bounds excludes the upper bound, so the discount is 10, 20, 30 or
        // 40.
        helicopterDiscount = UnityEngine.Random.Range(1, 5) * 10;

        FacebookHelper.ClearShareFlags();
    }
	
    public static void OnChooseMissionClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerMissionsClick();
    }
	
    public static void OnGui()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();
		
        // Only the first matching branch is drawn. The rank notice comes before rewards, and the
        // summary appears only after HideNewRank and HideRewards have cleared both flags.
        if (MissionDescriptionVideo.IsVideoPlay)
        {
            // video
            GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentIcon"], LocalizationManager.ToLocalizedString(LocalizationKey.Tournaments).ToUpper(), GuiMenuInGamePause.OnSingleplayerReturnToTournamentsClick, 0, 2);
            GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnMenuClick, 1, 2);
        }
        else if (needToShowNewRank)
        {
            GuiMenuCommon.Draw.DrawGotNewRank(oldRank, Profile.Pilot.Rank, HideNewRank, helicopterDiscount);
        }
        else if (needToShowRewards)
        {
            GuiMenuCommon.Draw.DrawPresentReward(rewards, HideRewards, slider);
        }
        else
        {
            DrawBox();
            DrawDialogIcons();
        }
    }
	
    public static void Update()
    {
        if (!GuiMenuLoadingLevel.IsShowing && JoystickGameController.IsHasKnowPads)
        {
            GuiMenuJoystick.Update();
            GuiMenuJoystick.JoystickGameControllerPressed(ref selectedIndex, PressedButtonByIndex);
        } 
        
        // While rewards are shown, only the slider advances, so the money count-up waits until
        // they are dismissed.
        if (needToShowRewards)
        {
            slider.Update();
            return;
        }
        
        // Progress is exactly 0 only on the first counting frame after Initialize, so the counter
        // sound loop starts once.
        if (animationProgress == 0)
        {
            AudioManager.StartPlayLoop(AudioEvent.MoneyCounter);
        }

        if (animationProgress < 1)
        {
            // The animation lasts total/10000 seconds, so a total of 5000 takes 0.5 s. If every
            // amount is zero, maxE is 0 and a positive delta makes progress infinite, which the
            // clamp below turns into 1 at once.
            float maxE = (Mathf.Abs(earnedMoney) + Mathf.Abs(bonus1Value) + Mathf.Abs(bonus2Value)) / 10000f;
            animationProgress += Time.unscaledDeltaTime / maxE;
        }

        if (animationProgress >= 1)
        {
            animationProgress = 1;
            AudioManager.StopPlayLoop(AudioEvent.MoneyCounter);

        }
    }
	
	/// <summary>
	/// The indices match the icon order in DrawDialogIcons: 0 is main menu, 1 is missions, 2 is
	/// restart.
	/// </summary>
	private static void PressedButtonByIndex()
	{
		switch (selectedIndex)
		{
			case 0: { OnMenuClick(); break; }  // BACK
			case 1: { OnChooseMissionClick(); break; }  // MISSIONS
			case 2: { OnAgainClick(); break; }  // RESTART
		}
	}
	
    private static void CheckReward()
    {
        if (RewardAirMedal.NeedToPresent())
        {
            RewardHelper.PresentReward(Reward.AirMedal);
        }
    }
	
    /// <summary>
    /// Splits the single animationProgress into sequential phases, each sized by its share of the
    /// total. Example: money 600 and bonus1 400 give shares 0.6 and 0.4. At progress 0.3 money is
    /// at 0.5 and bonus1 has not started; at 0.8 money is 1 and bonus1 is (0.8-0.6)/0.4 = 0.5.
    /// </summary>
    private static void DrawBox()
    {
        float totalMoney = Mathf.Abs(earnedMoney) + Mathf.Abs(bonus1Value) + Mathf.Abs(bonus2Value);

        // On failure or a zero total, money shows as finished and each bonus shows as finished
        // only if it is zero.
        float moneyAnimationProgress = 1;
        float bonus1AnimationProgress = bonus1Value == 0 ? 1 : 0;
        float bonus2AnimationProgress = bonus2Value == 0 ? 1 : 0;
        if (succeeded && totalMoney > 0)
        {
            if (earnedMoney != 0)
            {
                moneyAnimationProgress = animationProgress / Mathf.Abs(earnedMoney / totalMoney);
                if (moneyAnimationProgress > 1)
                {
                    moneyAnimationProgress = 1;
                }
            }

            if (bonus1Value != 0 && moneyAnimationProgress == 1)
            {
                bonus1AnimationProgress = (animationProgress - Mathf.Abs(earnedMoney / totalMoney)) / Mathf.Abs(bonus1Value / totalMoney);
                if (bonus1AnimationProgress > 1)
                {
                    bonus1AnimationProgress = 1;
                }
            }

            // Bonus2 starts only after money and bonus1 are both complete, because its offset
            // subtracts both earlier shares.
            if (bonus2Value != 0 && moneyAnimationProgress == 1 && bonus1AnimationProgress == 1)
            {
                bonus2AnimationProgress = (animationProgress - Mathf.Abs(earnedMoney / totalMoney) - Mathf.Abs(bonus1Value / totalMoney)) / Mathf.Abs(bonus2Value / totalMoney);
            }
        }

        GuiMenuCommon.Draw.DrawMissionCompleteBox(succeeded, bonus1Label, bonus1Value, bonus1AnimationProgress, bonus2Label, bonus2Value, bonus2AnimationProgress, earnedMoney, moneyAnimationProgress, earnedExperience, oldRank, newRank, newMission);
    }
	
    private static void DrawDialogIcons()
    {
        const int Count = 3;
        int i = 0;
        // The index is clamped only when a gamepad is present, keeping it within the three icons.
        if (selectedIndex > (Count - 1) && JoystickGameController.IsHasKnowPads)
        {
            selectedIndex = Count - 1;
        }
		
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnMenuClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconCompaign"], LocalizationManager.ToLocalizedString(LocalizationKey.Missions).ToUpper(), OnChooseMissionClick, i, Count, i == selectedIndex);
        i++;
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconRestart"], LocalizationManager.ToLocalizedString(LocalizationKey.Restart).ToUpper(), OnAgainClick, i, Count, i == selectedIndex);
    }
	
	private static void HideRewards(object[] objects)
	{
		needToShowRewards = false;
	}
	
    private static void HideNewRank(object[] parameters)
    {
        needToShowNewRank = false;
    }
	
    private static void OnAgainClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerRestartClick();
    }
	
    private static void OnNextClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerPlayNextClick();
    }
	
    private static void OnMenuClick()
    {
        StopMusic();
        GuiMenuInGamePause.OnSingleplayerMainMenuClick();
    }
	
    private static void StopMusic()
    {
        AudioManager.StopPlayLoop(AudioEvent.MissionFailed);
        AudioManager.StopPlayLoop(AudioEvent.MissionComplete);
        AudioManager.StopPlayLoop(AudioEvent.MoneyCounter);
    }
	
    /// <summary>
    /// Sets newMission, marks completion, credits the pilot and logs the money, in that order.
    /// </summary>
    private static void UpdateProfileInfo()
    {
        newMission = null;
		
        string lastMission = GuiMenuChooseMission.AllMissions[GuiMenuChooseMission.AllMissions.Count - 1].Key;
        // A next mission is announced only after a success on a mission that is not the last in
        // the list and not one of the tutorial or training missions.
        if (succeeded && PlayerFactory.MissionDescription.Key != lastMission && PlayerFactory.MissionDescription.Key != new MissionDescriptionTutorial().Key
            && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingFreeFly().Key && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingRings().Key && PlayerFactory.MissionDescription.Key != new MissionDescriptionTrainingTargets().Key)
        {
            // This check must come before SetMissionCompleted below, or a first-time completion
            // would already read as complete.
            bool isComplete = MissionHelper.IsMissionCompleted(PlayerFactory.MissionDescription.Key, ComplexityDegree.Easy);
            if (!isComplete)
            {
                newMission = MissionManager.Instance.GetNextMission(PlayerFactory.MissionDescription).ShortName;
            }
        }
        else
        {
            newMission = null;
        }
		
        if (succeeded)
        {
            MissionHelper.SetMissionCompleted(PlayerFactory.MissionDescription.Key, PlayerFactory.MissionDescription.ComplexityDegree);
        }

        // oldRank and newRank bracket the experience increase, which the summary box and the rank
        // notice compare.
        oldRank = Profile.Pilot.Rank;
        // Bonuses are added as signed values here, while the animation durations use their
        // absolute values.
        Profile.Pilot.Money += earnedMoney + bonus1Value + bonus2Value;
        Profile.Pilot.Experience += earnedExperience;
        newRank = Profile.Pilot.Rank;
        
        NetworkManager.LogMoney(Enums.MoneyHistoryType.SalaryForMission, string.Empty, earnedMoney + bonus1Value + bonus2Value, false, false, string.Format("Mission:{0}, Degree:{1}", PlayerFactory.MissionDescription.Key, PlayerFactory.MissionDescription.ComplexityDegree));
        
        CheckReward();
    }
}
