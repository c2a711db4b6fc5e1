/*
 * Defines the tutorial mission: its localized names, menu artwork, level, fixed rewards and the
 * ordered list of tutorial steps, some of which are added only on mobile. GetMissionStates must
 * run first. It resets the exit flag, loads the shared textures and styles, sets the player's
 * IsGod flag and fills the step list that OnUpdate and OnGUI then forward to. Static layout
 * values, styles and helpers (message slide animation, Next button, image placement parameters)
 * are shared with the step classes. On mobile a Quit button opens a confirmation alert, and an
 * animated instructor face is drawn beside the message box. When the final step ends, IsGod is
 * cleared, the tutorial GUI is hidden and a win is reported; Exited then stops all forwarding.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GUI.Elements;

public partial class MissionDescriptionTutorial : Assets.Resources.Objects.Missions.Scripts.MissionDescriptions.MissionDescriptionBase
{
    public static float MessageTop = 130.0f * DeviceMultipliers.SizeMultiplier;
    public static float MessageLeft = 150.0f * DeviceMultipliers.SizeMultiplier;
    public static float MessageHeight = 100.0f * DeviceMultipliers.SizeMultiplier;
    /// <summary>
    /// The width spans from MessageLeft to 50 scaled units short of the right edge. It uses
    /// Screen.width as read when the class is first initialized. For example, a width of 1280 and a
    /// multiplier of 1 give 1280 - 150 - 50 = 1080.
    /// </summary>
    public static float MessageWidth = Screen.width - MessageLeft - 50.0f * DeviceMultipliers.SizeMultiplier;
    /// <summary>
    /// The face sprite sheet is a 4 by 4 grid of 16 frames played at 24 frames per second;
    /// faceFramesStep is one cell's size in UV units.
    /// </summary>
    private float instructorAnimationFps = 24;
    private int totalFrames = 16;
    private int frameInStripe = 4;

    private float frameTime = 0;
    private int currentFrame = 0;

    private Rect faceUvRect = new Rect(0, 0, 0.25f, 0.25f);
    private float faceFramesStep = 0.25f;

    /// <summary>
    /// These are static, so they are loaded or built once and reused by later runs of the mission
    /// and by the step classes.
    /// </summary>
    private static Texture2D instructorsFace = null;
    private static Texture2D nextButtonBgTexture = null;
    private static Texture2D textAreaBg = null;
    private static GUIStyle nextButtonStyle = null;
    private static GUIStyle exitButtonStyle = null;
	public static GUIStyle textAreaStyle = null;

    private Rect faceLabelRect = new Rect();
    private static Rect nextButtonRect;
    private Rect exitButtonRect = new Rect();
    private List<MissionStateBase> missionStates;

    private Texture2D exitButtonBgTexture;

    /// <summary>
    /// AlertHelperEnable gates drawing of the quit confirmation; Exited makes OnUpdate and OnGUI
    /// return immediately once the tutorial is won or quit.
    /// </summary>
    private bool AlertHelperEnable;
    private bool Exited;

    public override string Description
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionTutorial); }
    }

    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialFullName); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningIcon"]; }
    }

    public override string Key
    {
        get { return "Tutorial"; }
    }

    public override global::Level Level
    {
        get { return global::Level.GreatIndustry; }
    }

    public override UnityEngine.Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionLearningPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTutorialShortName); }
    }

    public override float GetMissionEarning()
    {
        return 5000;
    }

    public override float GetMissionExperience()
    {
        return 2000;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        Exited = false;

        // Styles must exist before any step draws, because steps pass textAreaStyle to GUI.Label.
        InitStylesAndTextures();
        EnableGUI();

        BonusObjectManager.DestroyAllObjects();

        missionStates = new List<MissionStateBase>();

        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.IsGod = true;

        MissionTutorialMain mainState = new MissionTutorialMain();
        mainState.Init(manager);

        // Steps appear in the array in the order added. That gives six on desktop and seven on
        // mobile, or eight on mobile when no Apple game controller is connected, because the
        // firing step is skipped when one is.
        missionStates.Add(new MissionTutorialUpDown());
        missionStates.Add(new MissionTutorialCalibrate());
        missionStates.Add(new MissionTutorialFlight());
        missionStates.Add(new MissionTutorialCamera());
        if (Version.IsMobileOs)
            missionStates.Add(new MissionTutorialMotionGesture());
        missionStates.Add(new MissionTutorialAmmo());
        if ( Version.IsMobileOs && ( !Assets.Scripts.Utils.GameControllerApple.IsConnected ))
            missionStates.Add(new MissionTutorialFiring());
        missionStates.Add(new MissionTutorialBot());

        // The last entry is always the bot step, so finishing it is what ends and wins the whole
        // tutorial.
        missionStates[missionStates.Count - 1].MissionStateEnded += FinalMissionEnded;

        return missionStates.ToArray();
    }

    public override void OnUpdate()
    {
        if (Exited)
            return;

        // Every step is forwarded each frame, not only the active one, so each step must check its
        // own state, as the ammo step does in OnGUI.
        foreach (MissionStateBase missionState in missionStates)
        {
            missionState.OnUpdate();
        }
    }

    public override void OnGUI()
    {
        if (Exited)
            return;

        // The current font size is saved and restored at the end so the 24 pt size used here does
        // not carry over into GUI drawn elsewhere.
        FontSize fontSize = FontHelper.CurrentFontSize;
        FontHelper.SetFontSize(FontSize.Pt24);

        // GUI.Button returns true only during the event in which the click lands, so the alert is
        // queued once per press.
        if (Version.IsMobileOs && GUI.Button(exitButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.Quit), exitButtonStyle))
        {
            AlertHelperEnable = true;
            AlertHelper.AddAlert(
                LocalizationManager.ToLocalizedString(LocalizationKey.WantToExitToMenu), 
                LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure), 
                true,
                ConfirmationOnOk,
                null,
                ConfirmationOnCancel );
        }

        foreach (MissionStateBase missionState in missionStates)
        {
            missionState.OnGUI();
        }

        // This is drawn after the steps so the alert appears over their messages; the OK and
        // Cancel callbacks clear the flag.
        if (AlertHelperEnable)
            AlertHelper.OnGui();


        DrawInstructorFace();

        FontHelper.SetFontSize(fontSize);        
    }

    /// <summary>
    /// Grows a message label by 100 pixels per unscaled second and returns whether the caller
    /// should keep animating. The target is the larger of MessageHeight and ForceMessageHeight;
    /// once it is reached with ForceMessageHeight still 0, the text is measured at MessageWidth.
    /// Example with MessageHeight 100 and text needing 160: the label grows to 100, the measure
    /// stores 160 and returns true, growth continues to 160, and then false is returned. Shorter
    /// text instead snaps the label to exactly MessageHeight.
    /// </summary>
    public static bool AnimateGUIMessageSlide(ref Rect labelRect, ref GUIContent labeContent, ref float ForceMessageHeight)
    {
        bool res = true;

        float guiMessageNewLineHeight = ( MessageHeight > ForceMessageHeight) ? MessageHeight : ForceMessageHeight;

        if (labelRect.height < guiMessageNewLineHeight)
        {
            labelRect.height += Time.unscaledDeltaTime * 100;
        }
        else
        {
            res = false;
            if (ForceMessageHeight == 0)
            {
                ForceMessageHeight = GUI.skin.textArea.CalcHeight( labeContent, MessageWidth);
                if (ForceMessageHeight > MessageHeight)
                    res = true;
                else
                    labelRect.height = MessageHeight;
            }
        }

        return res;
    }

    /// <summary>
    /// Returns true only on the GUI event in which the mobile Next button is clicked; on other
    /// platforms nothing is drawn and the result is always false.
    /// </summary>
    public static bool ButtonNext()
    {
        bool res = false;

        if (Version.IsMobileOs)
        {
            if (GUI.Button(nextButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.Next), nextButtonStyle))
            {
                res = true;
            }
        }

        return res;
    }

    /// <summary>
    /// Shifts the image by half its texture size on each axis in the given direction, scaled by the
    /// size multiplier; x is subtracted and y is added. Example: a 64x32 texture with direction (1,
    /// 1) and multiplier 1 moves by -32 in x and +16 in y. Integer halving drops an odd pixel. A
    /// null image or a missing main texture leaves the image unchanged.
    /// </summary>
    public static void MoveGUITextureRealativeItself( ref GuiImage image, Vector2 movingDirection )
    {
        if (image == null)
            return;

        if ( image.MainTexture == null )
            return;

        image.MainTexture.Position = new Vector2(
            image.MainTexture.Position.x - image.MainTexture.Texture.width / 2 * movingDirection.x * DeviceMultipliers.SizeMultiplier,
            image.MainTexture.Position.y + image.MainTexture.Texture.height / 2 * movingDirection.y * DeviceMultipliers.SizeMultiplier);
    }

    /// <summary>
    /// Places a tutorial image left of and below the message box, aligned by its (0, 1) corner.
    /// With multiplier 1 the position is (150 - 100, -(130 + 100) - 30) = (50, -260).
    /// </summary>
    public static GuiElementInitParameters InitTutorialImageParams(string TexturePath, Color color)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            TextuteColor = color,
            Position = new Vector2(MessageLeft - 100, - ( MessageTop + MessageHeight )  - 30),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    public static GuiElementInitParameters InitTutorialImageParams(string TexturePath)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            Position = new Vector2(MessageLeft - 100, -(MessageTop + MessageHeight) - 30),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    /// <summary>
    /// With multiplier 1 this gives (93.3, -325.7). The right, left and down variants below compute
    /// the same position; only the path and color come from the caller.
    /// </summary>
    public static GuiElementInitParameters InitTutorialOuterUpImageParams(string TexturePath, Color color)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            TextuteColor = color,
            Position = new Vector2(MessageLeft - 56.7F, -(MessageTop + MessageHeight) - 95.7F ),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    public static GuiElementInitParameters InitTutorialOuterRightImageParams(string TexturePath, Color color)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            TextuteColor = color,
            Position = new Vector2(MessageLeft - 56.7F, -(MessageTop + MessageHeight) - 95.7F ),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    public static GuiElementInitParameters InitTutorialOuterLeftImageParams(string TexturePath, Color color)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            TextuteColor = color,
            Position = new Vector2(MessageLeft - 56.7F, -(MessageTop + MessageHeight) - 95.7F ),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    public static GuiElementInitParameters InitTutorialOuterDownImageParams(string TexturePath, Color color)
    {
        GuiElementInitParameters pars = new GuiElementInitParameters
        {
            TexturePath = TexturePath,
            TextuteColor = color,
            Position = new Vector2(MessageLeft - 56.7F, -(MessageTop + MessageHeight) - 95.7F ),
            Align = new Vector2(0, 1),
        };

        return pars;
    }

    /// <summary>
    /// Runs when the last step raises MissionStateEnded. Exited is set before the win is reported,
    /// so no step is updated or drawn afterwards.
    /// </summary>
    private void FinalMissionEnded(object sender, System.EventArgs e)
    {
        Helicopter player = PlayerFactory.GetMineHelicopter();
        player.IsGod = false;
        GuiManager.Instance.HideGuiElements();
        Exited = true;
        DisableGUI();
        OnMissionWin(new System.EventArgs());
    }

    private void ConfirmationOnOk( object[] objects )
    {
        PlayerFactory.GoToMenu();
        AlertHelperEnable = false;
        Exited = true;
    }

    private void ConfirmationOnCancel( object[] objects )
    {
        AlertHelperEnable = false;
    }

    /// <summary>
    /// Loads the shared textures and builds the styles only once, but recomputes the button and
    /// face rectangles on every call. The mobile button textures must load from these Resources
    /// paths, because their width and height size the rectangles.
    /// </summary>
    private void InitStylesAndTextures()
    {
        if (Version.IsMobileOs)
        {
            if (exitButtonBgTexture == null)
            {
                exitButtonBgTexture = (Texture2D)Resources.Load("Textures/learning_exitbutton");
            }

            if (exitButtonStyle == null)
            {
                exitButtonStyle = new GUIStyle(GUI.skin.button);

                exitButtonStyle.hover.background = exitButtonStyle.active.background = exitButtonStyle.focused.background = exitButtonStyle.normal.background = exitButtonBgTexture;
                exitButtonStyle.hover.textColor = exitButtonStyle.active.textColor = exitButtonStyle.focused.textColor = exitButtonStyle.normal.textColor = Color.black;
                exitButtonStyle.alignment = TextAnchor.LowerCenter;
            }

            // The quit button sits at the message box's left edge and the Next button at its right
            // edge. Both sit directly above the box, since each top is MessageTop minus the
            // button's scaled height.
            exitButtonRect = new Rect(
                MessageLeft,
                MessageTop - exitButtonBgTexture.height * DeviceMultipliers.SizeMultiplier,
                exitButtonBgTexture.width * DeviceMultipliers.SizeMultiplier,
                exitButtonBgTexture.height * DeviceMultipliers.SizeMultiplier);

            if (nextButtonBgTexture == null)
            {
                nextButtonBgTexture = (Texture2D)Resources.Load("Textures/learning_nextbutton");
            }

            if (nextButtonStyle == null)
            {
                nextButtonStyle = new GUIStyle(GUI.skin.button);

                nextButtonStyle.hover.background = nextButtonStyle.active.background = nextButtonStyle.focused.background = nextButtonStyle.normal.background = nextButtonBgTexture;
                nextButtonStyle.hover.textColor = nextButtonStyle.active.textColor = nextButtonStyle.focused.textColor = nextButtonStyle.normal.textColor = Color.black;
                nextButtonStyle.alignment = TextAnchor.LowerCenter;
            }

            nextButtonRect = new Rect(
                MessageLeft + MessageWidth - nextButtonBgTexture.width * DeviceMultipliers.SizeMultiplier,
                MessageTop - nextButtonBgTexture.height * DeviceMultipliers.SizeMultiplier,
                nextButtonBgTexture.width * DeviceMultipliers.SizeMultiplier,
                nextButtonBgTexture.height * DeviceMultipliers.SizeMultiplier);
        }

        if (textAreaBg == null)
        {
            textAreaBg = (Texture2D)Resources.Load("Textures/learningBox");
        }
        
        if (textAreaStyle == null)
        {
            textAreaStyle = new GUIStyle(GUI.skin.textArea);
            textAreaStyle.normal.background = textAreaStyle.hover.background = textAreaStyle.active.background = textAreaBg;
            textAreaStyle.imagePosition = ImagePosition.ImageLeft;
            textAreaStyle.alignment = TextAnchor.MiddleCenter;
            textAreaStyle.hover.textColor = textAreaStyle.active.textColor = textAreaStyle.focused.textColor = textAreaStyle.normal.textColor = Color.black;
        }

        faceLabelRect = new Rect(MessageLeft - 100.0f * DeviceMultipliers.SizeMultiplier, MessageTop, 100.0f * DeviceMultipliers.SizeMultiplier, MessageHeight);

        instructorsFace = (Texture2D)Resources.Load("Textures/instructor_all");
    }

    private void DrawInstructorFace()
    {
        // The face is advanced and drawn only on Repaint, because OnGUI runs for several events
        // per frame and would otherwise add the frame time more than once.
        if (Event.current.type.Equals(EventType.Repaint))
        {
            frameTime += Time.unscaledDeltaTime;
            if (frameTime > 1f / instructorAnimationFps)
            {
                currentFrame++;
                frameTime = 0f;
            }

            // Maps the counter into the 4x4 grid; UV y counts from the bottom, so row 0 is the top
            // cell at 0.75. Example: frame 6 gives row 1 and column 2, so x = 0.5 and y = 0.5.
            int row = (currentFrame % totalFrames) / frameInStripe;
            int indexInRow = currentFrame % frameInStripe;

            faceUvRect.x = indexInRow * faceFramesStep;
            faceUvRect.y = 0.75f - row * faceFramesStep;

            Graphics.DrawTexture(faceLabelRect, instructorsFace, faceUvRect, 0, 0, 0, 0);
        }
    }

    private void EnableGUI()
    {
        if (GameContent.Instance.TutorialGuiObject != null)
        {
            GameContent.Instance.TutorialGuiObject.active = true;
        }
    }

    private void DisableGUI()
    {
        if (GameContent.Instance.TutorialGuiObject != null)
        {
            GameContent.Instance.TutorialGuiObject.active = false;
        }
    }
}
