/*
 * Builds the in-game heads-up display and turns player input into values other code polls. Awake
 * publishes the component through the static Instance. Start measures Scale, creates the buttons,
 * labels, icons and crosshair, and initialises the helper objects. Each frame, Update reads touch
 * buttons, the various pads, the keyboard or the accelerometer into the Is…Pressed flags, and the
 * GetAxis methods return stick or tilt values on demand. Update then cycles the camera view, moves
 * the radar and indicators, and animates the warning icons. Most public methods dereference
 * elements created in Start, and the axes and fire flags stay at zero or false until IsCalibrated
 * is true.
 */
using System;
using Irrelevant.Assets.Scripts.Menu;
using System.Collections.Generic;
using System.Globalization;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.MManager;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Font = Irrelevant.Assets.Scripts.GUI.Font;
using Random = UnityEngine.Random;

/// <summary>
/// Класс GUI. В нем происходит первоначальная инициализация элементов GUI,
/// а также он предоставляет интерфейс для управления явлениями GUI.
/// </summary>
public class GuiManager : UnityBehaviour
{
    /// <summary>
    /// Weapon buttons are created in Start from the armoury selection, and their textures are
    /// swapped later by the count setters. The count setters and Update read buttonFireBullet,
    /// buttonFireRocket and buttonFireAutoAimingRocket, so these buttons must exist before those
    /// members run.
    /// </summary>
    private GuiButtonLabel buttonFireAutoAimingRocket;
    private GuiButtonLabel buttonFireBullet;
    private GuiButtonLabel buttonFireRocket;
    private GuiButton buttonFireAll;
    private GuiButtonLabel buttonActives;
    private GuiButton buttonMenu;
    private Irrelevant.Assets.Scripts.GUI.GuiFacebookButton buttonFacebook;
    /// <summary>
    /// Start creates buttonCamera and buttonCalibrate only on a mobile OS, so on other platforms
    /// they stay null. Update therefore checks buttonCamera for null, while it reads
    /// buttonCalibrate only inside its mobile branch.
    /// </summary>
    private GuiButton buttonCamera;
    private GuiButton buttonCalibrate;

    /// <summary>
    /// These transforms are found by child name under the crosshair prefab that InitImageCrossHair
    /// parents to the main camera. UpdateCrossHairIndicators rotates the height and speed needles.
    /// </summary>
    private Transform crossHairTransform;
    private Transform crossHairHeightTransform;
    private Transform crossHairSpeedTransform;
    private Transform crossHairTargetTransform;
    /// <summary>
    /// This is the first child of "cursor t". CrossHairVisibility and Update keep it active only
    /// while crossHairTarget is set.
    /// </summary>
    private GameObject crossHairTargetTransformChildObject;
    private GuiTarget crossHairTarget;
    private Transform crosshairAltTrans;
    /// <summary>
    /// Set to the full screen once, in InitImageCrossHair. Each frame it is passed to
    /// crossHairTarget.MoveToBounds.
    /// </summary>
    private Rect crosshairScreenSpaceRect;
    private Material crossHairEnergyMaterial;
    private Material crossHairAltMaterial;
    /// <summary>
    /// These two come from sharedMaterials of the "bg_static" renderer, slots 1 and 2. Unity shares
    /// such materials, so the digit values set on them reach every renderer that uses the same
    /// material.
    /// </summary>
    private Material crossHairAltMaterialHeight;
    private Material crossHairAltMaterialSpeed;

    private GuiAutoAim autoAim;
    private GuiMessages messages;
    private GuiBulletHoles bulletHoles;
    private float fpsTimer;

    /// <summary>
    /// Cached copies of the last value each setter accepted. A setter compares against its cache
    /// and skips all label and texture work when the value has not changed.
    /// </summary>
    private int health;
    private int shieldHealth;
    private int bulletsCount;
    /// <summary>
    /// A value of -1 means not yet read. The bullet, rocket and missile setters fill their maximum
    /// from the player's HelicopterInfo the first time the matching default item is selected and a
    /// helicopter exists. After that the value is no longer negative, so it is not read again.
    /// </summary>
    private int maxBulletsCount = -1;
    private int activesCount;
    private int rocketsCount;
    private int maxRocketsCount = -1;
    private int autoAimingRocketsCount;
    private int maxAutoAimingRocketsCount = -1;
    /// <summary>
    /// A value of -1 means no learning stage is active. Once ShowLearningGUIElements stores a stage
    /// of 0 or more, ShowGuiElements shows only that stage's subset.
    /// </summary>
    private int learningStage = -1;
    /// <summary>
    /// Horizontal offset of the menu button from the right edge. Start sets it before the buttons
    /// are created. The camera and calibrate buttons are placed from it: with -252, the camera sits
    /// at -412 - (-252) = -160 and calibrate at -316 - (-252) = -64.
    /// </summary>
    private float buttonPausePosition = -252;

    private GuiLabel backGroundElement;
    private GuiLabel labelHealth;
    private GuiLabel labelTimer;
    private GuiLabel labelLives;
    private GuiLabel labelRing;
    private GuiLabel labelShar;
    private GuiLabel labelCountdown;
    private GuiButton imageButtonRocketAlarm;
    private GuiImage imageParktronic;
    private GuiImage imageMaxHeight;

    /// <summary>
    /// Flicker amplitudes for the warning icons, where 0 means no flicker. Update rewrites an
    /// icon's alpha only while its amplitude is above 0. That is why each hide method sets its
    /// amplitude back to 0.
    /// </summary>
    private float rocketAlarmAnimation;
    private float parktronicAnimation;
    private float heightAnimation;

    /// <summary>
    /// The on-screen joystick. Start creates it only on a mobile OS when neither
    /// GameControllerApple nor JoystickGameController reported a pad. The axis methods read
    /// joy.position only in their final touch fallback.
    /// </summary>
    private Joystick joy;
    public GameObject JoystickPrefab;
    /// <summary>
    /// An accelerometer reading taken by Calibrate and kept in Profile.ProfileData. Start reloads
    /// it on mobile. The tilt branches of the axis methods subtract it from Input.acceleration, so
    /// the pose at calibration reads as zero.
    /// </summary>
    private Vector3 calibration;
    public GameObject GuiTestObj;
    /// <summary>
    /// These hold the touch-and-hold state for the back view in CheckBackCamera: how long the
    /// finger has stayed in the zone, whether a hold is in progress, and which finger started it.
    /// </summary>
    private float backCameraTimer;
    private bool isBeginBackView;
    private int backViewFinger;
    /// <summary>
    /// Running sum of instantaneous frame rates and the sample count, averaged and reset by ShowFps
    /// every 0.3 seconds.
    /// </summary>
    private float fpses;
    private int fpsesCount;
    private Renderer crossHairLockedRenderer;

    /// <summary>
    /// Edge detector for the camera-cycle input. It goes false after one switch and back to true
    /// only once no camera input is held. Holding the button therefore advances the view once, not
    /// every frame.
    /// </summary>
    private bool isCameraRelease = true;
    /// <summary>
    /// These helpers are constructed with the component, so the fields themselves are never null.
    /// Several still need Init(Scale) in Start before their positions are right.
    /// </summary>
    private readonly Irrelevant.Assets.Scripts.GUI.GuiPlayersRating playersRating = new Irrelevant.Assets.Scripts.GUI.GuiPlayersRating();
    private readonly Irrelevant.Assets.Scripts.GUI.GuiDeathmatchRatings deathmatchRating = new Irrelevant.Assets.Scripts.GUI.GuiDeathmatchRatings();
    private readonly Irrelevant.Assets.Scripts.GUI.GuiSaveStatistics saveStatistics = new Irrelevant.Assets.Scripts.GUI.GuiSaveStatistics();
    private readonly Irrelevant.Assets.Scripts.GUI.GuiLearningMessages learningMessages = new Irrelevant.Assets.Scripts.GUI.GuiLearningMessages();
    private readonly GuiMissionObjectHealth missionObjectHealth = new GuiMissionObjectHealth();
    private readonly GuiSlideAnalyser slideAnalyser = new GuiSlideAnalyser();

    /// <summary>
    /// Отступы иконок предупреждений
    /// </summary>
    public static Vector2 imageRocketAlarmPos = new Vector2(-85f, -295f);
    /// <summary>
    /// Both offsets are static and read only when InitImageRocketAlarm and InitImageParktronic run
    /// in Start. Changing them afterwards does not move images already created.
    /// </summary>
    public static Vector2 imageParktronicPos = new Vector2(-200f, -140f);

    /// <summary>
    /// Событие калибровки.
    /// </summary>
    public event EventHandler OnCalibrate;

    /// <summary>
    /// Событие смены камры.
    /// </summary>
    public event EventHandler OnCamera;

    /// <summary>
    /// Screen height divided by 640, set in Start; it is 0 before then. For example, a screen 1080
    /// pixels high gives 1.6875. InitGuiElement multiplies every element's scale by it, and the
    /// rating, statistics, auto-aim, message and bullet-hole helpers receive it.
    /// </summary>
    public float Scale { get; private set; }

    /// <summary>
    /// Assigned in Awake and cleared in OnDestroy. The static InitializeCameraView reads this
    /// component's state through it.
    /// </summary>
    public static GuiManager Instance { get; private set; }

    /// <summary>
    /// This is false whenever CommonGameObject.Instance is missing. Every GetAxis method and every
    /// fire flag except IRCM and pause yields 0 or false until Calibrate sets it.
    /// </summary>
    private bool IsCalibrated
    {
        get { return CommonGameObject.Instance != null && CommonGameObject.Instance.IsCalibrated; }
    }

