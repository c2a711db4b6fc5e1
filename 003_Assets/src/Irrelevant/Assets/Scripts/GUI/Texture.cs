/*
 * Gathers texture locations as string constants, in the same extension-free form as the Resources
 * paths GuiTextManager loads, so callers name a constant instead of repeating a path. Most files
 * live under Textures or its ArmoryMenu subfolder, some tutorial images sit under
 * Objects/Missions/Textures, and a few sit under GUI. Inside this namespace the class name Texture
 * hides UnityEngine.Texture, so code here must write the engine type's full name.
 */
namespace Irrelevant.Assets.Scripts.GUI
{
    /**
     * Texture resource paths.
     */
    public class Texture
    {
        /// <summary>
        /// Four numbered variants share one base name and differ only in the trailing digit. Each
        /// string, spaces included, has to match the asset's file name exactly for a lookup to find
        /// it.
        /// </summary>
        public const string AimSector1               = "Textures/ggui auto aim 1";
        public const string AimSector2               = "Textures/ggui auto aim 2";
        public const string AimSector3               = "Textures/ggui auto aim 3";
        public const string AimSector4               = "Textures/ggui auto aim 4";
        public const string AutoAimingSmall          = "Textures/ggui aa rocket small";
        /// <summary>
        /// Bullet holes have five variants, numbered 1 to 5. The three rocket-hole files further
        /// down are numbered the same way but have no space before the digit.
        /// </summary>
        public const string BulletHole1              = "Textures/destruction 1";
        public const string BulletHole2              = "Textures/destruction 2";
        public const string BulletHole3              = "Textures/destruction 3";
        public const string BulletHole4              = "Textures/destruction 4";
        public const string BulletHole5              = "Textures/destruction 5";
        public const string BulletSmall              = "Textures/ggui bullet small";
        public const string Calibrate                = "Textures/ggui accelerometer";
        public const string Camera                   = "Textures/ggui camera";
        public const string ChangeRocket             = "Textures/ggui choose rocket";
        public const string Chat                     = "Textures/ggui chat";
        public const string CrossHair                = "Textures/ggui pricel";

        /// <summary>
        /// Weapon button images come from two places: ArmoryMenu files such as gun and gun_off, and
        /// "ggui" files in the Textures root. Each Off constant sits next to the active image of
        /// the same weapon.
        /// </summary>
        public const string FireAARocketOff     = "Textures/ArmoryMenu/missile_off";
        public const string FireBullet          = "Textures/ArmoryMenu/gun";
        public const string FireBulletFire      = "Textures/ArmoryMenu/gun_fire";
        public const string FireBulletPircing   = "Textures/ArmoryMenu/gun_piercing";
        public const string FireBulletTracer    = "Textures/ArmoryMenu/gun_tracer";
        public const string FireAll             = "Textures/ggui fire all";
        /// <summary>
        /// The two gradient constants point at numbered button_gradient files: 2 for the bullet
        /// button and 1 for FireRocketAaGrad.
        /// </summary>
        public const string FireBulletGrad      = "Textures/button_gradient2";
        public const string FireBulletOff       = "Textures/ArmoryMenu/gun_off";
        public const string FireAllButton       = "Textures/alfa_button";
        public const string FireBulletWeb       = "Textures/ggui web gun";
        public const string FireRocket1Active   = "Textures/ArmoryMenu/rocket";
        public const string FireRocket1Inactive = "Textures/ggui rocket v1 unsel";
        public const string FireRocket2Active   = "Textures/ggui rocket v2 sel";
        public const string FireRocket2Inactive = "Textures/ArmoryMenu/missile";
        public const string FireRocketAaWeb     = "Textures/ggui web a rocket";
        public const string FireRocketAaGrad    = "Textures/button_gradient1";
        public const string FireRocketOff       = "Textures/ArmoryMenu/rocket_off";
        public const string FireRocketWeb       = "Textures/ggui web rocket";

        /// <summary>
        /// Three ArmoryMenu backgrounds: a normal and a big botton_field, plus two_buttons_back.
        /// </summary>
        public const string BottonField           = "Textures/ArmoryMenu/botton_field";
        public const string BottonFieldBig        = "Textures/ArmoryMenu/botton_field_big";
        public const string TwoButtonsBack        = "Textures/ArmoryMenu/two_buttons_back";

