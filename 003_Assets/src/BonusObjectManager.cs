/*
 * Spawns and tracks pickup objects in a networked match. Bullet and rocket pickups are created at
 * scene-assigned positions, and one parachute pickup is created at Start and dropped by the master
 * client near the end of the round. Each created object gets a sequential id and goes into a
 * static registry, so a pick-up message carrying only an id and a network timestamp can find the
 * object and queue it for respawn. Update ticks every queued countdown and checks the parachute
 * timing, and OnGUI shows a sliding red message with an animated face after the drop. Awake sets
 * Instance, which the static parachute handler relies on.
 */
using System;
using Irrelevant.Assets.Scripts.Menu;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Game;
using Game.Assets.Scripts.Development;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.UI.Extensions;
using UnityEngine;

public partial class BonusObjectManager : UnityBehaviour
{
    public const string BulletObject = "Objects/BonusObjects/Prefabs/bonus bullets";
    /// <summary>
    /// Seconds from pickup to respawn; OnBonusObjectPickedUp subtracts the network delay already
    /// elapsed from it.
    /// </summary>
    public const float RespawnInterval = 30f;
    public const string RingObject = "Objects/BonusObjects/Prefabs/bonus ring";
    public const string RocketObject = "Objects/BonusObjects/Prefabs/bonus rocket";
    public const string ParashuteObject = "Objects/BonusObjects/Prefabs/bonus parashute";
    /// <summary>
    /// Parachute drop window, in seconds of round time left; CheckSpawn drops it at a random point
    /// between these two values, or at once when 60 or fewer remain.
    /// </summary>
    public const float ParashuteSpawnLeftTimeFrom = 90; //1 min30 sec left
    public const float ParashuteSpawnLeftTimeTo = 60;  //1 min left 
    /// <summary>
    /// Fraction of the map's width and depth kept clear on each side when choosing the drop point.
    /// </summary>
    private const float spawnEdgeMargin = 0.3f;
    /// <summary>
    /// Static and read in Start and CheckSpawn; when false no parachute object is created and no
    /// drop is scheduled.
    /// </summary>
    public static bool SpawnParashute = true;

    /// <summary>
    /// Random amount added to the time left before the drop test; zero means not drawn yet, so
    /// CheckSpawn draws it on its next pass.
    /// </summary>
    public float timerDelay = 0;

    public Irrelevant.Assets.Scripts.Utils.ActionTimer ShowMessageTimer = null;
    private bool showMessage = false;
    /// <summary>
    /// Set once a drop has been requested or received, so the master client asks for only one drop
    /// per scene start.
    /// </summary>
    private bool isSpawned = false;

    /// <summary>
    /// Picked-up objects whose respawn countdown Update ticks; static, and emptied together with
    /// allBonusObjects in OnDestroy.
    /// </summary>
    private static readonly List<BonusObjectBase> ObjectsToRespawn = new List<BonusObjectBase>();

    public ParashuteBonusObject parashuteObject;

    /// <summary>
    /// Id-to-object registry used to resolve pick-up messages, which carry only the id.
    /// </summary>
    private static Dictionary<int, BonusObjectBase> allBonusObjects = new Dictionary<int, BonusObjectBase>();

    /// <summary>
    /// Maps a prefab resource path to the scene objects whose positions each get one copy of that
    /// prefab; filled in Start.
    /// </summary>
    private readonly Dictionary<string, List<GameObject>> bonusObjects = new Dictionary<string, List<GameObject>>();

    public List<GameObject> BulletBonusObjectPositions;
    public GUIContent labelContent = new GUIContent();

    public List<GameObject> RocketBonusObjectPositions;

    private static int nextBonusObjectId = 1;

    public static GUIStyle textAreaStyle = null;
    public Rect labeTextRect;
    public bool animateLabelSlide = false;
    private static Texture2D textAreaBg = null;
    public float forceAnimateHeight = 0f;

