/*
 * Runs a tutorial step that teaches swipe gestures in a fixed order: left, then right, then up,
 * then down, then a combined diagonal step that ends when the Next button is pressed. Touch input
 * arrives through slide events registered with GuiManager in Init. With gamepads, OnUpdate instead
 * polls the right stick while RAS_BUTTON is held and calls the same handlers directly. Each
 * handler advances the prompt text, points the animated finger in the next direction and refills
 * the player helicopter's energy. OnGUI draws the sliding prompt and, without gamepads, drives the
 * finger animation; the Next press sets isEnough, which OnUpdate turns into destroying the finger
 * and ending the mission state.
 */
using System;
using System.Linq;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

/// <summary>
/// Миссия обучения Жестам
/// </summary>
public class MissionTutorialMotionGesture : MissionStateBase
{
    #region Variables

    /// <summary>
    /// Stage index passed to ShowLearningGUIElements to choose which learning elements appear for
    /// this step.
    /// </summary>
    private const int MissionStage = 3;

    /// <summary>
    /// Base finger speed in GUI units per second; it is also the reset speed and, in the combined
    /// step, the 100-unit per-axis travel limit.
    /// </summary>
    private const float initialFingerAnimationSpeed = 100.0f;

    /// <summary>
    /// Progress flags, each set once its gesture is accepted; up requires left and right, and down
    /// requires all three.
    /// </summary>
    private bool doneUpGesture;

    private bool doneLeftGesture;

    private bool doneRightGesture;

    /// <summary>
    /// Prompt text drawn by OnGUI; every handler that advances the tutorial replaces it.
    /// </summary>
    private GUIContent labelContent = new GUIContent();

    /// <summary>
    /// Set by the Next button in the combined step; OnUpdate reacts by destroying the finger and
    /// ending the mission.
    /// </summary>
    private bool isEnough = false;

    /// <summary>
    /// True once the down gesture has completed; it switches the finger to the diagonal, delayed,
    /// direction-flipping animation and enables the Next button.
    /// </summary>
    private bool isCombineNow;

    /// <summary>
    /// OnUpdate clears it when the mission ends, so teardown runs once and OnGUI stops drawing.
    /// </summary>
    private bool isCurrentMission = false; // Used to elements visibility;

    /// <summary>
    /// Current finger speed, recomputed on every animated frame from the distance already covered.
    /// </summary>
    private float animationSpeed = initialFingerAnimationSpeed;

    /// <summary>
    /// Prompt rectangle, slide flag and slide height are held here but changed by reference through
    /// MissionDescriptionTutorial.ReinitGUIMessage and AnimateGUIMessageSlide.
    /// </summary>
    private Rect labeTextRect;

    private bool animateLabelSlide;

    private float forceAnimateHeight;

    /// <summary>
    /// Start position of the finger; every reset returns it here and all travel distances are
    /// measured from it.
    /// </summary>
    private Vector2 initialTexturePosition;

    private Vector2 animateTexturePosition;

    private GuiImage fingerImage;

    /// <summary>
    /// Per-axis sign of the finger motion: (-1,0) is the initial left stroke and (-1,-1) is the
    /// combined diagonal.
    /// </summary>
    private Vector2 animateDirection;

    // This value is used to show motion gesture GKP only after delay. 
    // In other case finger appears first time and is hidden from user.
    private float combineGestureShowDelay;

    #endregion

