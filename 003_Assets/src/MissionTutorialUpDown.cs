/*
 * Runs a five-step helicopter control tutorial: only the vertical axis is unlocked at first, and
 * the player must hold up, then down, then right, then left, each for more than one second of
 * unscaled time. Init picks the prompt text and which GUI images to create from the platform and
 * the connected controller, and NextStage swaps the prompt and glow texture at each step. OnUpdate
 * advances the stage counter from the held-time accumulator, then unlocks every axis, destroys the
 * images and ends the mission state. OnGUI draws the prompt and animates either a pulsing glow or
 * a sliding thumb image; both animations share the sign field, but at most one runs in a given
 * branch.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
 
public class MissionTutorialUpDown : MissionStateBase
{
    /// <summary>
    /// Gates both OnUpdate and OnGUI; it is set false in the final stage before the images are
    /// destroyed, so OnGUI stops touching them from then on.
    /// </summary>
    private bool isCurrentMission;
 
    /// <summary>
    /// Seconds the required direction has been held in the current stage. It is reset only by
    /// NextStage, so holds add up across presses: 0.6 s, a release, then 0.5 s gives 1.1 s and
    /// advances.
    /// </summary>
    private float dirAmount;
    /// <summary>
    /// 0 up, 1 down, 2 right, 3 left, 4 unlock and finish.
    /// </summary>
    private int stage;
    private const int MissionStage = 0;
 
    /// <summary>
    /// Animation of Joystick
    /// </summary>
    private float scale;
    /// <summary>
    /// Only the thumb animation uses this; its red and green pulse while blue and alpha stay fixed.
    /// </summary>
    private Color mainColor;
    private float animateColorSpeed = 0.4f;
    /// <summary>
    /// Direction of the current pulse, +1 or -1, shared by UpdateThumb and UpdatePCGUI.
    /// </summary>
    private int sign = -1;
 
    /// <summary>
    /// The thumb slides up to 75 units from initialPos and then snaps back; at 30 units per second
    /// one slide takes 2.5 s.
    /// </summary>
    private float maxOffset = 75f;
    private float offsetSpeed = 30f;
 
    private Vector2 currentPos, initialPos;
    private Vector2 offsetDirection = Vector2.zero;
    private Rect labeTextRect;
 
    private const float AxisTtreshold = 0.7f;
    private const float TimeTtreshold = 1f;
 
    /// <summary>
    /// Which images exist depends on the branch: Apple controller and desktop create both, thumb
    /// mode only tutorialImage, known pads neither.
    /// </summary>
    private GuiImage tutorialImage;
    private Color outerGlowColor;
    private float glowSpeed = 1f;
 
    private GUIContent labelContent = new GUIContent();
 
    private GuiImage outerGlow;
 
    private bool animateLabelSlide;
    private float forceAnimateHeight;
 
    /// <summary>
    /// Called once before updates; it fixes the branch that OnGUI, NextStage and the final cleanup
    /// must all match.
    /// </summary>
    public override void Init(MissionManager manager)
    {
        base.Init(manager);
 
        isCurrentMission = true;
 
        // Locking everything and then unlocking vertical leaves only altitude control for the
        // first two steps.
        PlayerFactory.GetMineHelicopter().ControlAxis.LockAllAxes(true);
        PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.VerticalAxis);
 
        // The same test order (mobile, Apple controller, known pads, otherwise thumb) is repeated
        // in OnGUI, NextStage and stage 4; changing one without the others breaks which images
        // exist when they are used.
        if (Version.IsMobileOs)
        {
            if (GameControllerApple.IsConnected)
            {
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.PressUp);
                InitAppleControllerTexture();
            }
            else if (JoystickGameController.IsHasKnowPads)
            {
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialRightStickAltitudeUp);
            }
            else
            {
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickAltitudeUp);
                InitThumbTexture();
            }
        }
        else
        {
            labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardAltitudeUp);
            InitGuiTextures();
        }
 
        // Resets the label rectangle and slide state through ref so the new prompt slides in.
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);
    }
 
    public override void OnUpdate()
    {
        if (true == isCurrentMission)
        {
            switch (stage)
            {
                case 0:
                    // Held time uses unscaled delta, so a changed time scale neither speeds up nor
                    // stalls the step; the total must strictly exceed 1 s.
                    if (GuiManager.Instance.GetAxisY(true) >= AxisTtreshold)
                    {
                        dirAmount += Time.unscaledDeltaTime;
                    }
                    if (dirAmount > TimeTtreshold)
                    {
                        NextStage();
                    }
                    break;
 
                case 1:
                    // Down uses the negated threshold, an axis value of -0.7 or lower.
                    if (GuiManager.Instance.GetAxisY(true) <= -AxisTtreshold)
                    {
                        dirAmount += Time.unscaledDeltaTime;
                    }
                    if (dirAmount > TimeTtreshold)
                    {
                        NextStage();
                        // Strafing is unlocked only after the down step so the right and left
                        // steps can be performed; stage is already 2 here.
                        PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.HorizontalAxis);
                    }
                    break;
 
                case 2:
                    if (GuiManager.Instance.GetAxisX() >= AxisTtreshold)
                    {
                        dirAmount += Time.unscaledDeltaTime;
                    }
                    if (dirAmount > TimeTtreshold)
                    {
                        NextStage();
                    }
                    break;
 
                case 3:
                    if (GuiManager.Instance.GetAxisX() <= -AxisTtreshold)
                    {
                        dirAmount += Time.unscaledDeltaTime;
                    }
                    if (dirAmount > TimeTtreshold)
                    {
                        NextStage();
                    }
                    break;
 
                case 4:
                    // Stage 4 runs on the update after the left step completes and only once,
                    // because isCurrentMission turns false.
                    PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAllAxes();
                    isCurrentMission = false;
                    if(Version.IsMobileOs)
                    {
                        // Destroys exactly the images Init created for this branch; known pads
                        // created none.
                        if(GameControllerApple.IsConnected)
                        {
                            MonoBehaviour.Destroy(outerGlow.gameObject);
                            MonoBehaviour.Destroy(tutorialImage.gameObject);
                        }
                        else if (JoystickGameController.IsHasKnowPads == false)
                        {
                            MonoBehaviour.Destroy(tutorialImage.gameObject);
                        }
                    }
                    else
                    {
                        MonoBehaviour.Destroy(outerGlow.gameObject);
                        MonoBehaviour.Destroy(tutorialImage.gameObject);
                    }
                    OnMissionStateEnded(new EventArgs());
                    break;
            }
        }
    }
 
    /// <summary>
    /// Returns early once finished, since the images it animates have been destroyed.
    /// </summary>
    public override void OnGUI()
    {
        if(false == isCurrentMission) return;
 
        if(Version.IsMobileOs)
        {
            if(GameControllerApple.IsConnected)
            {
                // The Apple controller shares the glow pulse with desktop.
                UpdatePCGUI();
            }
            else if(false == JoystickGameController.IsHasKnowPads)
            {
                UpdateThumb();
            }
        }
        else
        {
            UpdatePCGUI();
        }
 
        GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);
 
        // AnimateGUIMessageSlide returns whether the slide must continue on the next GUI call.
        if(animateLabelSlide)
        {
            animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
        }
    }
 
    private void InitThumbTexture()
    {
        // With scale 1, moveOffset is (52.5, 52.5) and fixedPos is (160.5, 152.5).
        scale = DeviceMultipliers.SizeMultiplier;
        Vector2 moveOffset = new Vector2(105f * scale / 2f, 105f * scale / 2f);
        Vector2 fixedPos = new Vector2(108f * scale + moveOffset.x, 100f * scale + moveOffset.y);
 
        GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams("Textures/ggui movie button inner"));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-1f, -1f));
 
        tutorialImage.MainTexture.Texture = (Texture2D)Resources.Load("Textures/ggui movie button inner");
 
        tutorialImage.MainTexture.Scale = new Vector2(scale, scale);
        tutorialImage.MainTexture.Position = fixedPos;
        // The chained assignment makes the pulse in UpdateThumb start from the same yellow shown
        // here.
        tutorialImage.MainTexture.TextureColor = mainColor = new Color(1f, 1f, 0.25f, 0.75f);
 
        // initialPos is captured after the position is set, and the first slide is upward to match
        // the up step.
        currentPos = initialPos = tutorialImage.MainTexture.Position;
        offsetDirection = new Vector2(0, 1f);
    }
 
    private void InitAppleControllerTexture()
    {
        string tutorialImagePath = "Textures/apple_joystick_left";
 
        GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams(tutorialImagePath));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-0.5f, -1f));
 
        // Alpha 0.75 is where the glow pulse in UpdatePCGUI starts.
        outerGlowColor = new Color(1f, 1f, 0.25f, 0.75f);
        string outerGlowImagePath = "Textures/apple_joystick_direction_up";
 
        GuiManager.Instance.InitGuiElement(out outerGlow, MissionDescriptionTutorial.InitTutorialImageParams(outerGlowImagePath, outerGlowColor));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref outerGlow, new Vector2(-0.5f, -1f));
    }
 
    private void InitGuiTextures()
    {
        string tutorialImagePath = "Textures/learning_strafe_alt";
 
        GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams(tutorialImagePath));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-1f, -1f));
 
        outerGlowColor = new Color(1f, 1f, 0.25f, 0.75f);
        string outerGlowImagePath = "Textures/learning_strafe_alt_glow_scrollup";
 
        GuiManager.Instance.InitGuiElement(out outerGlow, MissionDescriptionTutorial.InitTutorialImageParams(outerGlowImagePath, outerGlowColor));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref outerGlow, new Vector2(-1f, -1f));
    }
 
    /// <summary>
    /// Runs every GUI call in thumb mode, both pulsing the colour and sliding the image.
    /// </summary>
    private void UpdateThumb()
    {
        // Starting at r = 1 with sign -1 at 0.4 per second, red and green reach 0.5 after about
        // 1.25 s, then the sign flips and they climb back to 1.
        mainColor.r += Time.unscaledDeltaTime * animateColorSpeed * sign;
        mainColor.g += Time.unscaledDeltaTime * animateColorSpeed * sign;
 
        // Checking sign as well keeps a value still past the limit from flipping the direction
        // again on the next call.
        if (mainColor.r < 0.5 && sign < 0)
        {
            sign = 1;
        }
        else if (mainColor.r > 1f && sign > 0)
        {
            sign = -1;
        }
 
        tutorialImage.MainTexture.TextureColor = mainColor;
        currentPos.x += Time.unscaledDeltaTime * offsetSpeed * offsetDirection.x;
        currentPos.y += Time.unscaledDeltaTime * offsetSpeed * offsetDirection.y;
 
        // The position is applied before the bounds check, so one frame can be drawn just past
        // maxOffset before the snap.
        tutorialImage.MainTexture.Position = currentPos;
 
        // Leaving the range on any axis snaps back to the start, which makes the slide loop.
        if (currentPos.y > initialPos.y + maxOffset) { currentPos = initialPos; }
        if (currentPos.y < initialPos.y - maxOffset) { currentPos = initialPos; }
        if (currentPos.x > initialPos.x + maxOffset) { currentPos = initialPos; }
        if (currentPos.x < initialPos.x - maxOffset) { currentPos = initialPos; }
    }
 
    private void NextStage()
    {
        // Clearing the accumulator makes each step need its own full second, and resetting
        // currentPos restarts the thumb at its origin in the new direction.
        dirAmount = 0f;
        stage++;
        currentPos = initialPos;
 
        // Stage 4 has no case here; the next OnUpdate handles it.
        switch (stage)
        {
            case 1:
                offsetDirection = new Vector2(0f, -1f);
 
                MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
 
                if (Version.IsMobileOs)
                {
                    if (GameControllerApple.IsConnected)
                    {
                        labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.PressDown);
                        // outerGlow exists only in the Apple and desktop branches, which are the
                        // only ones calling SetTexture on it.
                        outerGlow.SetTexture((Texture2D)Resources.Load("Textures/apple_joystick_direction_down"));
                    }
                    else
                    {
                        // Known pads and thumb mode change only the prompt text.
                        labelContent.text = JoystickGameController.IsHasKnowPads
                            ? LocalizationManager.ToLocalizedString(LocalizationKey.TutorialRightStickAltitudeDown)
                            : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickAltitudeDown);
                    }
                }
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardAltitudeDown);
                    outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_strafe_alt_glow_scrolldown"));
                }
                break;
 
            case 2:
                // Right is +x, matching the stage 2 check on GetAxisX.
                offsetDirection = new Vector2(1f, 0f);
                MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
                if (Version.IsMobileOs)
                {
                    if (GameControllerApple.IsConnected)
                    {
                        labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.PressRight);
                        outerGlow.SetTexture((Texture2D)Resources.Load("Textures/apple_joystick_direction_right"));
                    }
                    else
                    {
                        labelContent.text = JoystickGameController.IsHasKnowPads
                            ? LocalizationManager.ToLocalizedString(LocalizationKey.TutorialRightStickStrafeRight)
                            : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickStrafeRight);
                    }
                }
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardStrafeRight);
                    outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_strafe_alt_glow_d"));
                }
                break;
 
            case 3:
                // Left is -x, matching the stage 3 check.
                offsetDirection = new Vector2(-1f, 0f);
 
                MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
 
                if (Version.IsMobileOs)
                {
                    if (GameControllerApple.IsConnected)
                    {
                        labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.PressLeft);
                        outerGlow.SetTexture((Texture2D)Resources.Load("Textures/apple_joystick_direction_left"));
                    }
                    else
                    {
                        labelContent.text = JoystickGameController.IsHasKnowPads
                            ? LocalizationManager.ToLocalizedString(LocalizationKey.TutorialRightStickStrafeLeft)
                            : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickStrafeLeft);
                    }
                }
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardStrafeLeft);
                    outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_strafe_alt_glow_a"));
                }
                break;
        }
    }
 
    /// <summary>
    /// Used by the Apple controller and desktop branches to pulse the glow alpha.
    /// </summary>
    private void UpdatePCGUI()
    {
        // Alpha moves at 1 per second between 0.3 and 1; from 0.75 going down it reaches 0.3 after
        // about 0.45 s and turns.
        outerGlowColor.a += Time.unscaledDeltaTime * sign * glowSpeed;
 
        if (outerGlowColor.a > 1f && sign > 0)
        {
            sign = -1;
        }
        else if (outerGlowColor.a < 0.3 && sign < 0)
        {
            sign = 1;
        }
 
        // The colour is pushed to the glow image every call, since outerGlowColor is a copy held
        // here.
        outerGlow.SetTextureColor(outerGlowColor);
    }
}