        /// <summary>
        /// Rocket images share the rocket_ prefix and aiming images share the aiming_ prefix, all
        /// inside ArmoryMenu.
        /// </summary>
        public const string FireBlind             = "Textures/ArmoryMenu/rocket_blind";
        public const string FireExplosive         = "Textures/ArmoryMenu/rocket_explosive";
        public const string FireFire              = "Textures/ArmoryMenu/rocket_fire";
        public const string FireAimingSlow        = "Textures/ArmoryMenu/aiming_slow";
        
        public const string FireAimingEm          = "Textures/ArmoryMenu/aiming_en";
        public const string FireAimingFast        = "Textures/ArmoryMenu/aiming_fast";
        public const string FireAimingNucleare    = "Textures/ArmoryMenu/aiming_nucleare";
        public const string FireAimingStun        = "Textures/ArmoryMenu/aiming_stun";

        /// <summary>
        /// Active images share the active_ prefix, and active_off follows the same _off naming as
        /// the Fire group's disabled files.
        /// </summary>
        public const string ActiveAmmo            = "Textures/ArmoryMenu/active_ammo";
        public const string ActiveEm              = "Textures/ArmoryMenu/active_em";
        public const string ActiveIrmc            = "Textures/ArmoryMenu/active_irmc";
        public const string ActiveRepair          = "Textures/ArmoryMenu/active_repair";
        public const string ActiveStealth         = "Textures/ArmoryMenu/active_stealth";
        public const string ActiveOff             = "Textures/ArmoryMenu/active_off";
        
        /// <summary>
        /// Flag names a single file inside GUI/flags rather than the folder itself, so it always
        /// resolves to that one image.
        /// </summary>
        public const string Flag                 = "GUI/flags/by";
        public const string JoystickInner        = "Textures/ggui movie button inner";
        public const string JoystickOuter        = "Textures/ggui movie button outer";
        public const string Health               = "Textures/ggui health";
        /// <summary>
        /// Tutorial images stored with the mission assets: a base image, its new version, and four
        /// glow overlays. The overlays' trailing f, b, l and r line up with the Forward, Backward,
        /// Left and Right constant names.
        /// </summary>
        public const string LearningAccel        = "Objects/Missions/Textures/1 study";
        public const string LearningAccelNew     = "Objects/Missions/Textures/1 study new";
        
        public const string LearningAccelGlowForward = "Objects/Missions/Textures/1 study new glow f";
        public const string LearningAccelGlowBackward = "Objects/Missions/Textures/1 study new glow b";
        public const string LearningAccelGlowLeft = "Objects/Missions/Textures/1 study new glow l";
        public const string LearningAccelGlowRight = "Objects/Missions/Textures/1 study new glow r";
        
        public const string LearningArrow        = "Objects/Missions/Textures/4 study";
        public const string LearningArrowGlow    = "Objects/Missions/Textures/4 study glow";
        public const string LearningArrowPointUp = "Objects/Missions/Textures/arrow point up";
        public const string LearningArrows       = "Textures/ggui udlr";
        /// <summary>
        /// Keyboard tutorial sets pair one base image with glow overlays named after a key suffix:
        /// w, s, left and right here, and a, d, scrollup and scrolldown in the strafe set below.
        /// </summary>
        public const string LearningWSMLeftMRight       = "Textures/learning_forw_back_left_right";
        public const string LearningWSMLeftMRightGlowW       = "Textures/learning_forw_back_left_right_glow_w";
        public const string LearningWSMLeftMRightGlowS       = "Textures/learning_forw_back_left_right_glow_s";
        public const string LearningWSMLeftMRightGlowLeft       = "Textures/learning_forw_back_left_right_glow_left";
        public const string LearningWSMLeftMRightGlowRight       = "Textures/learning_forw_back_left_right_glow_right";
        public const string LearningMotionGetureFinger      = "Textures/learning_motiongesture_finger";
        public const string LearningTextAreaBg       = "Textures/learningBox";
        
