using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Tutorial step for the camera: three presses of the camera button go once round the views
/// (third person, front, cockpit and back to third person), then the player holds the back view.
/// </summary>
public class MissionTutorialCamera : MissionStateBase
{
    private const int MissionStage = 2;

    /// <summary>
    /// Presses that complete the round of views.
    /// </summary>
    private const int ViewChanges = 3;

    /// <summary>
    /// Seconds the back view must be held in total; releasing does not reset the count.
    /// </summary>
    private const float TimeTtreshold = 1f;

    private bool isCurrentMission;
    private int viewChanges;
    private float backViewTime;

    private GUIContent labelContent = new GUIContent();
    private Rect labeTextRect;
    private bool animateLabelSlide;
    private float forceAnimateHeight;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        viewChanges = 0;
        backViewTime = 0;

        GuiManager.Instance.OnCamera += OnCameraChanged;
        ShowNextViewMessage();

        isCurrentMission = true;
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);
    }

    public override void OnUpdate()
    {
        if (!isCurrentMission || viewChanges < ViewChanges)
        {
            return;
        }

        if (GuiManager.Instance.IsBackCamera)
        {
            backViewTime += Time.unscaledDeltaTime;
        }

        if (backViewTime >= TimeTtreshold)
        {
            isCurrentMission = false;
            OnMissionStateEnded(new EventArgs());
        }
    }

    public override void OnGUI()
    {
        if (!isCurrentMission)
        {
            return;
        }

        GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);

        if (animateLabelSlide)
        {
            animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
        }
    }

    private static bool IsPad
    {
        get { return JoystickGameController.IsHasKnowPads || GameControllerApple.IsConnected; }
    }

    /// <summary>
    /// GuiManager raises OnCamera after it has switched the view, so the message names the view
    /// the next press gives.
    /// </summary>
    private void OnCameraChanged(object sender, EventArgs e)
    {
        viewChanges++;
        if (viewChanges >= ViewChanges)
        {
            GuiManager.Instance.OnCamera -= OnCameraChanged;
            ShowBackViewMessage();
        }
        else
        {
            ShowNextViewMessage();
        }
    }

    private void ShowNextViewMessage()
    {
        LocalizationKey key;
        switch (GuiManager.Instance.CameraView)
        {
            case CameraState.ThirdPerson:
                key = IsPad ? LocalizationKey.TutorialCameraFirstJoystickPerson : Version.IsMobileOs ? LocalizationKey.TutorialCameraFirstPerson : LocalizationKey.TutorialCameraFirstPersonPC;
                break;
            case CameraState.FrontView:
                key = IsPad ? LocalizationKey.TutorialCameraJoystickCockpit : Version.IsMobileOs ? LocalizationKey.TutorialCameraCockpit : LocalizationKey.TutorialCameraCockpitPC;
                break;
            default:
                key = IsPad ? LocalizationKey.TutorialCameraThirdJoystickPerson : Version.IsMobileOs ? LocalizationKey.TutorialCameraThirdPerson : LocalizationKey.TutorialCameraThirdPersonPC;
                break;
        }

        ShowMessage(key);
    }

    private void ShowBackViewMessage()
    {
        ShowMessage(IsPad ? LocalizationKey.TutorialCameraJoystickBack : Version.IsMobileOs ? LocalizationKey.TutorialCameraBack : LocalizationKey.TutorialCameraBackPC);
    }

    private void ShowMessage(LocalizationKey key)
    {
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
        labelContent.text = LocalizationManager.ToLocalizedString(key);
    }
}