    /// <summary>
    /// Computed once when the class is first used and scaled by device size; MessageWidth is fixed
    /// from the screen width at that moment.
    /// </summary>
    public static float MessageTop = 50f * DeviceMultipliers.SizeMultiplier;
    public static float MessageLeft = 150f * DeviceMultipliers.SizeMultiplier;
    public static float MessageHeight = 100 * DeviceMultipliers.SizeMultiplier;
    public static float MessageWidth = Screen.width - MessageLeft - 50 * DeviceMultipliers.SizeMultiplier;

    //instructor's face
    private static Texture2D instructorsFace = null;
    /// <summary>
    /// The face texture is a 4 by 4 sprite sheet: 16 frames, 4 per row, each a quarter of the
    /// texture in both directions.
    /// </summary>
    private int totalFrames = 16;
    private int frameInStripe = 4;
    private float faceFramesStep = 0.25f;
    private Rect faceLabelRect = new Rect();
    private Rect faceUvRect = new Rect(0.0f, 0.0f, 0.25f, 0.25f);
    private float instructorAnimationFps = 24.0f;
    private float frameTime = 0.0f;
    private int currentFrame = 0;

    public static BonusObjectManager Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Destroys the GameObject of every BonusObjectBase component in the scene; the id registry and
    /// respawn list are left unchanged.
    /// </summary>
    public static void DestroyAllObjects()
    {
        var bonusObjectsInScene = FindObjectsOfType(typeof (BonusObjectBase));

        foreach (var bonusObject in bonusObjectsInScene)
        {
            var bonus = (BonusObjectBase) bonusObject;
            UnityEngine.Object.Destroy(bonus.gameObject);
        }
    }

    /// <summary>
    /// The countdown is shortened by the time since the pickup: picked up at 100.0 and handled at
    /// 100.4 gives 30 - 0.4 = 29.6 seconds. Unknown ids are ignored, and an object already queued
    /// keeps one list entry but takes the new countdown.
    /// </summary>
    public static void OnBonusObjectPickedUp(int bonusObjectId, double time)
    {
        BonusObjectBase bonusObjectBase;
        if (allBonusObjects.TryGetValue(bonusObjectId, out bonusObjectBase))
        {
            bonusObjectBase.TimeToRespawn = (float) (RespawnInterval - (PhotonNetwork.time - time));
            if (!ObjectsToRespawn.Contains(bonusObjectBase))
            {
                ObjectsToRespawn.Add(bonusObjectBase);
            }
        }
    }