        /// <summary>
        /// The numbered study files run from 1 to 4 across this class: 1 for LearningAccel, 2 and 3
        /// for the joystick images, and 4 for LearningArrow.
        /// </summary>
        public const string LearningJoy1         = "Objects/Missions/Textures/2 study";
        public const string LearningJoy2         = "Objects/Missions/Textures/3 study";
        public const string LearningWasd         = "Textures/ggui wasd";
        public const string LearningExitButton   = "Textures/learning_exitbutton";
        public const string LearningNextButton   = "Textures/learning_nextbutton";
        public const string LearningBackCameraArea = "Textures/learning_back_camera_area";
        public const string LearningADScrollUpDown = "Textures/learning_strafe_alt";
        public const string LearningADScrollUpDownGlowA = "Textures/learning_strafe_alt_glow_a";
        public const string LearningADScrollUpDownGlowD = "Textures/learning_strafe_alt_glow_d";
        public const string LearningADScrollUpDownGlowScrollup = "Textures/learning_strafe_alt_glow_scrollup";
        public const string LearningADScrollUpDownGlowScrolldown = "Textures/learning_strafe_alt_glow_scrolldown";
        /// <summary>
        /// The three mouse tutorial files differ only in the letter in front of Mouse.
        /// </summary>
        public const string LearningKeyboardBullet = "Textures/learning_LMouse_les";
        public const string LearningKeyboardRocket = "Textures/learning_RMouse_les";
        public const string LearningKeyboardARocket = "Textures/learning_SMouse_Les";

        /// <summary>
        /// On-screen joystick images. The trailing 2 in the Direction constant names does not
        /// appear in their file names, while AppleJoystickButton2 does point at a file ending in 2.
        /// </summary>
        public const string AppleJoystickButton    = "Textures/apple_joystick_button";
        public const string AppleJoystickDirection2 = "Textures/apple_joystick_direction_up";
        public const string AppleJoystickDirectionRight2 = "Textures/apple_joystick_direction_right";
        public const string AppleJoystickDirectionLeft2 = "Textures/apple_joystick_direction_left";
        public const string AppleJoystickDirectionDown2 = "Textures/apple_joystick_direction_down";
        public const string AppleJoystickLeft      = "Textures/apple_joystick_left";
        public const string AppleJoystickLeftButton      = "Textures/apple_joystick_left_button";
        public const string AppleJoystickRightButton      = "Textures/apple_joystick_right_button";
        public const string AppleJoystickRight     = "Textures/apple_joystick_right";
        public const string AppleJoystickButton2    = "Textures/apple_joystick_button2";
        public const string InstructorsFace      = "Textures/instructor_all";
        public const string Lives                = "Textures/ggui lives";
        /// <summary>
        /// Lock is the only path here under GUI/Textures/Menu3.
        /// </summary>
        public const string Lock                 = "GUI/Textures/Menu3/MenuBigLock";
        public const string MaxHeight            = "Textures/ggui max height";
        public const string Menu                 = "Textures/ggui menu";
        public const string Next                 = "Textures/ggui next";
        public const string Parktronic           = "Textures/ggui parktronic";
        /// <summary>
        /// Name plates come as a plain pair, a pair per team, and a second pair per team whose
        /// files carry "my" in the name.
        /// </summary>
        public const string PlayerName1          = "Textures/ggui player name";
        public const string PlayerName2          = "Textures/ggui player name on";
        public const string PlayerNameTeam1      = "Textures/ggui player name 1";
        public const string PlayerNameTeam2      = "Textures/ggui player name 2";
        public const string PlayerNameTeamMy1    = "Textures/ggui player name my 1";
        public const string PlayerNameTeamMy2    = "Textures/ggui player name my 2";
        public const string RatingSlider         = "Textures/ggui rating slider";
        public const string Ring                 = "Textures/ggui ring";
        public const string RocketAlarm          = "Textures/ggui alarm";
        public const string RocketHole1          = "Textures/DestructionRocket1";
        public const string RocketHole2          = "Textures/DestructionRocket2";
        public const string RocketHole3          = "Textures/DestructionRocket3";
        public const string RocketSmall          = "Textures/ggui rocket small";
        public const string Shar                 = "Textures/ggui shar";
        public const string Target               = "Textures/ggui target";
        public const string TargetObject         = "Textures/ggui house marker";
        public const string TargetShip           = "Textures/ggui ship marker";
        /// <summary>
        /// Each team, 1 and 2, has one image and one line image, matching the numbering of the team
        /// name plates above.
        /// </summary>
        public const string Team1                = "Textures/ggui team 1";
        public const string RadarVehicle         = "Textures/ggui vehicle";
        public const string Team1Slider          = "Textures/ggui team line 1";
        public const string Team2                = "Textures/ggui team 2";
        public const string Team2Slider          = "Textures/ggui team line 2";
        public const string Timer                = "Textures/ggui timer";
        public const string Radar                = "Textures/ggui radar";
        /// <summary>
        /// The two Facebook files differ only by the "ring" suffix, so a change to one base name
        /// should be made to both.
        /// </summary>
        public const string Facebook                = "Textures/ggui facebook";
        public const string FacebookRing        = "Textures/ggui facebook ring";
    }
}
