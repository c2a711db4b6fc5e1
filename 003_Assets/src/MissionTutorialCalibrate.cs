/*
 * Tutorial stage that has the player push the helicopter forward, backward, left and right before
 * it unlocks all controls. Init locks every axis. On mobile without a known pad it shows a finger
 * image and waits for the GUI manager's calibrate event, which runs OnCalibrated; other paths
 * start calibrated at once. OnUpdate advances a stage counter from 0 to 4 once the requested axis
 * has been held past its threshold for 1.5 seconds in total. NextStage swaps the label and glow
 * texture for each stage, and OnGUI draws the sliding label and pulses the glow. At stage 4 it
 * unlocks everything and raises the mission-ended event.
 */
using UnityEngine;
using System;
using Assets.Scripts;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;

public class MissionTutorialCalibrate : MissionStateBase
{
	/// <summary>
	/// Passed to ShowLearningGUIElements in Init.
	/// </summary>
	private const int MissionStage = 1;
	/// <summary>
	/// Minimum axis magnitude, in either direction, that counts as holding a direction.
	/// </summary>
	private const float AxisTtreshold = 0.3f;
	/// <summary>
	/// Seconds of held input needed to finish a stage.
	/// </summary>
	private const float TimeTtreshold = 1.5f;
	
	/// <summary>
	/// 0 is forward, 1 backward, 2 negative rotation, 3 positive rotation, 4 finishes the mission.
	/// </summary>
	private int stage;
	private bool isCalibrated;
	private bool isCurrentMission;
	/// <summary>
	/// Seconds held in the current stage. It is reset only in NextStage, so input need not be
	/// continuous: holding 1.0 s, releasing, then holding 0.5 s more still reaches 1.5 s.
	/// </summary>
	private float dirAmount;
	/// <summary>
	/// Direction of the glow alpha pulse, +1 rising and -1 falling.
	/// </summary>
	private int sign = 1;
	private float glowSpeed = 1f;
	
	private GuiImage outerGlow;
	private GuiButton calibrateButton;
	private Rect outerGlowRect;
	
	private Color outerGlowColor;
    
    private GUIContent labelContent = new GUIContent();
    private Rect labeTextRect;
    private bool animateLabelSlide;
    
	private GuiImage tutorialImage;
	private GuiImage fingerImage;
	
	private float forceAnimateHeight;
	