    public BonusObjectBase CreateBulletBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp)
    {
        return InstantiateBonusObject(BulletObject, position, pickedUp);
    }

    public void CreateRingBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp, float rotation)
    {
        InstantiateBonusObject(RingObject, position, pickedUp, rotation);
    }

    public BonusObjectBase CreateRocketBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp)
    {
        return InstantiateBonusObject(RocketObject, position, pickedUp);
    }

    public BonusObjectBase CreateParashuteBonusObject(Vector3 position, Action<BonusObjectBase> pickedUp)
    {
        return InstantiateBonusObject(ParashuteObject, position, pickedUp);
    }

    /// <summary>
    /// The lists are static and outlive the scene, so they are emptied here to let go of destroyed
    /// objects.
    /// </summary>
    protected void OnDestroy()
    {
        ObjectsToRespawn.Clear();
        allBonusObjects.Clear();
    }

    protected override void Awake()
    {
        Instance = this;
        // Puts the message rectangle and slide flags in their starting state before any message is
        // shown.
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

        // Textures are static and loaded only once for all instances.
        if (textAreaBg == null)
        {
            textAreaBg = (Texture2D) Resources.Load("Textures/learningBox");
        }

        if (instructorsFace == null)
        {
            instructorsFace = (Texture2D) Resources.Load("Textures/instructor_all");
        }

        // The face sits in a 100-unit-wide box directly left of the message box, with the same top
        // and height.
        faceLabelRect = new Rect(MessageLeft - 100 * DeviceMultipliers.SizeMultiplier, MessageTop, 100 * DeviceMultipliers.SizeMultiplier, MessageHeight);
    }

    protected override void Start()
    {
        // The position map must be filled before InstantiateBonusObjects reads it, and the
        // parachute is created before the positioned pickups, so it is numbered ahead of them.
        InitBonusObjects();
        InstantiateParashuteBonusObject();
      
        InstantiateBonusObjects();
    }

    protected override void Update()
    {
        // Countdowns use unscaled time, so slowing or pausing the game clock does not delay
        // respawns.
        for (var i = 0; i < ObjectsToRespawn.Count; i++)
        {
            var bonusObject = ObjectsToRespawn[i];
            bonusObject.Tick(Time.unscaledDeltaTime);
        }
        CheckSpawn();
    }

    /// <summary>
    /// Turns the object by rotation degrees about its up axis, hooks the given pick-up callback and
    /// the shared respawn handler, and registers it under a fresh id; if that id is already
    /// registered, the existing entry is kept.
    /// </summary>
    private static BonusObjectBase InstantiateBonusObject(string bonusObject, Vector3 position, Action<BonusObjectBase> pickedUp, float rotation = 0)
    {
        var instantiateBonusObject = InstantiateComponent<BonusObjectBase>(Resources.Load(bonusObject), position, Quaternion.identity);
        instantiateBonusObject.Transform.Rotate(Vector3.up, rotation);
        instantiateBonusObject.PickedUp += pickedUp;
        instantiateBonusObject.Respawn += PickedUpBonusObjectRespawn;
        instantiateBonusObject.Id = nextBonusObjectId++;

        if (!allBonusObjects.ContainsKey(instantiateBonusObject.Id))
        {
            allBonusObjects.Add(instantiateBonusObject.Id, instantiateBonusObject);
        }

        return instantiateBonusObject;
    }

    /// <summary>
    /// Respawn handler shared by every object: it reactivates the object if it still exists and
    /// takes it off the countdown list.
    /// </summary>
    private static void PickedUpBonusObjectRespawn(BonusObjectBase pickedUpBonusObject)
    {
        if (pickedUpBonusObject != null && pickedUpBonusObject.gameObject != null)
        {
            pickedUpBonusObject.gameObject.SetActive(true);
        }

        ObjectsToRespawn.Remove(pickedUpBonusObject);
    }

    /// <summary>
    /// Pick-up callback for the positioned pickups and the parachute; the id is sent with the
    /// current network time unless this is a non-master client in a room.
    /// </summary>
    private static void BonusObjectPickedUp(BonusObjectBase bonusObject)
    {
        if (!PhotonNetwork.isNonMasterClientInRoom)
        {
            PhotonRpcFunctions.BonusObjectPickedUp(bonusObject.Id, PhotonNetwork.time);
        }
    }

    private void InitBonusObjects()
    {
        // Dictionary.Add throws on an existing key, so this must run only once per component.
        bonusObjects.Add(BulletObject, BulletBonusObjectPositions);
        bonusObjects.Add(RocketObject, RocketBonusObjectPositions);
    }

    private void InstantiateBonusObjects()
    {
        foreach (var bonusObject in bonusObjects)
        {
            var bonusObjectPath = bonusObject.Key;
            var bonusObjectPositions = bonusObject.Value;

            foreach (var bonusObjectPosition in bonusObjectPositions)
            {
                InstantiateBonusObject(bonusObjectPath, bonusObjectPosition.transform.position, BonusObjectPickedUp);
            }
        }

        // Numbering restarts here, so the next scene start counts from 1 again.
        nextBonusObjectId = 1;
    }

    private void InstantiateParashuteBonusObject()
    {
        if (!SpawnParashute) return;

        Vector3 position = new Vector3(0.0f, 0.0f, 0.0f);
        parashuteObject = (ParashuteBonusObject) InstantiateBonusObject(ParashuteObject, position, BonusObjectPickedUp);

        if (!ObjectsToRespawn.Contains(parashuteObject))
        {
            // The parachute starts at the origin and goes on the countdown list with a long
            // countdown, so Update ticks it from the start.
            parashuteObject.TimeToRespawn = 3600.0f;
            ObjectsToRespawn.Add(parashuteObject);
        }

        // Clears the drop schedule so CheckSpawn draws a new delay.
        timerDelay = 0;
        isSpawned = false;
    }

    private void CheckSpawn()
    {
        // Drops only happen outside missions and on the general server type; these early returns
        // also skip the message timer below.
        if (Options.GameType == GameType.Mission)
        {
            return;
        }
        if (PhotonNetworkManager.ConnectedToServerType != ServerType.General)
        {
            return;
        }

        if (SpawnParashute && !isSpawned && PhotonNetwork.isMasterClient)
        {
            if (timerDelay == 0)
            {
                // Random.Range over floats gives 60 to 90, so the delay is 0 to 30. For example, a
                // draw of 75 gives 15, and the test below passes once the time left falls under 75
                // while still above 60.
                timerDelay = ParashuteSpawnLeftTimeFrom - UnityEngine.Random.Range(ParashuteSpawnLeftTimeTo, ParashuteSpawnLeftTimeFrom);
            }

            if (GameContent.Instance != null && GameContent.Instance.PlayersRating != null && GameContent.Instance.PlayersRating.LeftGameTime + timerDelay < ParashuteSpawnLeftTimeFrom && GameContent.Instance.PlayersRating.LeftGameTime > ParashuteSpawnLeftTimeTo)
            {
                CallSpawnParashute();
            }
            else if (GameContent.Instance != null && GameContent.Instance.PlayersRating != null && GameContent.Instance.PlayersRating.LeftGameTime <= ParashuteSpawnLeftTimeTo)
            {
                // Reached once 60 or fewer seconds remain without a drop, so the drop still
                // happens if the time left skips past the random point.
                CallSpawnParashute();
            }
        }
        // Hides the message and discards the timer once its Tick reports true.
        if (ShowMessageTimer != null && ShowMessageTimer.Tick(Time.unscaledDeltaTime))
        {
            ShowMessageTimer = null;
            showMessage = false;
        }
    }

    /// <summary>
    /// Picks a random point over the middle of the map at its top height and sends it out. With an
    /// x range of 0 to 100, the margin is 30 and x is drawn from 30 to 70; z is handled the same
    /// way.
    /// </summary>
    private void CallSpawnParashute()
    {

        float minBoundX = GameContent.Instance.MapLimitMin.x;
        float maxBoundX = GameContent.Instance.MapLimitMax.x;
        float marginX = (maxBoundX - minBoundX)*spawnEdgeMargin;


        minBoundX = minBoundX + marginX;
        maxBoundX = maxBoundX - marginX;
 
        float minBoundZ = GameContent.Instance.MapLimitMin.z;
        float maxBoundZ = GameContent.Instance.MapLimitMax.z;
        float marginZ = (maxBoundZ - minBoundZ)*spawnEdgeMargin;

        minBoundZ = minBoundZ + marginZ;
        maxBoundZ = maxBoundZ - marginZ;

        float x = UnityEngine.Random.Range(minBoundX, maxBoundX);
        float y = GameContent.Instance.MapLimitMax.y;
        float z = UnityEngine.Random.Range(minBoundZ, maxBoundZ);

        Vector3 spawnPosition = new Vector3(x, y, z);
        PhotonRpcFunctions.ParashuteBonusSpawn(spawnPosition);
        // Set right after the send, so later frames do not request another drop.
        isSpawned = true;
    }

    /// <summary>
    /// Places the parachute at the given point and starts the 5-second message; ReinitGUIMessage
    /// resets the slide so the box grows in again. It reads Instance, so a manager must exist in
    /// the scene.
    /// </summary>
    public static void OnCallSpawnParashute(Vector3 spawnPosition)
    {
        Instance.parashuteObject.Spawn(spawnPosition);
        Instance.isSpawned = true;
        
        Instance.ShowMessageTimer = new Irrelevant.Assets.Scripts.Utils.ActionTimer(5.0f);
        Instance.ShowMessageTimer.ResetTimer();
        MissionDescriptionTutorial.ReinitGUIMessage(ref Instance.labeTextRect, ref Instance.animateLabelSlide, ref Instance.forceAnimateHeight);
        Instance.showMessage = true;
        Instance.labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.ParashuteSpawnMessage);
    }

    /////////////////////////////////////
    /////// GUIMessages
    public void OnGUI()
    {
        // Nothing is drawn until a parachute drop has been announced.
        if (!showMessage)  return;

        FontHelper.SetFontSize(FontSize.Pt36);

        // The style is static and built once, on the first draw, because GUI.skin can only be read
        // inside OnGUI.
        if (textAreaStyle == null)
        {
            textAreaStyle = new GUIStyle(GUI.skin.textArea);
            textAreaStyle.active.background = textAreaStyle.hover.background = textAreaStyle.normal.background = textAreaBg;
            textAreaStyle.imagePosition = ImagePosition.ImageLeft;
            textAreaStyle.alignment = TextAnchor.MiddleCenter;
            textAreaStyle.active.textColor = textAreaStyle.hover.textColor = textAreaStyle.focused.textColor = textAreaStyle.normal.textColor = Color.red;
        }

        GUI.Label(labeTextRect, labelContent, textAreaStyle);

        if (animateLabelSlide)
        {
            // Stays true while the box is still growing; once false, the height is no longer
            // changed.
            animateLabelSlide = AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
        }
        //instructor
        DrawInstructorFace();
    }

    /// <summary>
    /// draws the mission instructor's face
    /// </summary>
    private void DrawInstructorFace()
    {
        // Frames advance only on repaint events, since OnGUI also runs for layout and input. At
        // most one frame is advanced per repaint and leftover time is dropped, so the rate is at
        // most 24 frames per second.
        if (Event.current.type.Equals(EventType.Repaint))
        {
            frameTime += Time.unscaledDeltaTime;
            if (frameTime > (1.0f / instructorAnimationFps))
            {
                currentFrame += 1;
                frameTime = 0;
            }
            // Row and column in the sheet: frame 6 gives row 1 and column 2, so the UV rect starts
            // at (0.5, 0.5). Rows count down from 0.75 because UV y starts at the bottom.
            int yIndex = currentFrame % totalFrames / frameInStripe;
            int xIndex = currentFrame % frameInStripe;

            faceUvRect.x = xIndex * faceFramesStep;
            faceUvRect.y = 0.75f - yIndex * faceFramesStep;

            Graphics.DrawTexture(faceLabelRect, instructorsFace, faceUvRect, 0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Grows labelRect by 100 units per second up to the larger of MessageHeight and the stored
    /// text height. On first reaching the target, the text is measured once into
    /// forceMessageHeight. If the text is taller, the method keeps returning true and the box keeps
    /// growing; otherwise the height snaps to MessageHeight. Returns false when done.
    /// </summary>
    public bool AnimateGUIMessageSlide(ref Rect labelRect, ref GUIContent messageContent, ref float forceMessageHeight)
    {
        var sliding = true;

        var messageHeight = MessageHeight > forceMessageHeight ? MessageHeight : forceMessageHeight; //if animate window is higher the the height calculated by characters
        if (labelRect.height < messageHeight)
        {
            labelRect.height += Time.unscaledDeltaTime * 100;
        }
        else
        {
            sliding = false;
            if (forceMessageHeight == 0)
            {
                forceMessageHeight = GUI.skin.textArea.CalcHeight(messageContent, MessageWidth);
                if (forceMessageHeight > MessageHeight)
                {
                    sliding = true;
                }
                else
                {
                    labelRect.height = MessageHeight;
                }
            }
        }
        return sliding;
    }
}
