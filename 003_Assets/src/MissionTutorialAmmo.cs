/*
 * Tutorial step that spawns a bullet bonus and points the GUI target at it. Picking it up spawns a
 * rocket bonus, shows stage 4 learning elements and switches the message; picking up the rockets
 * ends the step. Each pickup also arms a 10 s timer that respawns that bonus at the same spot, and
 * collecting a respawned bonus re-arms its timer. OnUpdate is not gated by isCurrentMission, so
 * respawning continues after the step ends for as long as updates are forwarded.
 */
using UnityEngine;
using Assets.Scripts.Localization;

public class MissionTutorialAmmo : MissionStateBase
{
    private const int MissionStage = 4;

    private float bulletTimer = 0;
    private float rocketTimer = 0;

    private bool isCurrentMission = false;

    private bool animateLabelSlide;
    private float forceAnimateHeight;
    private Rect labeTextRect;
    
    private GUIContent labelContent = new GUIContent();

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
		labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.LearningBullets);

        LoadBulletBonus();

        isCurrentMission = true;
    }

    public override void OnUpdate()
    {
        // A positive timer is pending. It counts down in unscaled time and spawns the bonus once
        // when it reaches zero or below, then stays idle until a pickup sets it back to 10.
        if (bulletTimer > 0)
        {
            bulletTimer -= Time.unscaledDeltaTime;
            if (bulletTimer <= 0)
            {
                BonusObjectManager.Instance.CreateBulletBonusObject( new Vector3(-340, 150, 250), OnBulletsTimerPickedUp );
            }
        }
        if (rocketTimer > 0)
        {
            rocketTimer -= Time.unscaledDeltaTime;
            if (rocketTimer <= 0)
            {
                BonusObjectManager.Instance.CreateRocketBonusObject( new Vector3(-340, 150, 0),  OnRocketsTimerPickedUp );
            }
        }
    }

    public override void OnGUI()
    {
        // Steps receive OnGUI even when inactive, so nothing is drawn before Init or after the
        // rocket pickup.
        if (!isCurrentMission)
            return;

		GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);

		// Animation continues until the shared slide helper reports that the label has reached its
		// full height.
		if (animateLabelSlide)
			animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
    }

    private void LoadBulletBonus()
    {
        BonusObjectBase bullets = BonusObjectManager.Instance.CreateBulletBonusObject(new Vector3(-340, 150, 250), OnBulletsPickedUp);
        GuiManager.Instance.SetGuiTarget(new GuiTarget(bullets.Transform, false));

    }

    private void LoadRocketBonus()
    {
        BonusObjectBase rockets = BonusObjectManager.Instance.CreateRocketBonusObject(new Vector3(-340, 150, 0), OnRocketsPickedUp);
        GuiManager.Instance.SetGuiTarget(new GuiTarget(rockets.Transform, false));
    }

    private void OnBulletsPickedUp(BonusObjectBase objectBase)
    {
        bulletTimer = 10;

        LoadRocketBonus();
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);

		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
        labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.LearningMissiles);
    }

    private void OnBulletsTimerPickedUp(BonusObjectBase objectBase)
    {
        bulletTimer = 10;
    }

    private void OnRocketsPickedUp(BonusObjectBase objectBase)
    {
        rocketTimer = 10;

        isCurrentMission = false;
        OnMissionStateEnded(new System.EventArgs());
    }

    private void OnRocketsTimerPickedUp(BonusObjectBase objectBase)
    {
        rocketTimer = 10;
    }
}