	public override void Init (MissionManager manager)
	{
		base.Init (manager);
		
		// No axis can move until a stage unlocks one.
		PlayerFactory.GetMineHelicopter().ControlAxis.LockAllAxes(true);
		if(Version.IsMobileOs)   	
		{
			// Without a known pad the accelerometer must be calibrated first, so stages wait until
			// OnCalibrated sets isCalibrated.
			if(!JoystickGameController.IsHasKnowPads)
			{
				isCalibrated = false;
				// OnCalibrated removes this handler itself, so it runs once.
				GuiManager.Instance.OnCalibrate += OnCalibrated;
	            labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialCalibate);
				InitCalibrateFinger();
			}
			else
			{
				// Called directly because no calibration is needed; the handler ignores both
				// arguments.
				OnCalibrated(null, null);
			}
		}
		else
		{
			// Desktop skips calibration, so the forward axis is unlocked now and the glow images
			// are built immediately.
			isCalibrated = true;	
			InitGuiTextures();
			PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.ForwardAxis);
            labelContent.text = !JoystickGameController.IsHasKnowPads ? LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardForward) : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialLeftStickForward);
		}	

        // Restarts the label slide for the text just set.
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
		
		isCurrentMission = true;
		GuiManager.Instance.ShowLearningGUIElements(MissionStage);
	}
	
	public override void OnUpdate ()
	{
		// Goes false after stage 4, which stops all further updates.
		if(!isCurrentMission) return;
		
		if(isCalibrated)
		{
			if(stage == 0)
			{
				float valueZ = GuiManager.Instance.GetAxisZ(true);
				if(valueZ >= AxisTtreshold)
				{
					dirAmount += Time.unscaledDeltaTime;
				}
				
				// Checked on every frame, not only while the axis is held.
				if(dirAmount >= TimeTtreshold)
				{
					NextStage();
				}
			}
			else if(stage == 1)
			{
				float valueZ = GuiManager.Instance.GetAxisZ(true);
				if(valueZ <= -AxisTtreshold)
				{
					dirAmount += Time.unscaledDeltaTime;
				}
				
				if(dirAmount >= TimeTtreshold)
				{
					NextStage();
					// After the backward stage only rotation stays unlocked, so stages 2 and 3
					// read the rotation axis alone.
					PlayerFactory.GetMineHelicopter().ControlAxis.LockAllAxes(true);
					PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.RotationAxis);
				}
			}
			else if(stage == 2)
			{
				float valueX = GuiManager.Instance.GetAxisRotation();
				if(valueX <= -AxisTtreshold)
				{
					dirAmount += Time.unscaledDeltaTime;
				}
				
				if(dirAmount >= TimeTtreshold)
				{
					NextStage();
				}
			}
			else if(stage == 3)
			{
				float valueX = GuiManager.Instance.GetAxisRotation();
				if(valueX >= AxisTtreshold)
				{
					dirAmount += Time.unscaledDeltaTime;
				}
				
				if(dirAmount >= TimeTtreshold)
				{
					NextStage();
				}
			}
			else if(stage == 4)
			{
				// Reached on the first update after stage 3 completes; NextStage has no branch for
				// stage 4.
				PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAllAxes();
				isCurrentMission = false;
                // Glow and tutorial images are not created on every path, so they are destroyed
                // only when they exist.
                if (outerGlow != null && tutorialImage != null)
                {
                    Destroy(outerGlow.gameObject);
                    Destroy(tutorialImage.gameObject);
                }
				// Tells the mission manager this stage is over.
				OnMissionStateEnded(new EventArgs());
			}
		}
	}
	
	public override void OnGUI ()
	{
        if (!isCurrentMission) 
			return;
		
        //process gui calibtare message
        if (animateLabelSlide)
        {
            // Returns whether the slide is still running; once false, the label is only drawn.
            animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
        }
        GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);
		
		// Before calibration only the label is drawn.
		if(!isCalibrated)
			return;

        // With a known pad on mobile no glow image exists, so pulsing is limited to the no-pad
        // case.
        if (!JoystickGameController.IsHasKnowPads)
            UpdateGlow();
    }
	
	void NextStage()
	{
		stage ++;
		// Each stage starts counting held time from zero.
		dirAmount = 0f;
		if(stage == 1)
		{
            MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
			if(Version.IsMobileOs)
			{
				if(JoystickGameController.IsHasKnowPads)
				{
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialLeftStickBackward);
				}
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialAccelerometrBackward);
                    // On this path outerGlow exists because OnCalibrated built it before any stage
                    // could advance.
                    outerGlow.SetTexture((Texture2D)Resources.Load("Objects/Missions/Textures/1 study new glow b"));
                }
			}   	
			else
			{
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardBackward);
				outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_forw_back_left_right_glow_s"));
			}
		}
		else if(stage == 2)
		{
            MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
            if (Version.IsMobileOs)
            {
                if (JoystickGameController.IsHasKnowPads)
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialLeftStickLeft);
                }                
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialAccelerometrLeft);
                    outerGlow.SetTexture((Texture2D)Resources.Load("Objects/Missions/Textures/1 study new glow l"));
                }
            }
            else
            {
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardLeft);
                outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_forw_back_left_right_glow_left"));
            }
		}
		else if(stage == 3)
		{
            MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
            if (Version.IsMobileOs)
            {
                if (JoystickGameController.IsHasKnowPads)
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialRightStickRight);
                }                
                else
                {
                    labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialAccelerometrRight);
                    outerGlow.SetTexture((Texture2D)Resources.Load("Objects/Missions/Textures/1 study new glow r"));
                }
            }
            else
            {
                labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardRight);
                outerGlow.SetTexture((Texture2D)Resources.Load("Textures/learning_forw_back_left_right_glow_right"));
            }
		}
	}
	
	/// <summary>
	/// Builds the instruction image and the glow overlay on top of it, choosing mobile or desktop
	/// texture paths. Both must exist before NextStage or UpdateGlow touch outerGlow.
	/// </summary>
	void InitGuiTextures()
	{
		string path = string.Empty;
		if(Version.IsMobileOs)
		{
			path = "Objects/Missions/Textures/1 study new";
		}
		else
		{
			path = "Textures/learning_forw_back_left_right";
		}
		
		GuiManager.Instance.InitGuiElement(out tutorialImage, MissionDescriptionTutorial.InitTutorialImageParams(path));
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref tutorialImage, new Vector2(-1, -1));
		
		// Yellow tint starting at alpha 0.75; UpdateGlow then pulses only the alpha.
		outerGlowColor = new Color(1, 1, 0.25f, 0.75f);
		if(Version.IsMobileOs)
		{
			path = "Objects/Missions/Textures/1 study new glow f";
		}
		else
		{
			path = "Textures/learning_forw_back_left_right_glow_w";
		}
		
		GuiManager.Instance.InitGuiElement(out outerGlow, MissionDescriptionTutorial.InitTutorialImageParams(path, outerGlowColor));
		MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref outerGlow, new Vector2(-1, -1));
	}
	
	void UpdateGlow()
	{
		// Example at speed 1: from 0.75 the alpha rises for about 0.25 s until it passes 1, then
		// falls for about 0.7 s until it drops below 0.3, giving a cycle of about 1.4 s. It can
		// overshoot either bound by one frame's step.
		outerGlowColor.a += Time.unscaledDeltaTime * sign * glowSpeed;
		// Testing sign as well keeps the direction from flipping back on every frame while alpha
		// is still past the bound.
		if(outerGlowColor.a > 1  && sign > 0) {
			sign = -1;
		}
		
		if(outerGlowColor.a < 0.3 && sign < 0) {
			sign = 1;
		}
		
		outerGlow.SetTextureColor(outerGlowColor);
	}
	
	void InitCalibrateFinger()
	{
		// Finger hint anchored by Align (1, 1) at a fixed offset, shown while the game waits for
		// accelerometer calibration.
		GuiElementInitParameters initGuiElementParameters = new GuiElementInitParameters 
		{ 
			TexturePath = "Textures/learning_motiongesture_finger",
			TextuteColor = Color.white,
			Position = new Vector2(-68, -48.5f),
			Align = new Vector2(1, 1),
		};
		
		GuiManager.Instance.InitGuiElement(out fingerImage, initGuiElementParameters);
        MissionDescriptionTutorial.MoveGUITextureRealativeItself(ref fingerImage, new Vector2(1, -1));
	}
	
	/// <summary>
	/// Ends the calibration wait: it unlocks the forward axis, unsubscribes, shows the forward
	/// instruction, builds the glow images when no pad is known, and removes the finger hint on
	/// mobile.
	/// </summary>
	void OnCalibrated(object sender, EventArgs e)
	{
		isCalibrated = true;
        PlayerFactory.GetMineHelicopter().ControlAxis.UnLockAxis(HelicopterControlAxis.AxisLock.ForwardAxis);
        GuiManager.Instance.OnCalibrate -= OnCalibrated;
        labelContent.text = !JoystickGameController.IsHasKnowPads ? LocalizationManager.ToLocalizedString(LocalizationKey.TutorialAccelerometrForward) : LocalizationManager.ToLocalizedString(LocalizationKey.TutorialLeftStickForward);
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
        if(!JoystickGameController.IsHasKnowPads)
            InitGuiTextures();
        // fingerImage is null when Init took the known-pad path, since the finger is created only
        // while waiting for calibration.
        if(Version.IsMobileOs && fingerImage != null)
		{
			Destroy(fingerImage.gameObject);
		}
	}
}