    /// <summary>
    /// The label shows the sum of Health and ShieldHealth, so either setter rewrites the same text.
    /// For example, health 80 with shield 20 displays "100". Both setters dereference labelHealth,
    /// so the label must have been created.
    /// </summary>
    [HideInInspector]
    public int Health
    {
        get
        {
            return health;
        }
        set
        {
            if (health != value)
            {
                health = value;
                labelHealth.Text = (Health + ShieldHealth).ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Shares the health label with Health. Update also colours that label green for as long as
    /// this value is above 0.
    /// </summary>
    [HideInInspector]
    public int ShieldHealth
    {
        get
        {
            return shieldHealth;
        }
        set
        {
            if (shieldHealth != value)
            {
                shieldHealth = value;
                labelHealth.Text = (Health + ShieldHealth).ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// While this is above 0 and no shield is left, Update makes the health label pulse red.
    /// </summary>
    [HideInInspector]
    public float HealthAnimation { get; set; }

    /// <summary>
    /// The getter returns ArmoryManager.CountActive, while the setter compares against the cached
    /// activesCount. A change made directly on ArmoryManager therefore does not count as a change
    /// here.
    /// </summary>
    [HideInInspector]
    public int ActivesCount
    {
        get
        {
            return ArmoryManager.CountActive;
        }
        set
        {
            if (activesCount != value)
            {
                // The & operator binds tighter than ||, so this is true only when the count
                // crosses zero. For example, 3 → 0 or 0 → 2 gives true, and 3 → 5 gives false.
                // Only such a crossing swaps the texture.
                var selectedImageChanging = (value <= 0) & (activesCount > 0) || (value > 0) & (activesCount <= 0);
                ArmoryManager.CountActive = value;
                activesCount = value;

                if (buttonActives != null)
                {
                    buttonActives.SetCount(1, 1);
                    // Zero or a negative count leaves the button text empty rather than showing
                    // "0".
                    buttonActives.Text = activesCount > 0 ? activesCount.ToString(CultureInfo.InvariantCulture) : string.Empty;

                    if (selectedImageChanging)
                    {
                        // With stock left, the button shows the selected active item's texture; at
                        // zero or below it shows the "active_off" texture.
                        buttonActives.SetTexturePath(activesCount > 0 ? GetArmoryTexturePath(ArmoryManager.SelectedActive) : "Textures/ArmoryMenu/active_off");

                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads and writes ArmoryManager.CountGun and keeps bulletsCount as its cache. An empty
    /// magazine falls back to the default gun.
    /// </summary>
    [HideInInspector]
    public int BulletsCount
    {
        get
        {
            return ArmoryManager.CountGun;
        }
        set
        {
            if (bulletsCount != value)
            {
                // если одни боеприпасы сменились на отсутствие боеприпасов - 
                // надо сменить селектед имедж. и наоборот
                var selectedImageChanging = value <= 0 & bulletsCount > 0 ||
                                            value > 0 & bulletsCount <= 0 && ArmoryManager.SelectedGun == ArmoryItem.GunDefault;

                // The & operator binds tighter than &&, and || binds looser than both. The test
                // above therefore reads: a drop to zero, or a rise from zero while GunDefault is
                // selected. So 10 → 0 swaps the image whichever gun is selected, but 0 → 10 swaps
                // it only for GunDefault.
                var itemChanged = false;
                ArmoryManager.CountGun = value;
                bulletsCount = value;
                // Only exactly zero reverts the selection. The count is written again after
                // SelectGun, so CountGun ends at zero once the selection has changed, and
                // itemChanged forces the texture update.
                if (value == 0)
                {
                    ArmoryManager.SelectGun(ArmoryItem.GunDefault);
                    ArmoryManager.CountGun = value;
                    bulletsCount = value;
                    itemChanged = true;
                }

                if (buttonFireBullet != null)
                {
                    // The maximum is read lazily here because the player's helicopter may not
                    // exist yet when the first count arrives.
                    if (maxBulletsCount < 0 && ArmoryManager.SelectedGun == ArmoryItem.GunDefault)
                    {
                        var helicopter = PlayerFactory.GetMineHelicopter();
                        if (helicopter != null && helicopter.HelicopterInfo != null)
                        {
                            maxBulletsCount = helicopter.HelicopterInfo.MaxBulletsCount.Value;
                        }
                    }

                    buttonFireBullet.SetCount(1, 1);
                    buttonFireBullet.Text = bulletsCount.ToString(CultureInfo.InvariantCulture);
                    // While bullets remain, the selected gun's texture is shown; at zero or below
                    // the "gun_off" texture is used.
                    if (selectedImageChanging || itemChanged)
                        buttonFireBullet.SetTexturePath(bulletsCount > 0 ? GetArmoryTexturePath(ArmoryManager.SelectedGun) : "Textures/ArmoryMenu/gun_off");

                }
            }
        }
    }

    /// <summary>
    /// Works like BulletsCount, except that the two flags have swapped names. itemChanged holds the
    /// zero-crossing test (with the same precedence as in BulletsCount), and selectedImageChanging
    /// marks the revert to RocketDefault.
    /// </summary>
    [HideInInspector]
    public int RocketsCount
    {
        get
        {
            return ArmoryManager.CountRocket;
        }
        set
        {
            if (rocketsCount != value)
            {
                var selectedImageChanging = false;
                var itemChanged = (value <= 0) & (rocketsCount > 0) ||
                                  (value > 0) & (rocketsCount <= 0) && ArmoryManager.SelectedRocket == ArmoryItem.RocketDefault;

                ArmoryManager.CountRocket = value;
                rocketsCount = value;
                // At exactly zero the rocket selection returns to RocketDefault, and both counts
                // are rewritten after the switch.
                if (value == 0)
                {
                    ArmoryManager.SelectRocket(ArmoryItem.RocketDefault);
                    rocketsCount = value;
                    ArmoryManager.CountRocket = value;
                    selectedImageChanging = true;
                }

                // Unlike the bullet setter, this part is not wrapped in a button null check.
                // buttonFireRocket is used directly below, so the setter needs Start to have
                // created it.
                if (maxRocketsCount < 0 && ArmoryManager.SelectedRocket == ArmoryItem.RocketDefault)
                {
                    var helicopter = PlayerFactory.GetMineHelicopter();
                    if (helicopter != null && helicopter.HelicopterInfo != null)
                    {
                        maxRocketsCount = PlayerFactory.GetMineHelicopter().HelicopterInfo.MaxRocketsCount.Value;
                    }
                }

                buttonFireRocket.SetCount(1, 1);
                buttonFireRocket.Text = rocketsCount.ToString(CultureInfo.InvariantCulture);
                // Either flag swaps the texture: the selected rocket's image while rockets remain,
                // or "rocket_off" at zero or below.
                if (itemChanged || selectedImageChanging)
                    buttonFireRocket.SetTexturePath(rocketsCount > 0 ? GetArmoryTexturePath(ArmoryManager.SelectedRocket) : "Textures/ArmoryMenu/rocket_off");

            }
        }
    }

    /// <summary>
    /// Follows the rocket pattern for ArmoryManager.CountMissile. It does not call SetCount,
    /// because Update drives the count display itself while the nuclear missile is selected.
    /// </summary>
    [HideInInspector]
    public int AutoAimingRocketsCount
    {
        get
        {
            return ArmoryManager.CountMissile;
        }
        set
        {
            if (autoAimingRocketsCount != value)
            {
                var selectedImageChanging = (value <= 0) & (autoAimingRocketsCount > 0) ||
                                  (value > 0) & (autoAimingRocketsCount <= 0) && ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault;

                var itemChanged = false;
                ArmoryManager.CountMissile = value;
                autoAimingRocketsCount = value;
                // At exactly zero the selection returns to MissileDefault, and the count is
                // rewritten after the switch.
                if (value == 0)
                {
                    ArmoryManager.SelectMissile(ArmoryItem.MissileDefault);
                    ArmoryManager.CountMissile = value;
                    autoAimingRocketsCount = value;
                    itemChanged = true;
                }

                if (maxAutoAimingRocketsCount < 0 && ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault)
                {
                    var helicopter = PlayerFactory.GetMineHelicopter();
                    if (helicopter != null && helicopter.HelicopterInfo != null)
                    {
                        maxAutoAimingRocketsCount = PlayerFactory.GetMineHelicopter().HelicopterInfo.MaxAutoAimingRocketsCount.Value;
                    }
                }

                // buttonFireAutoAimingRocket is used without a null check, so this setter also
                // needs Start to have run.
                buttonFireAutoAimingRocket.Text = autoAimingRocketsCount.ToString(CultureInfo.InvariantCulture);
                if (selectedImageChanging || itemChanged)
                    buttonFireAutoAimingRocket.SetTexturePath(autoAimingRocketsCount > 0 ? GetArmoryTexturePath(ArmoryManager.SelectedMissile) : "Textures/ArmoryMenu/missile_off");
            }
        }
    }

    /// <summary>
    /// Update recomputes these flags every frame. Other code only reads them. IsActivesPressed is
    /// set only in the mobile touch branch and on desktop, so with a pad it keeps its last value.
    /// IsFacebookPressed is updated only on iOS.
    /// </summary>
    [HideInInspector]
    public bool IsFireIRCMPressed { get; private set; }

    [HideInInspector]
    public bool IsFireBulletPressed { get; private set; }

    [HideInInspector]
    public bool IsActivesPressed { get; private set; }

    [HideInInspector]
    public bool IsFireRocketPressed { get; private set; }

    [HideInInspector]
    public bool IsFireAutoAimingRocketPressed { get; private set; }

    [HideInInspector]
    public bool IsPauseMenuPressed { get; private set; }

    [HideInInspector]
    public bool IsFacebookPressed { get; private set; }

    /// <summary>
    /// Положение вида от камеры.
    /// </summary>
    [HideInInspector]
    public CameraState CameraView
    {
        // The view lives in Profile.ProfileData rather than in a field, so the choice made here is
        // kept with the profile data. Update cycles it on camera input.
        get { return Profile.ProfileData.CameraView; }
        set { Profile.ProfileData.CameraView = value; }
    }

    /// <summary>
    /// Flipped by Update whenever CheckBackCamera disagrees with it, followed by
    /// InitializeCameraView. While it is true, none of the weapon fire flags can be set.
    /// </summary>
    [HideInInspector]
    public bool IsBackCamera { get; private set; }

    /// <summary>
    /// The getter reads crossHairTransform, so it requires InitImageCrossHair to have run. The
    /// setter turns the whole crosshair tree on or off and then re-applies the rule that the target
    /// child is active only when a target exists, even when showing.
    /// </summary>
    public  bool CrossHairVisibility
    {
        get { return crossHairTransform.gameObject.activeInHierarchy; }
        set
        {
            SetActiveWithAllChild(crossHairTransform, value);
            crossHairTargetTransformChildObject.SetActive(crossHairTarget != null);
        }
    }

    /// <summary>
    /// Part codes are 0 for the info labels, 1 for the joystick, 2 for the top buttons and ratings,
    /// 3 for the fire buttons, and 4 for the crosshair. Any other value does nothing.
    /// </summary>
    public void HideShowElementsParts(bool show, int part)
    {
        switch (part)
        {
            case 0:
                ShowOrHideGuiElements(show, labelHealth, labelTimer, labelLives, labelRing, labelShar);
                // Hiding part 0 destroys the health label rather than just hiding it. Unity's
                // overloaded null check reports a destroyed component as null, so showing part 0
                // later builds a fresh one through InitLabelHealth.
                if (show)
                {
                    if (labelHealth == null)
                    {
                        InitLabelHealth();
                    }
                }
                else if (labelHealth != null)
                {
                    Destroy(labelHealth);
                }
                break;
            case 1:
                if (joy != null)
                {
                    joy.Visible = show;
                }
                break;
            case 2:
                ShowOrHideGuiElements(show, buttonCalibrate, buttonCamera, buttonMenu);
                playersRating.Visible = show;
                break;
            case 3:
                ShowOrHideGuiElements(show, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket, buttonFireAll);
                break;
            case 4:
                CrossHairVisibility = show;
                break;
        }
    }

    /// <summary>
    /// Показать все элементы GUI.
    /// </summary>
    public void ShowGuiElements()
    {
        // A running countdown takes precedence: only the countdown label is shown, created on
        // first use, and everything else keeps its current state. GameContent.Instance must exist
        // here.
        if (GameContent.Instance.countdown)
        {
            if (labelCountdown == null)
            {
                InitLabelCountdown();
            }
            ShowOrHideGuiElement(labelCountdown, true);
            return;
        }
        ShowOrHideGuiElement(labelCountdown, false);

        // During a learning stage the full set is not shown. Only the elements that stage unlocks
        // appear.
        if (learningStage >= 0)
        {
            ShowLearningGUIElements(learningStage);
            return;
        }
        ShowOrHideGuiElements(true, labelHealth, buttonFireBullet, buttonFireRocket, buttonActives, buttonFireAutoAimingRocket, buttonMenu, buttonCamera, buttonCalibrate, labelTimer, labelLives, labelRing, labelShar, imageButtonRocketAlarm, imageMaxHeight, imageParktronic, backGroundElement, buttonFireAll);
        // The chained assignment sets all five to true from right to left. buttonFacebook and
        // autoAim are not null-checked here, so this needs Start to have run.
        playersRating.Visible = buttonFacebook.Visible = autoAim.Visible = deathmatchRating.Visible = saveStatistics.Visible = true;

        CrossHairVisibility = true;
        slideAnalyser.Enabled = true;

        if (joy != null)
        {
            joy.Visible = true;
        }

        // When a mission video is playing, the elements shown just above are hidden again, leaving
        // the video layout.
        if (MissionDescriptionVideo.IsVideoPlay)
        {
            HideVideoGUIElements();
        }
    }

    /// <summary>
    /// Скрывает показанные элементы GUI.
    /// </summary>
    public void HideGuiElements()
    {
        // The list includes labelCountdown, so this also clears a countdown that ShowGuiElements
        // displayed. ShowOrHideGuiElements skips any element that is still null.
        ShowOrHideGuiElements(false, labelHealth, buttonFireBullet, buttonFireRocket, buttonActives,
            buttonFireAutoAimingRocket, buttonMenu, buttonCamera, buttonCalibrate,
            labelTimer, labelLives, labelRing, labelShar, imageButtonRocketAlarm, imageMaxHeight, imageParktronic, labelCountdown, backGroundElement, buttonFireAll);
        if (playersRating != null)
        {
            playersRating.Visible = false;
        }

        if (autoAim != null)
        {
            autoAim.Visible = false;
        }

        if (buttonFacebook != null)
        {
            buttonFacebook.Visible = false;
        }

        saveStatistics.Visible = deathmatchRating.Visible = false;
        CrossHairVisibility = false;
        slideAnalyser.Enabled = false;

        if (joy != null)
        {
            joy.Visible = false;
        }
    }

    /// <summary>
    /// Устанавливает значение зоны захвата цели.
    /// </summary>
    /// <param name="gt">Объект класса GuiTarget.</param>
    public void SetGuiTarget(GuiTarget gt)
    {
        // Only one target exists at a time, so the previous one is destroyed first. Passing null
        // clears the target, and Update then deactivates the target child object.
        if (crossHairTarget != null)
        {
            crossHairTarget.Destroy();
        }

        crossHairTarget = gt;
    }

    /// <summary>
    /// Null entries are allowed and skipped, because ShowOrHideGuiElement checks each element.
    /// </summary>
    private static void ShowOrHideGuiElements(bool isShow, params GuiElementBase[] elements)
    {
        foreach (var element in elements)
        {
            ShowOrHideGuiElement(element, isShow);
        }
    }

    private static void ShowOrHideGuiElement(GuiElementBase guiElement, bool isShow)
    {
        if (guiElement != null)
        {
            guiElement.Visible = isShow;
        }
    }

    /// <summary>
    /// Показать все элементы GUI в обучении.
    /// </summary>
    public void ShowLearningGUIElements(int stage)
    {
        // Stages build on each other and this method only shows elements; it never hides ones from
        // earlier stages. For example, stage 3 shows the fire buttons, auto-aim and joystick plus
        // calibrate, the camera button and swipe detection, while the timer, alarm and health
        // appear only from stage 5 and 6.
        ShowOrHideGuiElements(true, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket, buttonFireAll);
        autoAim.Visible = true;
        learningStage = stage;
        if (joy != null)
        {
            joy.Visible = true;
        }

        if (stage > 0 && buttonCalibrate != null)
        {
            buttonCalibrate.Visible = true;
        }

        if (stage > 1)
        {
            ShowOrHideGuiElements(true, buttonCamera);
        }

        if (stage > 2)
        {
            slideAnalyser.Enabled = true;
        }

        if (stage > 3)
        {
            ShowOrHideGuiElements(true, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket);
            autoAim.Visible = true;
        }

        if (stage > 4)
        {
            labelTimer.Visible = true;
            imageButtonRocketAlarm.Visible = true;
        }

        if (stage > 5)
        {
            labelHealth.Visible = true;
        }
    }

    /// <summary>
    /// Скрывает все элементы GUI для показа видео.
    /// </summary>
    public void HideVideoGUIElements()
    {
        // Leaves labelTimer, buttonMenu, buttonFireAll, labelCountdown and playersRating
        // untouched, so they stay as they were during the video.
        ShowOrHideGuiElements(false, labelHealth, buttonFireBullet, buttonFireRocket, buttonActives, buttonFireAutoAimingRocket, buttonCamera, buttonCalibrate,
            labelLives, labelRing, labelShar, imageButtonRocketAlarm, imageMaxHeight, imageParktronic, backGroundElement);
        if (autoAim != null)
        {
            autoAim.Visible = false;
        }

        if (buttonFacebook != null)
        {
            buttonFacebook.Visible = false;
        }

        saveStatistics.Visible = deathmatchRating.Visible = false;
        CrossHairVisibility = false;

        if (joy != null)
        {
            joy.Visible = false;
        }

        // Moves the menu button to x -64, the corner the hidden calibrate and camera buttons
        // normally occupy. Nothing in this method moves it back.
        buttonMenu.SetElementPosition(new Vector2(-64, -48.5f), new Vector2(1, 1), Scale);
    }

    /// <summary>
    /// Sources are tried in a fixed priority: uncalibrated returns 0, then SixtyBeat,
    /// BDAController, GameControllerApple, JoystickGameController, the desktop keyboard, and
    /// finally the touch joystick. The first active source wins, even if a later one is also
    /// present.
    /// </summary>
    public float GetAxisX()
    {
        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            return SixtyBeat.State.x1;
        }

        if (BDAController.IsActive)
        {
            return BDAController.AxisX;
        }

        if (GameControllerApple.IsConnected)
        {
            return GameControllerApple.AxisX;
        }

        if (JoystickGameController.IsHasKnowPads)
        {
            return JoystickGameController.AxisX;
        }

        // On a computer there is no stick or tilt: the keyboard's axes, those the helicopter flies
        // by (Helicopter.ReadInput), stand for them.
        if (!Version.IsMobileOs)
        {
            return Input.GetAxis("Strafe");
        }

        // Only half of the stick's travel is passed on, so a full deflection of 1 returns 0.5. joy
        // exists only when Start found no pad.
        return joy.position.x * 0.5f;
    }

    /// <summary>
    /// With ControlType 1, Y and Z swap sources: Y becomes the negated Z computed without the
    /// control-type check. Passing false stops GetAxisY and GetAxisZ from calling each other
    /// endlessly.
    /// </summary>
    public float GetAxisY(bool checkControlType = true)
    {
        if(checkControlType && Options.ControlType == 1)
            return -GetAxisZ(false);

        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            return SixtyBeat.State.y1;
        }

        if (BDAController.IsActive)
        {
            return -BDAController.AxisY;
        }

        if (GameControllerApple.IsConnected)
        {
            return GameControllerApple.AxisY;
        }

        if (JoystickGameController.IsHasKnowPads)
        {
            return JoystickGameController.AxisY;
        }

        if (!Version.IsMobileOs)
        {
            return Input.GetAxis("Altitude");
        }

        // Called with false, or with ControlType 0, this returns the touch stick. So the tilt code
        // below runs only when ControlType is neither 0 nor 1.
        if (!checkControlType || Options.ControlType == 0)
        {
            return joy.position.y * 0.5f;
        }

        // The tilt along y since calibration is scaled by sensitivity and clamped to the range -1
        // to 1. For example, a change of 0.2 at sensitivity 3 gives 0.6. The final line returns
        // -0.6 in LandscapeLeft and 0.6 in any other orientation.
        var rotation = (Input.acceleration - calibration).y * Profile.ProfileData.AccelerometerHorizontalSensitivity;

        if (rotation > 1)
        {
            rotation = 1;
        }

        if (rotation < -1)
        {
            rotation = -1;
        }

        return -(Screen.orientation == ScreenOrientation.LandscapeLeft ? rotation : -rotation);
    }

    /// <summary>
    /// This returns a constant 0 on every platform and input source.
    /// </summary>
    public float GetAxisVerticalCamera()
    {
        return 0;
    }

    /// <summary>
    /// GetAxisY(false) returns the touch stick on mobile. With ControlType 1, Z therefore comes
    /// from the stick, while Y uses this method's tilt branch, negated.
    /// </summary>
    public float GetAxisZ(bool checkControlType = true)
    {
        if (checkControlType && Options.ControlType == 1)
            return GetAxisY(false);

        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            // The SixtyBeat value here is scaled by sensitivity and by 0.5, but it is not clamped.
            return SixtyBeat.State.y2*Profile.ProfileData.AccelerometerVerticalSensitivity * 0.5f;
        }

        if (BDAController.IsActive)
        {
            return -BDAController.AxisRZ;
        }

        // A held D-pad direction overrides the analogue stick. The stick's LEFTY value is negated,
        // so pushing it one way gives the opposite sign to its raw reading.
        if (JoystickGameController.IsHasKnowPads)
        {
            if (JoystickGameController.isDown(ControllerButtons.DOWN))
                return -1;
            if (JoystickGameController.isDown(ControllerButtons.UP))
                return 1;
            return -JoystickGameController.getAnalog(ControllerAnalogs.LEFTY);
        }
        if (!Version.IsMobileOs)
        {
            return Input.GetAxis("Vertical");
        }

        // On mobile, tilt is the Z source in ControlType 0, and also whenever the control-type
        // check is skipped.
        if (!checkControlType || Options.ControlType == 0)
        {
            var direction = 0.0f;
            // The axis and sign are chosen by which reference point the calibration's (y, z) lies
            // within distance 1 of, measured as |dy| + |dz|. The points are (0, -1), (0, 1) and
            // (1, 0); anything else uses the last branch. For example, a calibration (y, z) of
            // (-0.1, -0.99) gives 0.1 + 0.01 = 0.11, so the first branch uses the y change.
            if (Mathf.Abs(calibration.y) + Mathf.Abs(calibration.z + 1) <= 1)
            {
                direction = (Input.acceleration - calibration).y * Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else if (Mathf.Abs(calibration.y) + Mathf.Abs(calibration.z - 1) <= 1)
            {
                direction = (calibration - Input.acceleration).y * Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else if (Mathf.Abs(calibration.y - 1) + Mathf.Abs(calibration.z) <= 1)
            {
                direction = (Input.acceleration - calibration).z * Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else
            {
                direction = (calibration - Input.acceleration).z * Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            // The result is clamped to the range -1 to 1 and mirrored outside LandscapeLeft, as in
            // GetAxisY.
            if (direction > 1)
            {
                direction = 1;
            }

            if (direction < -1)
            {
                direction = -1;
            }

            return Screen.orientation == ScreenOrientation.LandscapeLeft ? direction : -direction;
        }

        return joy.position.y * 0.5f;
    }

    /// <summary>
    /// Turning input follows the same source priority as the other axes. The tilt branch uses the x
    /// component with the vertical sensitivity setting.
    /// </summary>
    public float GetAxisRotation()
    {
        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            // The SixtyBeat value is scaled by the horizontal sensitivity and by 0.15, and is not
            // clamped.
            return SixtyBeat.State.x2 * Profile.ProfileData.AccelerometerHorizontalSensitivity * 0.15f;
        }

        if (BDAController.IsActive)
        {
            return BDAController.AxisZ;
        }

        // Held left or right on the D-pad returns exactly -1 or 1; otherwise the raw LEFTX
        // analogue value is used.
        if (JoystickGameController.IsHasKnowPads)
        {
            if (JoystickGameController.isDown(ControllerButtons.LEFT))
                return -1;
            if (JoystickGameController.isDown(ControllerButtons.RIGHT))
                return 1;
            return JoystickGameController.getAnalog(ControllerAnalogs.LEFTX);
        }

        if (!Version.IsMobileOs)
        {
            return Input.GetAxis("Horizontal");
        }

        // -(calibration - acceleration) equals the x change since calibration. For example, a
        // change of 0.25 at sensitivity 2 gives 0.5 before clamping.
        var rotation = -(calibration - Input.acceleration).x * Profile.ProfileData.AccelerometerVerticalSensitivity;
        if (rotation > 1)
        {
            rotation = 1;
        }

        if (rotation < -1)
        {
            rotation = -1;
        }

        return Screen.orientation == ScreenOrientation.LandscapeLeft ? rotation : -rotation;
    }

    /// <summary>
    /// CommonGameObject.Instance must exist. OnCalibrate is raised before the new reading is
    /// stored, so handlers still see the previous calibration value. The reading is saved to the
    /// profile so that Start can restore it on mobile.
    /// </summary>
    public void Calibrate()
    {
        CommonGameObject.Instance.IsCalibrated = true;

        if (OnCalibrate != null)
        {
            OnCalibrate(this, new EventArgs());
        }

        calibration = Input.acceleration;
        Profile.ProfileData.Calibration = calibration;
    }

    /// <summary>
    /// Instance is set as early as possible, so other components can reach the display during their
    /// own Start. A second GuiManager would replace the first.
    /// </summary>
    protected override void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Clears the static reference so nothing keeps using a destroyed component.
    /// </summary>
    protected void OnDestroy()
    {
        Instance = null;
    }

    protected override void Start()
    {
        // Scale is measured against a 640-pixel-high layout. Every Init call below depends on it,
        // so it has to come first.
        Scale = Screen.height / 640f;
        if (Version.IsMobileOs)
        {
            if (Version.IsIOs)
            {
                SixtyBeat.Set60BeatEnabled(true);
            }

            // The last saved calibration is restored, so tilt axes stay relative to the pose the
            // player calibrated in before.
            calibration = Profile.ProfileData.Calibration;
            buttonPausePosition = -252;
            // The on-screen stick appears only when no pad is detected at startup.
            if (!GameControllerApple.IsConnected && !JoystickGameController.IsHasKnowPads)
            {
                joy = InstantiateComponent<Joystick>(JoystickPrefab);
            }

            InitButtonCamera();
            InitButtonCalibrate();
        }
        else
        {
            // Without the camera and calibrate buttons the menu button takes their corner, as in
            // video mode (x -64); a positive offset from the right edge would put it off screen.
            buttonPausePosition = -64;
        }

        // The menu, camera and calibrate buttons all read buttonPausePosition, so it must be set
        // before they are created, as happens above. bulletHoles is constructed just before
        // InitHoles initialises it.
        InitButtonFireBackgroundComponent();
        InitButtonFireAll();
        InitButtonFireBullet(ArmoryManager.SelectedGun);
        InitButtonFireRocket(ArmoryManager.SelectedRocket);
        InitButtonActives(ArmoryManager.SelectedActive);
        InitButtonAutoAimingRocket(ArmoryManager.SelectedMissile);
        InitButtonMenu();
        InitButtonFacebook();
        InitLabelHealth();
        InitLabelTimer();
        InitLabelRing();
        InitLabelShar();
        InitLabelLives();

        InitImageCrossHair();
        InitImageRocketAlarm();
        InitImageMaxHeight();
        InitImageParktronic();
        playersRating.Init(Scale);
        deathmatchRating.Init(Scale);
        saveStatistics.Init(Scale);
        autoAim = new GuiAutoAim(Scale);
        missionObjectHealth.Init(Scale);
        messages = new GuiMessages(Scale, true);
        bulletHoles = new GuiBulletHoles(Scale);
        slideAnalyser.Enabled = true;


        // Resets the static connection flag of JoystickAxis each time the display starts.
        JoystickAxis.IsJoystickConnected = false;
        InitHoles();
    }

    /// <summary>
    /// Alpha starts at 0, so the icon is invisible until ShowMaxHeight or the flicker in Update
    /// gives it opacity.
    /// </summary>
    private void InitImageMaxHeight()
    {
        InitGuiElement(out imageMaxHeight, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui max height",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = new Vector2(-195, -200),
            Align = new Vector2(1, 1)
        });
    }

    /// <summary>
    /// SixtyBeat and BDAController are updated first, so the axis and button readings used later
    /// this frame are current.
    /// </summary>
    protected override void Update()
    {
        SixtyBeat.Update();
        BDAController.Update();

        // A change of back-camera state also updates which helicopter parts are drawn.
        if (IsBackCamera != CheckBackCamera())
        {
            IsBackCamera = !IsBackCamera;
            InitializeCameraView();
        }

        // On mobile the fire flags come from the first source present, in the order Apple pad,
        // SixtyBeat, BDAController, JoystickGameController, then the touch buttons. Fire flags
        // also require calibration and no back view.
        if (Version.IsMobileOs)
        {
            IsPauseMenuPressed = false;
            if (GameControllerApple.IsConnected)
            {
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && (GameControllerApple.IsButtonX || GameControllerApple.IsLeftShoulder2);
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && (GameControllerApple.IsButtonA || GameControllerApple.IsRightShoulder2);
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && GameControllerApple.IsButtonB;
            }
            else if (SixtyBeat.IsActive)
            {
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.buttonL1 > 0;
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.buttonR1 > 0;
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.button1 > 0;
            }
            else if (BDAController.IsActive)
            {
                // In these BDAController readings, a button counts as pressed when it reads 0.
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && BDAController.ButtonL1 == 0;
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && BDAController.ButtonR1 == 0;
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && BDAController.ButtonA == 0;
            }
            else if (JoystickGameController.IsHasKnowPads)
            {
                IsFireBulletPressed = !IsBackCamera && IsCalibrated &&
                    (JoystickGameController.isDown(ControllerButtons.BUTX) || JoystickGameController.getAnalog(ControllerAnalogs.LEFTTRIGGER) > 0);
                IsFireRocketPressed = !IsBackCamera && IsCalibrated &&
                    (JoystickGameController.isDown(ControllerButtons.BUTA) || JoystickGameController.getAnalog(ControllerAnalogs.RIGHTTRIGGER) > 0);
                // RAS_BUTTON fires the auto-aiming rocket only while the right stick is centred.
                // The int casts truncate, so any reading between -1 and 1 counts as centred; 0.7,
                // for example, becomes 0. With the stick pushed further, the same button is used
                // for sharp moves in CheckSharpMoveHelicopter.
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated &&
                    (JoystickGameController.isDown(ControllerButtons.BUTB) || 
                    (JoystickGameController.isDown(ControllerButtons.RAS_BUTTON) &&
                    (int)JoystickGameController.getAnalog(ControllerAnalogs.RIGHTX) == 0 &&
                    (int)JoystickGameController.getAnalog(ControllerAnalogs.RIGHTY) == 0));
                IsPauseMenuPressed = JoystickGameController.isPressed(ControllerButtons.PAUSE);
            }
            else
            {
                // buttonFireAll sets both the bullet and the rocket flag at once.
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && (buttonFireBullet.IsPressed || buttonFireAll.IsPressed);
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && (buttonFireRocket.IsPressed || buttonFireAll.IsPressed);
                IsActivesPressed = !IsBackCamera && IsCalibrated && (buttonActives.IsPressed);
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && buttonFireAutoAimingRocket.IsPressed;
                IsPauseMenuPressed = buttonMenu.IsPressed;
            }

            if (GameControllerApple.IsConnected)
            {
                IsFireIRCMPressed = GameControllerApple.IsButtonY;
            }
            else if (BDAController.IsActive)
            {
                IsFireIRCMPressed = BDAController.ButtonX == 0;
            }
            else if (JoystickGameController.IsHasKnowPads)
            {
                IsFireIRCMPressed = JoystickGameController.isDown(ControllerButtons.BUTY) || JoystickGameController.isPressed(ControllerButtons.LAS_BUTTON);
            }
            else
            {
                IsFireIRCMPressed = imageButtonRocketAlarm.IsPressed;
            }

            // The on-screen menu button also opens pause when a pad is in use.
            if (!IsPauseMenuPressed)
            {
                IsPauseMenuPressed = buttonMenu.IsPressed;
            }

            if (BDAController.IsActive)
            {
                IsPauseMenuPressed = IsPauseMenuPressed || BDAController.ButtonSelect == 0;
            }

            // buttonCalibrate is safe to read here because Start creates it on every mobile run.
            if (buttonCalibrate.IsPressed)
            {
                Calibrate();
            }

            if (Version.IsIOs && buttonFacebook != null)
            {
                buttonFacebook.Update();
                IsFacebookPressed = buttonFacebook.IsFacebookPressed;
            }

            slideAnalyser.Update();

            // Sharp moves are checked only on mobile, after the fire flags have been settled.
            CheckSharpMoveHelicopter();
        }
        else
        {
            // On desktop each weapon fires from its named Input Manager axis or the matching
            // JoystickAxis control. The F key drives IRCM and X drives the active item.
            var isButtonAction = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireBullet) > 0;
            IsFireBulletPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("Bullet") > 0 || isButtonAction);

            isButtonAction = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireRocket) > 0;
            IsFireRocketPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("Rocket") > 0 || isButtonAction);

            isButtonAction = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireAutoRocket) > 0;
            IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("AutoRocket") > 0 || isButtonAction);

            IsPauseMenuPressed = buttonMenu.IsPressed;
            IsFireIRCMPressed = Input.GetKey(KeyCode.F);
            IsActivesPressed = Input.GetKey(KeyCode.X);

        }

        // Camera cycling, indicator updates and animations stop while the game is paused or when
        // GameContent is missing. The input flags above are still updated.
        if ((GameContent.Instance != null) && !GameContent.Instance.IsPaused)
        {
            if (((buttonCamera != null && buttonCamera.IsPressed) || 
                 Input.GetKey(KeyCode.C) || 
                     (BDAController.IsActive && BDAController.ButtonY == 0) ||
                     (GameControllerApple.IsConnected && GameControllerApple.IsRightShoulder) ||
                     (JoystickGameController.IsHasKnowPads && JoystickGameController.isPressed(ControllerButtons.RIGHTTOP))))
            {
                if (isCameraRelease)
                {
                    // Views cycle through ThirdPerson, FrontView, InCockpit and back to
                    // ThirdPerson. Any other stored value is left unchanged but still re-applied.
                    switch (CameraView)
                    {
                        case CameraState.ThirdPerson:
                            CameraView = CameraState.FrontView;
                            break;
                        case CameraState.FrontView:
                            CameraView = CameraState.InCockpit;
                            break;
                        case CameraState.InCockpit:
                            CameraView = CameraState.ThirdPerson;
                            break;

                    }
                    InitializeCameraView();
                    isCameraRelease = false;
                    // OnCamera is raised after the new view has been applied to the helicopter
                    // model.
                    if (OnCamera != null)
                    {
                        OnCamera(this, new EventArgs());
                    }
                }
            }
            else
            {
                isCameraRelease = true;
            }

            playersRating.UpdateEnemyIndicatorsPosition();
            playersRating.UpdateRadarPosition();
            playersRating.UpdateActorsRadarPosition();
            missionObjectHealth.UpdateHealthPosition();

            // Unscaled time is used, so message and bullet-hole timers do not follow
            // Time.timeScale.
            messages.Update(Time.unscaledDeltaTime);
            bulletHoles.Update(Time.unscaledDeltaTime);


            if (rocketAlarmAnimation > 0)
            {
                // With the starting amplitude of 0.5, alpha swings between 0 and 0.5. The
                // amplitude then eases toward 0.2: at 0.5 with a 0.02-second frame, it drops by
                // 0.3 × 1.5 × 0.02 = 0.009. It settles within 0.001 of 0.2, so the icon keeps
                // pulsing between 0.15 and 0.35 until ShowRocketAlarm(false).
                var alpha = rocketAlarmAnimation * 0.5f * Mathf.Cos(Time.time * 15) + 0.25f;
                imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
                if (rocketAlarmAnimation - 0.2f > 0.001f)
                {
                    rocketAlarmAnimation -= (rocketAlarmAnimation - 0.2f) * 1.5f * Time.unscaledDeltaTime;
                }
            }

            if (heightAnimation > 0)
            {
                // Here the amplitude is the distance value given to SetMaxHeightDistance, or to
                // SetParktronicDistance below. A value of 1 makes alpha swing between 0 and 0.5,
                // centred on 0.25.
                var alpha = heightAnimation * 0.25f * Mathf.Cos(Time.time * 15) + 0.25f;
                imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
            }

            if (parktronicAnimation > 0)
            {
                var alpha = parktronicAnimation * 0.25f * Mathf.Cos(Time.time * 15) + 0.25f;
                imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
            }

            if (labelHealth != null && labelHealth.Visible)
            {
                // A shield turns the whole label green. Otherwise the texture is a neutral grey.
                // During HealthAnimation it turns pure red, with alpha running from 0 to 1 as the
                // cosine cycles.
                if (ShieldHealth > 0)
                {
                    labelHealth.SetTextureColor(new Color(0f, 1f, 0f, 1f));
                    labelHealth.SetLabelColor(new Color(0f, 1f, 0f, 0.4f));
                }
                else
                {
                    float alpha = 1;
                    float green = 0.5f;
                    if (HealthAnimation > 0)
                    {
                        alpha = 1 - 0.5f * (Mathf.Cos(Time.time * 10) + 1);
                        green = 0;
                    }
                    labelHealth.SetTextureColor(new Color(1 - green, green, green, alpha));
                    labelHealth.SetLabelColor(new Color(0.5f, green, green, 0.4f));
                }
            }
        }

        // Unity's implicit bool test on a GameObject is false when the object is missing or
        // destroyed. Before InitImageCrossHair has run, this step is therefore skipped.
        if (crossHairTargetTransformChildObject)
        {
            crossHairTargetTransformChildObject.SetActive(crossHairTarget != null);
        }
        if (crossHairTarget != null)
        {
            crossHairTarget.Update();

            // Moves the target marker, passed by reference, within the screen rectangle captured
            // at init, and only while the marker is active.
            if (crossHairTargetTransform != null && crossHairTargetTransformChildObject.activeSelf)
            {
                crossHairTarget.MoveToBounds(
                    ref crossHairTargetTransform,
                    crosshairScreenSpaceRect
                );
            }
        }


        // While the nuclear missile is selected, the button turns red for as long as
        // nucleareRocketTime is above 0. The count shows the elapsed part of 120, so a time of 30
        // gives SetCount(90, 120).
        if (ArmoryManager.SelectedMissile == ArmoryItem.MissileNuclear && buttonFireAutoAimingRocket.Active && Helicopter.MineHelicopter != null)
        {
            if (buttonFireAutoAimingRocket != null)
            {
                 buttonFireAutoAimingRocket.SetTextureColor(Helicopter.MineHelicopter.nucleareRocketTime > 0 ? new Color(1, 0, 0, 0.5f) : new Color(0.5f, 0.5f, 0.5f, 1));
            }

            buttonFireAutoAimingRocket.SetCount(120 - Helicopter.MineHelicopter.nucleareRocketTime, 120);
        }
    }
    /// <summary>
    /// Проверка на резкий ход: если энергия вертолета максимальна, то вертолет делает быстрый "ход".
    /// </summary>
    private void CheckSharpMoveHelicopter()
    {
        // A sharp move is possible only when energy is within 0.01 of its maximum. Horizontal and
        // vertical moves are tested separately, so both can fire in the same frame.
        var helicopter = PlayerFactory.GetMineHelicopter();
        if (helicopter != null)
        {
            HelicopterInfo info = helicopter.HelicopterInfo;
            if (info != null && Mathf.Abs(info.Energy - info.MaxEnergy) < 0.01f)
            {
                if (GameControllerApple.IsConnected)
                {
                    if (GameControllerApple.RightJoystickXAxis > 0)
                    {
                        helicopter.SharpMoveRightAction();
                    }
                    else if (GameControllerApple.RightJoystickXAxis < 0)
                    {
                        helicopter.SharpMoveLeftAction();
                    }

                    if (GameControllerApple.RightJoystickYAxis > 0)
                    {
                        helicopter.SharpMoveUpAction();
                    }
                    else if (GameControllerApple.RightJoystickYAxis < 0)
                    {
                        helicopter.SharpMoveDownAction();
                    }
                }
                else if (JoystickGameController.IsHasKnowPads && JoystickGameController.isPressed(ControllerButtons.RAS_BUTTON))
                {
                    // JoystickGameController pads need RAS_BUTTON held. Their Y axis has the
                    // opposite sign to the Apple pad's: negative RIGHTY moves up here, while
                    // positive RightJoystickYAxis moves up above.
                    if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTX) > 0)
                    {
                        helicopter.SharpMoveRightAction();
                    }
                    else if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTX) < 0)
                    {
                        helicopter.SharpMoveLeftAction();
                    }

                    if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTY) < 0)
                    {
                        helicopter.SharpMoveUpAction();
                    }
                    else if (JoystickGameController.getAnalog(ControllerAnalogs.RIGHTY) > 0)
                    {
                        helicopter.SharpMoveDownAction();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Static and reached through Instance, so it does nothing before Awake or without the player's
    /// helicopter. The back view shows the body whatever CameraView says; FrontView hides both body
    /// and cockpit.
    /// </summary>
    private static void InitializeCameraView()
    {
        var helicopter = PlayerFactory.GetMineHelicopter();
        if (helicopter != null && Instance != null)
        {
            if (Instance.IsBackCamera)
            {
                helicopter.Model.ShowHelicopterBody(true);
                helicopter.Model.ShowHelicopterCockpit(false);
            }
            else
            {
                switch (Instance.CameraView)
                {
                    case CameraState.FrontView:
                        helicopter.Model.ShowHelicopterBody(false);
                        helicopter.Model.ShowHelicopterCockpit(false);
                        break;

                    case CameraState.InCockpit:
                        helicopter.Model.ShowHelicopterBody(false);
                        helicopter.Model.ShowHelicopterCockpit(true);
                        break;

                    case CameraState.ThirdPerson:
                        helicopter.Model.ShowHelicopterBody(true);
                        helicopter.Model.ShowHelicopterCockpit(false);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Starts from the current state, so any branch that assigns nothing keeps it. Desktop uses the
    /// Q key, pads use their left shoulder button, and the touch branch needs a hold of more than
    /// 0.3 seconds.
    /// </summary>
    private bool CheckBackCamera()
    {
        var isBackCamera = IsBackCamera;
        if (!Version.IsMobileOs)
        {
            isBackCamera = Input.GetKey(KeyCode.Q);
        }
        else if (GameControllerApple.IsConnected)
        {
            isBackCamera = GameControllerApple.IsLeftShoulder;
        }
        else if (BDAController.IsActive)
        {
            isBackCamera = BDAController.ButtonB == 0;
        }
        else if (JoystickGameController.IsHasKnowPads)
        {
            isBackCamera = JoystickGameController.isDown(ControllerButtons.LEFTTOP);
        }
        else if (Version.IsMobileOs)
        {
            if (Input.touchCount >= 1)
            {
                var begin = false;
                if (!isBeginBackView)
                {
                    foreach (var touch in Input.touches)
                    {
                        // Unity touch positions count y from the bottom, so the zone is the lowest
                        // quarter of the screen, within one eighth of the width on either side of
                        // the centre. On a 1920 × 1080 screen that is y below 270 and x between
                        // 720 and 1200.
                        if (touch.phase == TouchPhase.Began && touch.position.y < Screen.height * 0.25f && Math.Abs(touch.position.x - Screen.width * 0.5f) < Screen.width * 0.125f)
                        {
                            backViewFinger = touch.fingerId;
                            isBeginBackView = true;
                            begin = true;
                            break;
                        }
                    }
                }
                else
                {
                    // After the hold has started, only the finger that began it keeps the timer
                    // running, and only while it stays inside the zone.
                    foreach (var touch in Input.touches)
                    {
                        if (touch.fingerId == backViewFinger && touch.position.y < Screen.height * 0.25f && Math.Abs(touch.position.x - Screen.width * 0.5f) < Screen.width * 0.125f)
                        {
                            begin = true;
                            break;
                        }
                    }
                }

                if (begin)
                {
                    backCameraTimer += Time.unscaledDeltaTime;
                }
                else
                {
                    // Leaving the zone resets the timer but does not clear isBackCamera. A back
                    // view that is already on stays on until no touches remain.
                    isBeginBackView = false;
                    backCameraTimer = 0;
                }
            }
            else
            {
                isBackCamera = false;
                isBeginBackView = false;
                backCameraTimer = 0;
            }

            if (backCameraTimer > 0.3f)
            {
                isBackCamera = true;
            }
        }

        return isBackCamera;
    }

    /// <summary>
    /// Like the other weapon buttons, this button takes its texture from the armoury item selected
    /// at startup. The count setters and Update change it later.
    /// </summary>
    private void InitButtonAutoAimingRocket(ArmoryItem armoryItem)
    {
        InitGuiElement(out buttonFireAutoAimingRocket, new GuiElementInitParameters
        {
            TexturePath = GetArmoryTexturePath(armoryItem),
            Position = new Vector2(-172.5f, 170.5f),
            Align = new Vector2(1, 0),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(-172.5f, 140.5f),
            TextColor = Color.black,
            SecondTexturePath = "Textures/button_gradient1"
        });
    }

    /// <summary>
    /// Items not listed here return an empty path. ActiveNone maps to the same "active_off" texture
    /// the actives setter uses for zero.
    /// </summary>
    private string GetArmoryTexturePath(ArmoryItem armoryItem)
    {
        var path = string.Empty;
        switch (armoryItem)
        {
            case ArmoryItem.RocketExplosive:
                path = "Textures/ArmoryMenu/rocket_explosive";
                break;
            case ArmoryItem.RocketDefault:
                path = "Textures/ArmoryMenu/rocket";
                break;
            case ArmoryItem.RocketBlind:
                path = "Textures/ArmoryMenu/rocket_blind";
                break;
            case ArmoryItem.RocketFire:
                path = "Textures/ArmoryMenu/rocket_fire";
                break;
            case ArmoryItem.MissileStun:
                path = "Textures/ArmoryMenu/aiming_stun";
                break;
            case ArmoryItem.MissileDefault:
                path = "Textures/ArmoryMenu/missile";
                break;
            case ArmoryItem.MissileEM:
                path = "Textures/ArmoryMenu/aiming_en";
                break;
            case ArmoryItem.MissileFast:
                path = "Textures/ArmoryMenu/aiming_fast";
                break;
            case ArmoryItem.MissileNuclear:
                path = "Textures/ArmoryMenu/aiming_nucleare";
                break;
            case ArmoryItem.MissileSlow:
                path = "Textures/ArmoryMenu/aiming_slow";
                break;
            case ArmoryItem.GunDefault:
                path = "Textures/ArmoryMenu/gun";
                break;
            case ArmoryItem.GunFire:
                path = "Textures/ArmoryMenu/gun_fire";
                break;
            case ArmoryItem.GunPiercing:
                path = "Textures/ArmoryMenu/gun_piercing";
                break;
            case ArmoryItem.GunTracer:
                path = "Textures/ArmoryMenu/gun_tracer";
                break;
            case ArmoryItem.ActiveAmmo:
                path = "Textures/ArmoryMenu/active_ammo";
                break;
            case ArmoryItem.ActiveIRCM:
                path = "Textures/ArmoryMenu/active_irmc";
                break;
            case ArmoryItem.ActiveRepair:
                path = "Textures/ArmoryMenu/active_repair";
                break;
            case ArmoryItem.ActiveShield:
                path = "Textures/ArmoryMenu/active_em";
                break;
            case ArmoryItem.ActiveStealth:
                path = "Textures/ArmoryMenu/active_stealth";
                break;
            case ArmoryItem.ActiveNone:
                path = "Textures/ArmoryMenu/active_off";
                break;
        }

        return path;
    }

    public void UpdateMissionObjectHealth(MissionObject missionObject, string text)
    {
        missionObjectHealth.UpdateHealth(missionObject, text);
    }

    public void DestroyMissionObjectHealth(MissionObject missionObject)
    {
        missionObjectHealth.DestroyGuiObject(missionObject);
    }

    /// <summary>
    /// Forwards the rating list to playersRating without changes.
    /// </summary>
    public void UpdateRatingTable(List<KeyValuePair<int, RatingRecord>> players)
    {
        playersRating.UpdateRatingTable(players);
    }

    /// <summary>
    /// Обновляет панчки на ГУИшных врагах.
    /// </summary>
    /// <param name="players"> список игроков.</param>
    public void UpdateEnemyIndicators(List<Helicopter> players)
    {
        // Mission games use the mission-specific indicator update; every other game type shares
        // the general one.
        switch (Options.GameType)
        {
            case GameType.Mission:
                playersRating.UpdateEnemyIndicatorsInMission(players);
                break;
            default:
                playersRating.UpdateEnemyIndicators(players);
                break;
        }
    }

    /// <summary>
    /// Обновляет значок радара.
    /// </summary>
    /// <param name="players"> список игроков.</param>
    public void UpdateRadar(List<Helicopter> players)
    {
        switch (Options.GameType)
        {
            case GameType.Mission:
                playersRating.UpdateRadarMission(players);
                break;
            default:
                playersRating.UpdateRadar(players);
                break;
        }
    }

    /// <summary>
    /// Only Mission games update the actors radar; every other game type ignores the call.
    /// </summary>
    public void UpdateActorsRadar(List<MActor> players)
    {
        switch (Options.GameType)
        {
            case GameType.Mission:
                playersRating.UpdateRadarActorsMission(players);
                break;
        }
    }

    /// <summary>
    /// Обновление иконки автоприцеливания
    /// </summary>
    /// <param name="target">то на что наводимся</param>
    /// <param name="timer">в прогресс-баре</param>
    /// <param name="isTaken">закрыта ли цель</param>
    public void UpdateAutoAimPosition(Helicopter target, float timer, bool isTaken)
    {
        // Forwards to the auto-aim helper, which was created in Start, so this needs Start to have
        // run.
        autoAim.UpdateAutoAimPosition(target, timer, isTaken);
    }

    /// <summary>
    /// Обновление иконки автоприцеливания
    /// </summary>
    /// <param name="target">то на что наводимся</param>
    /// <param name="timer">в прогресс-баре</param>
    /// <param name="isTaken">закрыта ли цель</param>
    public void UpdateAutoAimPosition(MissionObject target, float timer, bool isTaken)
    {
        autoAim.UpdateAutoAimPosition(target, timer, isTaken);
    }

    public void SetShowTeamColors(bool isShow)
    {
        playersRating.IsShowTeams = isShow;
    }

    public void ShowLearningMessage(LearningMessageType type)
    {
        learningMessages.ShowMessage(type);
    }

    /// <summary>
    /// Добавить сообщение
    /// </summary>
    /// <param name="message">текст сообщения</param>
    /// <param name="timer">время показа сообщения</param>
    public void AddMessage(string message, float timer = 5)
    {
        // Uses GuiTextManager.DefaultColor, and shows the message for 5 seconds unless a time is
        // given.
        AddMessage(message, GuiTextManager.DefaultColor, timer);
    }

    /// <summary>
    /// Добавить сообщение
    /// </summary>
    /// <param name="message">текст сообщения</param>
    /// <param name="color">Цвет сообщения</param>
    /// <param name="timer">время показа сообщения</param>
    public void AddMessage(string message, Color color, float timer = 5)
    {
        // Before Start creates the message helper, calls are silently dropped.
        if (messages != null)
        {
            messages.AddMessage(message, timer, color);
        }
    }

    /// <summary>
    /// Добавить пробоину от пули
    /// </summary>
    /// <param name="projectileType">тип пули</param>
    public void AddBulletHole(ProjectileType projectileType)
    {
        // Holes are added only when hit effects are enabled in Options, each with a fixed value of
        // 10.
        if (bulletHoles != null && Options.UseHitEffects)
        {
            bulletHoles.AddHole(projectileType, 10f);
        }
    }

    /// <summary>
    /// Очистка пробоин
    /// </summary>
    public void ClearAllHoles()
    {
        // Not null-checked, so this must be called after Start.
        bulletHoles.ClearHoles();
    }

    /// <summary>
    /// Добавить прицел.
    /// </summary>
    private void InitImageCrossHair()
    {
        // The crosshair is a 3D prefab fixed to Camera.main, 13 units in front of it, and it moves
        // with the camera. A main camera must exist when Start runs.
        crossHairTransform = ((GameObject)Instantiate(Resources.Load("Prefabs/ggui pricel"))).transform;
        crossHairTransform.parent = Camera.main.transform;

        crossHairTransform.localPosition = new Vector3(-0.06f, 0.1f, 13);
        crossHairTransform.localRotation = Quaternion.identity;

        crossHairHeightTransform = crossHairTransform.FindChild("cursor h");
        crossHairSpeedTransform = crossHairTransform.FindChild("cursor s");

        crossHairTargetTransform = crossHairTransform.FindChild("cursor t");
        // The target marker's first child is what CrossHairVisibility and Update switch on and
        // off.
        crossHairTargetTransformChildObject = crossHairTargetTransform.GetChild(0).gameObject;

        crossHairLockedRenderer = crossHairTransform.FindChild("locked").renderer;
        crossHairEnergyMaterial = crossHairTransform.FindChild("energy").GetComponent<MeshRenderer>().material;

        crosshairScreenSpaceRect = new Rect(0, 0, Screen.width, Screen.height);

        crosshairAltTrans = crossHairTransform.FindChild("bg_alt");
        // The altitude strip and its digit materials are optional. Without "bg_alt",
        // UpdateCrossHairIndicators skips all digit output.
        if (crosshairAltTrans != null)
        {
            crossHairAltMaterial = crosshairAltTrans.GetComponent<MeshRenderer>().material;

            var indicatorSt = crossHairTransform.FindChild("bg_static");
            if (indicatorSt != null)
            {
                crossHairAltMaterialHeight = indicatorSt.GetComponent<MeshRenderer>().sharedMaterials[1];
                crossHairAltMaterialSpeed = indicatorSt.GetComponent<MeshRenderer>().sharedMaterials[2];
            }
        }
    }

    /// <summary>
    /// Обновить уровень энергии.
    /// </summary>
    /// <param name="energy">энергия.</param>
    public void UpdateEnergyIndicator(float energy)
    {
        // Readings above 0.99 are sent as 0, so 1.0 shows as 0 and 0.5 as 0.5.
        if (crossHairEnergyMaterial != null)
        {
            if (energy > 0.99f)
            {
                energy = 0;
            }

            crossHairEnergyMaterial.SetFloat("_Factor", energy);
        }
    }

    /// <summary>
    /// Needs crossHairLockedRenderer from InitImageCrossHair.
    /// </summary>
    public void UpdateCrossHairTargetLocked(bool isLocked)
    {
        crossHairLockedRenderer.enabled = isLocked;
    }

    /// <summary>
    /// Обновить положение прицела (скорость, угол наклона).
    /// </summary>
    /// <param name="speed">скорость.</param>
    /// <param name="height">угол наклона.</param>
    public void UpdateCrossHairIndicators(float speed, float height, float absHeight, float absSpeed)
    {
        // The needles turn linearly. A height of 0, 0.5 and 1 gives 40°, 0° and -40°. A speed of 0
        // and 1 gives 140° and 220°.
        if (crossHairTransform != null && crossHairSpeedTransform != null)
        {
            var heightNeedleAngle = 40 - 80 * height;
            crossHairHeightTransform.localRotation = Quaternion.Euler(0, 0, heightNeedleAngle);
            var speedNeedleAngle = 140 + 80 * speed;
            crossHairSpeedTransform.localRotation = Quaternion.Euler(0, 0, speedNeedleAngle);

            if (crosshairAltTrans != null)
            {
                // Rotating by minus the current world z angle cancels the inherited roll, so the
                // altitude strip stays level. Its texture then scrolls by ten times the height
                // value.
                crosshairAltTrans.Rotate(Vector3.forward, -crosshairAltTrans.rotation.eulerAngles.z);
                crossHairAltMaterial.SetTextureOffset("_MainTex", new Vector2(1, height * 10));
                var digits = new int[4];
                var altitude = (int)absHeight;
                var digitIndex = 0;
                if (crossHairAltMaterialHeight != null)
                {
                    // Splits the integer height into decimal digits, lowest first. For absHeight
                    // 305.7, altitude is 305 and digits becomes {5, 0, 3, 0}, so _1st holds the
                    // units digit. The array holds four digits, so this covers heights from 0 to
                    // 9999. A height of 0 skips the loop and sends four zeros.
                    for (; altitude != 0; altitude /= 10) digits[digitIndex++] = altitude % 10;

                    crossHairAltMaterialHeight.SetFloat("_1st", digits[0]);
                    crossHairAltMaterialHeight.SetFloat("_2nd", digits[1]);
                    crossHairAltMaterialHeight.SetFloat("_3rd", digits[2]);
                    crossHairAltMaterialHeight.SetFloat("_4th", digits[3]);
                }

                if (crossHairAltMaterialSpeed != null)
                {
                    var speedValue = (int)absSpeed;
                    digitIndex = 0;
                    // The first three slots still hold height digits from the loop above. They are
                    // cleared so that a speed with fewer digits shows zeros rather than leftover
                    // height digits. For absSpeed 42 the shader gets 2, 4, 0. Only three digits
                    // are sent, so digits[3] is never read for speed and is left as it was.
                    digits[0] = digits[1] = digits[2] = 0;
                    for (; speedValue != 0; speedValue /= 10) digits[digitIndex++] = speedValue % 10;

                    crossHairAltMaterialSpeed.SetFloat("_1st", digits[0]);
                    crossHairAltMaterialSpeed.SetFloat("_2nd", digits[1]);
                    crossHairAltMaterialSpeed.SetFloat("_3rd", digits[2]);
                }
            }
        }

    }

    /// <summary>
    /// Добавить картинку с тревогой
    /// </summary>
    private void InitImageRocketAlarm()
    {
        // Starts fully transparent, so the alarm stays invisible until ShowRocketAlarm or its
        // flicker gives it opacity.
        InitGuiElement(out imageButtonRocketAlarm, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui alarm",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = imageRocketAlarmPos,
            Align = new Vector2(1, 1)
        });
    }

    /// <summary>
    /// Добавить картинку с Паркетроником
    /// </summary>
    private void InitImageParktronic()
    {
        // Starts fully transparent and is positioned from the static imageParktronicPos.
        InitGuiElement(out imageParktronic, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui parktronic",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = imageParktronicPos,
            Align = new Vector2(1, 1)
        });
    }

    /// <summary>
    /// Добавить фон кнопок стрельбы.
    /// </summary>
    private void InitButtonFireBackgroundComponent()
    {
        // Semi-transparent background created before the fire buttons, with its text set up in the
        // larger Gost36 font.
        InitGuiElement(out backGroundElement, new GuiElementInitParameters
        {
            TexturePath = "Textures/ArmoryMenu/two_buttons_back",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f),
            Position = new Vector2(-82.5f, 135.5f),
            Align = new Vector2(1, 0),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(-192.5f, 52f),
            TextColor = new Color(0.2f, 0.2f, 0.2f, 0.8f),
        });
    }

    private void InitButtonActives(ArmoryItem armoryItem)
    {
        InitGuiElement(out buttonActives, new GuiElementInitParameters
        {
            TexturePath = GetArmoryTexturePath(armoryItem),
            Position = new Vector2(-215.5f, 65.5f),
            Align = new Vector2(1, 0),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(-215.5f, 36f),
            TextColor = Color.black,
            SecondTexturePath = "Textures/button_gradient1"
        });
    }

    private void InitButtonFireAll()
    {
        // Its scale of 0.18 is multiplied by Scale in InitGuiElement. For example, at Scale 1.6875
        // the button ends up at 0.30375.
        InitGuiElement(out buttonFireAll, new GuiElementInitParameters
        {
            TexturePath = "GUI/Textures/Menu3/Armory/plus_up",
            Scale = .18f,
            Position = new Vector2(-410.5f, 840.3f),
            Align = new Vector2(1, 0)
        });
    }

    /// <summary>
    /// Добавить кнопку стрельбы.
    /// </summary>
    private void InitButtonFireBullet(ArmoryItem armoryItem)
    {
        InitGuiElement(out buttonFireBullet, new GuiElementInitParameters
        {
            TexturePath = GetArmoryTexturePath(armoryItem),
            Position = new Vector2(-82.5f, 80.3f),
            Align = new Vector2(1, 0),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(-82.5f, 44.3f),
            TextColor = Color.black,
            SecondTexturePath = "Textures/button_gradient2"

        });
    }

    /// <summary>
    /// Добавить кнопку меню.
    /// </summary>
    private void InitButtonMenu()
    {
        // Reads buttonPausePosition, which Start has already set to -252 on mobile or -64
        // elsewhere.
        InitGuiElement(out buttonMenu, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui menu",
            Position = new Vector2(buttonPausePosition, -48.5f),
            Align = new Vector2(1, 1)
        });
    }

    private void InitButtonFacebook()
    {
        // buttonFacebook is a plain object initialised here. Update drives it only on iOS.
        buttonFacebook = new Irrelevant.Assets.Scripts.GUI.GuiFacebookButton();
        buttonFacebook.Init();
    }

    /// <summary>
    /// Добавить кнопку камеры.
    /// </summary>
    private void InitButtonCamera()
    {
        // The offset is derived from buttonPausePosition and is evaluated only on mobile, where
        // that value is -252.
        InitGuiElement(out buttonCamera, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui camera",
            Position = new Vector2(-412 - buttonPausePosition, -48.5f),
            Align = new Vector2(1, 1)
        });
    }

    /// <summary>
    /// Добавить кнопку калибровки.
    /// </summary>
    private void InitButtonCalibrate()
    {
        InitGuiElement(out buttonCalibrate, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui accelerometer",
            Position = new Vector2(-316 - buttonPausePosition, -48.5f),
            Align = new Vector2(1, 1)
        });
    }

    /// <summary>
    /// Добавить кнопку стрельбы.
    /// </summary>
    private void InitButtonFireRocket(ArmoryItem armoryItem)
    {
        InitGuiElement(out buttonFireRocket, new GuiElementInitParameters
        {
            TexturePath = GetArmoryTexturePath(armoryItem),
            Position = new Vector2(-67.5f, 206.8f),
            Align = new Vector2(1, 0),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(-67.5f, 177.8f),
            TextColor = Color.black,
            SecondTexturePath = "Textures/button_gradient1"
        });
    }

    /// <summary>
    /// Инициализация класса GuiBulletHoles.
    /// </summary>
    private void InitHoles()
    {
        bulletHoles.Init();
    }

    /// <summary>
    /// Инициализация элемента GUI типа T.
    /// </summary>
    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters) where T: GuiElementBase
    {
        // Only GuiButton, GuiLabel, GuiImage, GuiButtonLabel and GuiSlider are matched, by exact
        // type. Any other element type needs the overload that takes an explicit prefab path.
        string path = null;
        if (typeof (T) == typeof (GuiButton))
        {
            path = "GUI/Prefabs/GuiButtonPrefab";
        }
        else if (typeof(T) == typeof(GuiLabel))
        {
            path = "GUI/Prefabs/GuiLabelPrefab";
        }
        else if (typeof (T) == typeof (GuiImage))
        {
            path = "GUI/Prefabs/GuiImagePrefab";
        }
        else if (typeof(T) == typeof(GuiButtonLabel))
        {
            path = "GUI/Prefabs/GuiButtonLabelPrefab";
        }
        else if(typeof(T) == typeof(GuiSlider))
        {
            path = "GUI/Prefabs/GuiSliderPrefab";
        }
        InitGuiElement<T>(out element, initParameters, path); 
    }

    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters, string prefabPath) where T : GuiElementBase
    {
        // A scale of 0 means the element uses the screen Scale directly; any other value is
        // treated as relative to it. For example, 0.5 at Scale 2 becomes 1.
        if (initParameters.Scale != 0)
        {
            initParameters.Scale = initParameters.Scale * Scale;
        }
        else
        {
            initParameters.Scale = Scale;
        }
        // The prefab is loaded from Resources and instantiated, and the component of type T is
        // initialised with the adjusted parameters.
        element = InstantiateComponent<T>(Resources.Load(prefabPath));
        element.Init(initParameters);
    }

    /// <summary>
    /// HideShowElementsParts calls this again to rebuild the label after destroying it.
    /// </summary>
    private void InitLabelHealth()
    {
        InitGuiElement(out labelHealth, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui health",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f),
            Position = new Vector2(28, -28),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(81, -28),
            TextColor = new Color(1f, 1f, 1f, 0.5f)
        });
    }

    /// <summary>
    /// Инициализация лейбла обратного отсчета
    /// </summary>
    private void InitLabelCountdown()
    {
        // Has no texture, only centred text at the top middle of the screen. It is created lazily
        // by ShowGuiElements.
        InitGuiElement(out labelCountdown, new GuiElementInitParameters
        {
            Align = new Vector2(0.5f, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(0, -28),
            TextColor = new Color(1f, 1f, 1f, 0.5f)
        });
    }

    /// <summary>
    /// labelCountdown exists only after ShowGuiElements has run in countdown mode.
    /// </summary>
    public void SetCountdown(string value)
    {
        labelCountdown.Text = value;
    }

    /// <summary>
    /// Инициализация лейбла таймера.
    /// </summary>
    private void InitLabelTimer()
    {
        InitGuiElement(out labelTimer, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui timer",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = new Vector2(28, -72),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -74),
            TextColor = new Color(1f, 1f, 1f, 0),
        });
    }

    /// <summary>
    /// Обновить время на таймере.
    /// </summary>
    /// <param name="time">время в виде значения типа int.</param>
    public void SetTimer(int time)
    {
        // Times of 3600 seconds or more leave the label unchanged. Otherwise the label shows
        // minutes and seconds, so 125 displays "02:05". Below 11 seconds the label turns red, and
        // it stays red until ShowTimer(true) sets its colour again.
        if (time < 3600)
        {
            labelTimer.Text = string.Format("{0:D2}:{1:D2}", time / 60, time % 60 );
            if (time < 11)
            {
                labelTimer.SetLabelColor(new Color(1, 0.2f, 0.2f, 0.4f));
            }
        }
    }

    /// <summary>
    /// Hides by setting alpha to 0 rather than by Visible, so the element stays active and its text
    /// keeps updating.
    /// </summary>
    public void ShowTimer(bool isShow)
    {
        if (isShow)
        {
            labelTimer.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.4f));
            labelTimer.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelTimer.SetLabelColor(new Color(1f, 1f, 1f, 0f));
            labelTimer.SetTextureColor(new Color(1f, 1f, 1f, 0f));
        }
    }

    /// <summary>
    /// Инициализация лейбла "Кольца".
    /// </summary>
    private void InitLabelRing()
    {
        InitGuiElement(out labelRing, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui ring",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = new Vector2(28, -112),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -114),
            TextColor = new Color(1f, 1f, 1f, 0),
        });
    }

    /// <summary>
    /// Инициализация лейбла "Шара".
    /// </summary>
    private void InitLabelShar()
    {
        // labelShar has the same position as labelRing, so the two occupy one spot on screen.
        InitGuiElement(out labelShar, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui shar",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = new Vector2(28, -112),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -114),
            TextColor = new Color(1f, 1f, 1f, 0),
        });
    }

    public void SetRingText(string ringText)
    {
        labelRing.Text = ringText;
    }

    public void SetSharText(string sharText)
    {
        labelShar.Text = sharText;
    }

    /// <summary>
    /// Shows or hides through colour alpha only, like ShowTimer.
    /// </summary>
    public void ShowRing(bool isShow)
    {
        if (isShow)
        {
            labelRing.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelRing.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelRing.SetLabelColor(new Color(1f, 1f, 1f, 0f));
            labelRing.SetTextureColor(new Color(1f, 1f, 1f, 0f));
        }
    }

    public void ShowCrosshair(bool isShow)
    {
        CrossHairVisibility = isShow;
    }
    
    public void ShowShar(bool isShow)
    {
        if (isShow)
        {
            labelShar.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelShar.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelShar.SetLabelColor(new Color(1f, 1f, 1f, 0f));
            labelShar.SetTextureColor(new Color(1f, 1f, 1f, 0f));

        }
    }

    /// <summary>
    /// Showing starts the flicker at amplitude 0.5 for Update. Hiding zeroes the amplitude so that
    /// Update stops rewriting the alpha.
    /// </summary>
    public void ShowRocketAlarm(bool isShow)
    {
        if(imageButtonRocketAlarm == null)
            return;
        if (isShow)
        {
            imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            rocketAlarmAnimation = 0.5f;
        }
        else
        {
            imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0));
            rocketAlarmAnimation = 0;
        }
    }

    /// <summary>
    /// Showing sets only a static half alpha; the flicker starts once SetParktronicDistance gives a
    /// positive amplitude. Hiding zeroes the amplitude, or Update would restore the alpha on the
    /// next frame.
    /// </summary>
    public void ShowParktronic(bool isShow)
    {
        if (isShow)
        {
            imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
        }
        else
        {
            imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0));
            parktronicAnimation = 0;
        }
    }

    /// <summary>
    /// Works like ShowParktronic, with SetMaxHeightDistance supplying the flicker amplitude.
    /// </summary>
    public void ShowMaxHeight(bool isShow)
    {
        if (isShow)
        {
            imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
        }
        else
        {
            imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0));
            heightAnimation = 0;
        }
    }

    /// <summary>
    /// The distance is used directly as the flicker amplitude, and Update pulses the icon only
    /// while it is above 0.
    /// </summary>
    public void SetMaxHeightDistance(float distance)
    {
        heightAnimation = distance;
    }

    public void SetParktronicDistance(float distance)
    {
        parktronicAnimation = distance;
    }

    private void InitLabelLives()
    {
        InitGuiElement(out labelLives, new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui lives",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
            Position = new Vector2(38, -72),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(80, -72),
            TextColor = new Color(1f, 1f, 1f, 0),
        });
    }

    public void SetLivesText(string livesText)
    {
        labelLives.Text = livesText;
    }

    /// <summary>
    /// secondLine moves the icon and text down to y -122. Nothing here moves them back, so the new
    /// position stays for later calls.
    /// </summary>
    public void ShowLives(bool isShow, bool secondLine = false)
    {
        if(secondLine)
        {
            labelLives.SetElementPosition(new Vector2(38, -122), new Vector2(0, 1), Scale);
            labelLives.SetLabelPosition(new Vector2(80, -122), new Vector2(0, 1), Scale);
        }

        if (isShow)
        {
            labelLives.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelLives.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelLives.SetLabelColor(new Color(1f, 1f, 1f, 0f));
            labelLives.SetTextureColor(new Color(1f, 1f, 1f, 0f));
        }
    }

    /// <summary>
    /// Отображение FPS.
    /// </summary>
    private void ShowFps()
    {
        // Averages 1 / smoothDeltaTime over 0.3-second windows. Only the frame that closes a
        // window writes "health fps" into the health label; other frames leave it unchanged.
        if (labelHealth != null)
        {
            var showFps = 0f;
            fpsTimer += Time.unscaledDeltaTime;
            if (fpsTimer > 0.3f)
            {
                fpsTimer = 0;
                showFps = (int)(fpses / fpsesCount);
                fpses = 0;
                fpsesCount = 0;
            }
            else
            {
                fpsesCount++;
                fpses += 1.0f / Time.smoothDeltaTime;
            }

            if (showFps > 0)
            {
                labelHealth.Text = Health + " " + showFps;
            }
        }
    }

    /// <summary>
    /// Отображение скорости.
    /// </summary>
    private void ShowSpeed()
    {
        // Overwrites the health label with health and speed. It needs the player's helicopter to
        // exist.
        if (labelHealth != null)
        {
            Helicopter helicopter = PlayerFactory.GetMineHelicopter();
            labelHealth.Text = Health + " " + helicopter.Speed;
        }
    }
    /// <summary>
    /// Forwards to the deathmatch rating helper.
    /// </summary>
    public void HideDeathmatchRatings()
    {
        deathmatchRating.DisableRatings();
    }

    /// <summary>
    /// Устанавливает данные в плашки  с рейтингом в дэфматче.
    /// </summary>
    /// <param name="selfRating">собственный рейтинг игрока.</param>
    /// <param name="enemyRating">рейтинг противника.</param>
    public void SetDeathmatchRatings(int selfRating, int enemyRating, bool isFrags = false)
    {
        // Forwards both ratings, and the optional frag flag, to the deathmatch helper.
        deathmatchRating.SetRatings(selfRating, enemyRating, isFrags);
    }

    public void HideSaveStatistics()
    {
        saveStatistics.DisableSaveStatistics();
    }

    /// <summary>
    /// Forwards the three counts to the save-statistics helper.
    /// </summary>
    public void SetSaveStatistics(int inFire, int inHelicopter, int saved)
    {
        saveStatistics.SetSaveStatistics(inFire, inHelicopter, saved);
    }

    public void ShowSaveSlider(bool isShow)
    {
        saveStatistics.ShowSaveSlider(isShow);
    }

    public void SetSaveSlider(float slider)
    {
        saveStatistics.SetSaveSlider(slider);
    }

    /// <summary>
    /// Selects which of slideAnalyser's four swipe events AddSlideEvent and RemoveSlideEvent work
    /// on.
    /// </summary>
    public enum SlideDirection
    {
        Up,
        Down,
        Left,
        Right
    }
    /// <summary>
    /// Adding the same handler twice makes it run twice per swipe, as with any C# event. Exceptions
    /// are logged and not rethrown.
    /// </summary>
    public void AddSlideEvent(SlideDirection slideDirection, EventHandler handler)
    {
        try
        {
            switch (slideDirection)
            {
                case SlideDirection.Down:
                    slideAnalyser.SlideDown += handler;
                    break;
                case SlideDirection.Up:
                    slideAnalyser.SlideUp += handler;
                    break;
                case SlideDirection.Left:
                    slideAnalyser.SlideLeft += handler;
                    break;
                case SlideDirection.Right:
                    slideAnalyser.SlideRight += handler;
                    break;
            }
        }
        catch (Exception e)
        {
            Logger.lol("cannot \"AddSlideEvent()\": " + e.Message);
        }
    }

    /// <summary>
    /// Removes one subscription of the handler from the chosen swipe event. Failures are logged,
    /// not rethrown.
    /// </summary>
    public void RemoveSlideEvent(SlideDirection slideDirection, EventHandler handler)
    {
        try
        {
            switch (slideDirection)
            {
                case SlideDirection.Down:
                    slideAnalyser.SlideDown -= handler;
                    break;
                case SlideDirection.Up:
                    slideAnalyser.SlideUp -= handler;
                    break;
                case SlideDirection.Left:
                    slideAnalyser.SlideLeft -= handler;
                    break;
                case SlideDirection.Right:
                    slideAnalyser.SlideRight -= handler;
                    break;
            }
        }
        catch (Exception e)
        {
            Logger.lol("cannot \"RemoveSlideEvent()\": " + e.Message);
        }
    }
}