    #region Public methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        // The prompt starts at the left gesture, in joystick or touch wording depending on whether
        // known pads are attached.
        labelContent.text = JoystickGameController.IsHasKnowPads
                                    ? LocalizationManager.ToLocalizedString(
                                        LocalizationKey.TutorialMotionGestureJoystickLeft)
                                    : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureLeft);

        // Re-init message
        MissionDescriptionTutorial.ReinitGUIMessage(ref this.labeTextRect, ref this.animateLabelSlide, ref this.forceAnimateHeight);

        // Mission in current
        isCurrentMission = true;

        // Slide events are subscribed only for touch; with pads, OnUpdate produces the same calls
        // from the right stick.
        if (!JoystickGameController.IsHasKnowPads)
        {
            GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Down, OnSlideDown);
            GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Up, this.OnSlideUp);
            GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Left, OnSlideLeft);
            GuiManager.Instance.AddSlideEvent(GuiManager.SlideDirection.Right, this.OnSlideRight);
        }
       

        // Show elements
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);

        // Initial parameters
        var parameters = new GuiElementInitParameters
        {
            TexturePath = @"Textures/learning_motiongesture_finger",
            TextuteColor = Color.white,
            Position = new Vector2(0, -50),
            Align = new Vector2(0.5f, 0.5f),
        };

        // Get finger
        GuiManager.Instance.InitGuiElement<GuiImage>(out this.fingerImage, parameters);
        if (JoystickGameController.IsHasKnowPads)
        {
            this.fingerImage.Visible = true;
        }

        // Make positions
        initialTexturePosition = this.fingerImage.MainTexture.Position;
        // The animation is anchored on the texture position produced by the init parameters, not
        // on a hard-coded point.
        animateTexturePosition = initialTexturePosition;

        // Set direction
        animateDirection = new Vector2(-1, 0);
    }

    public override void OnUpdate()
    {
        if (!isCurrentMission)
        {
            return;
        }

        // Combine done. Hide GUI elements
        if (this.isEnough)
        {
            // Cleared before teardown so the destroy and the end notification happen only once;
            // later frames return early.
            isCurrentMission = false;

            // Destroy elements
            if (this.fingerImage != null)
            {
                Destroy(this.fingerImage.gameObject);
            }

            // Reports the end of this mission state through the base class.
            OnMissionStateEnded(new EventArgs());
        }

        if (JoystickGameController.IsHasKnowPads)
        {
            // While the button is held, both stick axes are checked every frame, so one horizontal
            // and one vertical handler can run in the same frame and keep running as long as the
            // stick stays deflected.
            if (JoystickGameController.isPressed(ControllerButtons.RAS_BUTTON))
            {
                if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTX) > 0)
                {
                    OnSlideRight(null, null);
                }
                else
                {
                    if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTX) < 0)
                    {
                        OnSlideLeft(null, null);
                    }
                }

                // Y uses negative for up and positive for down, the opposite sign convention from
                // the X mapping above.
                if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTY) < 0)
                {
                    OnSlideUp(null, null);
                }
                else
                {
                    if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTY) > 0)
                    {
                        OnSlideDown(null, null);
                    }
                }
            }
        }
    }

    public override void OnGUI()
    {
        if (!isCurrentMission)
        {
            return;
        }
        
        // Draw label
        GUI.Label(this.labeTextRect, this.labelContent, MissionDescriptionTutorial.textAreaStyle);

        // If message animate slide, handle animation
        if (this.animateLabelSlide)
        {
            // The helper returns whether the slide is still running, so the flag drops to false
            // once the prompt has settled.
            this.animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref this.labeTextRect,
                                                                          ref this.labelContent, ref this.forceAnimateHeight);
        }

        // Button next
        if (this.isCombineNow && !this.animateLabelSlide)
        {
            // Offered only in the combined step, after the prompt has finished sliding in.
            if (MissionDescriptionTutorial.ButtonNext())
            {
                this.isEnough = true;
            }
        }

        // With pads, the finger is hidden every frame and never animated.
        if (!JoystickGameController.IsHasKnowPads)
        {
            this.AnimateFinger();
        }
        else
        {
            fingerImage.Visible = false;
        }
    }

    #endregion

    #region Private methods

    private void AnimateFinger()
    {
        // Gesture steps: the finger glides along animateDirection and jumps back to its start once
        // it is more than 200 units away on either axis.
        if (!this.isCombineNow)
        {
            // Motion coordinates
            animateTexturePosition.x += Time.unscaledDeltaTime*animateDirection.x*animationSpeed;
            animateTexturePosition.y += Time.unscaledDeltaTime*animateDirection.y*animationSpeed;

            // Move 
            this.fingerImage.MainTexture.Position = animateTexturePosition;

            // Limit distance
            if (Math.Abs(animateTexturePosition.x - initialTexturePosition.x) > 200 ||
                Math.Abs(animateTexturePosition.y - initialTexturePosition.y) > 200)
            {
                animateTexturePosition = initialTexturePosition;
                animationSpeed = initialFingerAnimationSpeed;
            } 

            // Distance along the current direction: for (-1,0) it is |dx|, and for a diagonal such
            // as (-1,-1) it is |dx|+|dy|.
            float distance = Math.Abs(Math.Abs(animateTexturePosition.x - initialTexturePosition.x) * animateDirection.x +
                                      Math.Abs(animateTexturePosition.y - initialTexturePosition.y) * animateDirection.y);
            
            // Speed falls linearly with distance, easing the finger toward the end of each stroke:
            // 130 at the start, 100*(1.3-100/200)=80 at 100 units, and 30 at 200.
            this.animationSpeed = initialFingerAnimationSpeed * (1.3f - distance / 200.0f);
        }
        else
        {
            // The finger moves only after the delay drops below zero; on the first entry the delay
            // is still 0, so it is just decremented and the first stroke starts a frame later.
            if (this.combineGestureShowDelay < 0)
            {
                if (!this.fingerImage.Visible)
                {
                    this.fingerImage.Visible = true;
                }

                // Motion coordinates
                animateTexturePosition.x += Time.unscaledDeltaTime * animateDirection.x * animationSpeed;
                animateTexturePosition.y += Time.unscaledDeltaTime * animateDirection.y * animationSpeed;

                // Move 
                this.fingerImage.MainTexture.Position = animateTexturePosition;

                // Limit distance
                if (Math.Abs(animateTexturePosition.x - initialTexturePosition.x) > initialFingerAnimationSpeed ||
                    Math.Abs(animateTexturePosition.y - initialTexturePosition.y) > initialFingerAnimationSpeed)
                {
                    animateTexturePosition = initialTexturePosition;
                    animationSpeed = initialFingerAnimationSpeed;
                    // Each finished stroke flips the direction, so the finger alternates between
                    // (-1,-1) and (1,1), and it hides for 3 seconds before the next stroke.
                    animateDirection *= -1;
                    combineGestureShowDelay = 3.0f;
                    this.fingerImage.Visible = false;
                }

                float distance = Math.Abs(Math.Abs(animateTexturePosition.x - initialTexturePosition.x) * animateDirection.x +
                                          Math.Abs(animateTexturePosition.y - initialTexturePosition.y) * animateDirection.y);

                this.animationSpeed = initialFingerAnimationSpeed * (1.3f - distance / 200.0f);
            }
            else
            {
                // Counts down on unscaled time, so the wait runs independently of the game's time
                // scale.
                this.combineGestureShowDelay -= Time.unscaledDeltaTime;
            }
        }
    }

    private void OnSlideDown(object sender, EventArgs e)
    {
        // Completes only after up, right and left are done; earlier down gestures just refill
        // energy.
        if (doneUpGesture && doneRightGesture && doneLeftGesture)
        {
            // Unsubscribed so later touch swipes down do not rerun this setup.
            GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Down, OnSlideDown);

            // Re-init message
            MissionDescriptionTutorial.ReinitGUIMessage(ref this.labeTextRect,
                                                        ref this.animateLabelSlide, ref this.forceAnimateHeight);

            labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureCombine);

            // Switches OnGUI and AnimateFinger over to the combined-step behaviour.
            isCombineNow = true;

            // Set direction
            animateDirection = new Vector2(-1, -1);

            // Make positions
            animateTexturePosition = initialTexturePosition;
            animationSpeed = initialFingerAnimationSpeed;

            // The mission ends only when the Next button in OnGUI is pressed in the combined step.
            this.isEnough = false;
        }

        // Every call refills the helicopter's energy to its maximum, whether or not the gesture
        // advanced the tutorial.
        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.HelicopterInfo.Energy = player.HelicopterInfo.MaxEnergy;
    }

    private void  OnSlideUp(object sender, EventArgs e)
    {
        // Up counts only after both horizontal gestures have been recorded.
        if( doneRightGesture && doneLeftGesture)
        {
            doneUpGesture = true;
            GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Up, this.OnSlideUp);

            // Re-init message
            MissionDescriptionTutorial.ReinitGUIMessage(ref this.labeTextRect,
                                                        ref this.animateLabelSlide, ref this.forceAnimateHeight);

            // The next prompt asks for the down gesture, and the finger restarts from its anchor
            // moving along (0,-1).
            labelContent.text = JoystickGameController.IsHasKnowPads
                                    ? LocalizationManager.ToLocalizedString(
                                        LocalizationKey.TutorialMotionGestureJoystickDown)
                                    : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureDown);

            // Set direction
            animateDirection = new Vector2(0, -1);

            // Make positions
            animateTexturePosition = initialTexturePosition;
        }

        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.HelicopterInfo.Energy = player.HelicopterInfo.MaxEnergy;
    }

    private void OnSlideRight(object sender, EventArgs e)
    {
        // Right is recorded even before left, so an early right swipe still satisfies the later up
        // and down checks; the prompt advances only once left is done.
        doneRightGesture = true;
        if( doneLeftGesture)
        {
            GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Right, this.OnSlideRight);
        
            // Re-init message
            MissionDescriptionTutorial.ReinitGUIMessage(ref this.labeTextRect,
                                                        ref this.animateLabelSlide, ref this.forceAnimateHeight);

            // The next prompt asks for up, and the finger restarts moving along (0,1).
            labelContent.text = JoystickGameController.IsHasKnowPads
                                    ? LocalizationManager.ToLocalizedString(
                                        LocalizationKey.TutorialMotionGestureJoystickUp)
                                    : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureUp);

            // Set direction
            animateDirection = new Vector2(0, 1);

            // Make positions
            animateTexturePosition = initialTexturePosition;
        }

        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.HelicopterInfo.Energy = player.HelicopterInfo.MaxEnergy;
    }

    private void OnSlideLeft(object sender, EventArgs e)
    {
        // Left is the first gesture and has no precondition; with touch it is unsubscribed after
        // the first swipe.
        doneLeftGesture = true;
        GuiManager.Instance.RemoveSlideEvent(GuiManager.SlideDirection.Left, this.OnSlideLeft);

        // Re-init message
        MissionDescriptionTutorial.ReinitGUIMessage(ref this.labeTextRect,
                                                    ref this.animateLabelSlide, ref this.forceAnimateHeight);

        // The next prompt asks for right, and the finger reverses to (1,0).
        labelContent.text = JoystickGameController.IsHasKnowPads
                                    ? LocalizationManager.ToLocalizedString(
                                        LocalizationKey.TutorialMotionGestureJoystickRight)
                                    : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialMotionGestureRight);

        // Set direction
        animateDirection = new Vector2(1, 0);

        // Make positions
        animateTexturePosition = initialTexturePosition;

        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.HelicopterInfo.Energy = player.HelicopterInfo.MaxEnergy;
    }

    #endregion
}
