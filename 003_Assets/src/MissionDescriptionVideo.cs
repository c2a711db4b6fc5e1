/*
 * Replays a recorded match as a mission. GetMissionStates prepares the camera, an audio listener
 * and the tournament video player GUI, and publishes the object through a static instance.
 * OnUpdate then drives playback from videoTimer. Each update asks VideoFileReader for the frame
 * that matches the timer, with at most one request in flight. The delivered frame rebuilds the
 * helicopter set and moves the follow camera, and once per new frame index it spawns explosions,
 * messages and rockets and refreshes the rating table. ChangePlayTime seeks, the static
 * ChangeHelicopter overloads switch the followed helicopter, and a null frame ends playback with a
 * mission win.
 */
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.GameVideo;
using UnityEngine;
using Irrelevant.Assets.Scripts.Menu;
using System.Collections.Generic;
using Irrelevant.Utils;
using System;

public partial class MissionDescriptionVideo : MissionDescriptionBase
{
    private MissionVideo mainState;
    public bool IsPlay;
    /// <summary>
    /// Transform the camera follows. UpdateCamera sets it to the first helicopter when it is unset,
    /// and the ChangeHelicopter overloads replace it.
    /// </summary>
    private Transform cameraHelicopter;
    public int CountFrames;
    /// <summary>
    /// Live replay helicopters, kept in step with each frame by UpdateHelicopters and matched to
    /// frame data by UserId.
    /// </summary>
    private List<HelicopterVideo> helicopters = new List<HelicopterVideo>();
    public VideoHeader VideoHeader;
    private float videoTimer;
    /// <summary>
    /// Seconds per video frame. It is 1/60 only until GetMissionStates sets it from the header
    /// framerate.
    /// </summary>
    private float frameTime = 1f / 60;
    /// <summary>
    /// Total playback seconds, CountFrames divided by the framerate; for example, 1800 frames at 30
    /// fps gives 60.
    /// </summary>
    private float videoLength;
    /// <summary>
    /// Frame index whose one-shot events were last applied, so a repeated delivery of the same
    /// index does not spawn them twice.
    /// </summary>
    private int lastFrame;
    public int GameId;
    private Transform cameraTransform;
    /// <summary>
    /// Set by GetMissionStates and cleared only by Close. The static ChangeHelicopter overloads and
    /// IsVideoPlay work through it.
    /// </summary>
    private static MissionDescriptionVideo instance;
    /// <summary>
    /// Last rating table carried by a frame, reused for frames that carry none and for camera
    /// switches.
    /// </summary>
    private Dictionary<int, float> ratingTable;
    private GuiTournamentVideo videoPlayerGui;
    /// <summary>
    /// True while a frame request is pending. OnUpdate issues no new request until the callback
    /// clears it.
    /// </summary>
    private bool isFrameLoading;

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionRingsFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionRingsIcon"];
        }
    }

    public override string Key
    {
        get
        {
            return "Flying";
        }
    }

    public override Level Level
    {
        get
        {
            return Level.GreatIndustry;
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionRingsPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionRingsShortName);
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusTime);
        }
    }

    public override string Description
    {
        get
        {
            return string.Empty;
        }
    }

    public override float GetMissionEarning()
    {
        // Bonus1Value is refreshed from the state as a side effect. mainState is only set by
        // GetMissionStates, so this must be called after it.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {

        float bonus = 0;
        // Every listed degree yields 10000, and any other value leaves 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                bonus = 10000f;
                break;
            case ComplexityDegree.Normal:
                bonus = 10000f;
                break;
            case ComplexityDegree.Hard:
                bonus = 10000f;
                break;
        }
        return bonus;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        GuiManager.Instance.HideVideoGUIElements();
        // Publishing the instance makes IsVideoPlay true and enables the static camera switches.
        instance = this;
        IsPlay = true;
        frameTime = 1f / VideoHeader.Framerate;
        videoLength = (CountFrames * 1f) / VideoHeader.Framerate;
        mainState = new MissionVideo();
        cameraTransform = Camera.mainCamera.transform;
        // The audio listener is parented to the camera at zero local offset, so it moves with the
        // follow camera.
        CommonGameObject.Instance.AudioListenerObject = (GameObject)GameObject.Instantiate(Resources.Load("Objects/AudioObjects/Prefabs/AudioListenerObject"));
        CommonGameObject.Instance.AudioListenerObject.transform.parent = cameraTransform;
        CommonGameObject.Instance.AudioListenerObject.transform.localPosition = new Vector3(0, 0, 0);
        var videoPlayerObject = (GameObject)GameObject.Instantiate(Resources.Load("GUI/Prefabs/Tournament Video"));
        videoPlayerGui = videoPlayerObject.GetComponent<GuiTournamentVideo>();
        // TimeTotal is truncated to whole seconds, so 60.9 s shows as 60.
        videoPlayerGui.TimeTotal = (int)videoLength;
        videoPlayerGui.VideoPlayer = this;
        videoPlayerGui.InitRatingTable(VideoHeader.Players);
        Screen.showCursor = true;
        Screen.lockCursor = false;
        return new MissionStateBase[] { mainState };
    }

    public override void OnUpdate()
    {
        if (!IsPlay)
        {
            return;
        }
        // Frame for the current timer; for example, 2.51 s at 30 fps gives floor(75.3) = 75.
        var frameIndex = (int)Mathf.Floor(videoTimer / frameTime);

        if (VideoHeader != null && !isFrameLoading)
        {
            isFrameLoading = true;
            // The reader delivers the frame through a callback. The work runs in the second action
            // passed to InvokeInBackgroundThread, and the first action is empty.
            VideoFileReader.GoToVideoFrameAtPosition(frameIndex, (frame) =>
            {
                Plugins.LorroBexCenter.Web.WebRequestManager.InvokeInBackgroundThread(
                 () =>
                 {
                 },
                 () =>
                 {
                     if (frame != null)
                     {
                         // The timer may have moved during the request, for example by
                         // ChangePlayTime. The loading indicator clears only when the delivered
                         // frame is the one the timer now points at.
                         var currentFrameIndex = (int)Mathf.Floor(videoTimer / frameTime);
                         if (currentFrameIndex == frameIndex)
                         {
                             videoPlayerGui.ShowLoading(false);
                         }
                         // The same frame is passed as both current and next, with offset 0.
                         UpdateHelicopters(frame, frame, 0);
                         UpdateCamera();
                         // Events are applied once per frame index, so frames skipped by a seek or
                         // a slow load never play their events.
                         if (frameIndex != lastFrame)
                         {
                             lastFrame = frameIndex;
                             UpdateExplosions(frame);
                             UpdateMessages(frame);
                             UpdateAutoAimingRockets(frame);
                             UpdateRatingTable(frame);
                         }
                         // The clock advances only when a frame arrives, so playback waits for
                         // loading instead of running ahead.
                         videoTimer += Time.unscaledDeltaTime;
                         videoPlayerGui.TimeCurrent = (int)videoTimer;
                     }
                     else
                     {
                         // A null frame is taken as the end of the video.
                         Logger.lol("frame1 null");
                         MainMissionEnded();
                     }
                     // Cleared in both branches, so the next OnUpdate may request again.
                     isFrameLoading = false;
                 });
            });
        }
    }

    public void ChangePlayTime(float percentage)
    {
        // Seeks to a fraction of the length; for example, 0.25 of 60 s sets 15 s. The loading
        // indicator stays until that frame is delivered.
        videoTimer = videoLength*percentage;
        videoPlayerGui.TimeCurrent = (int)videoTimer;
        videoPlayerGui.ShowLoading(true);
    }

    private void UpdateRatingTable(VideoFrame frame)
    {
        // A frame's table replaces the cached one. Without one, the cached table is pushed again
        // so the GUI tracks the current camera target.
        if (frame.GetRatingTable() != null)
        {
            ratingTable = frame.GetRatingTable();
            videoPlayerGui.UpdateRatingTable(ratingTable, cameraHelicopter);
        }
        else if (ratingTable != null)
        {
            videoPlayerGui.UpdateRatingTable(ratingTable, cameraHelicopter);
        }
    }

    private void UpdateCamera()
    {
        // With no target yet, the first helicopter becomes the target, and the camera snaps to its
        // position and heading.
        if (cameraHelicopter == null && helicopters != null && helicopters.Count > 0)
        {
            cameraHelicopter = helicopters[0].transform;
            cameraTransform.position = cameraHelicopter.position;
            cameraTransform.forward = cameraHelicopter.forward;
            if (ratingTable != null)
            {
                videoPlayerGui.UpdateRatingTable(ratingTable, cameraHelicopter);
            }
        }
        if (cameraHelicopter != null)
        {
            // Follows 45 units behind and 10 above the target, along the target's own axes.
            Vector3 cameraPosition =
                cameraHelicopter.position - 45 * cameraHelicopter.forward + 10 * cameraHelicopter.up;
            cameraTransform.position = cameraPosition;
            // Heading eases toward the target's: at 0.016 s per update the factor is 0.16. Lerp
            // clamps it at 1, so updates of 0.1 s or longer snap.
            cameraTransform.forward = Vector3.Lerp(cameraTransform.forward, cameraHelicopter.forward, Time.unscaledDeltaTime*10);
            Helicopter.MinePosition = cameraTransform.position;

        }
    }
    public static void ChangeHelicopter(bool isNext)
    {
        if (instance != null && instance.cameraHelicopter != null && instance.helicopters != null)
        {
            // Switching is skipped if the current target is not in the list or if there is only
            // one helicopter.
            var currentIndex = instance.helicopters.IndexOf(instance.cameraHelicopter.GetComponent<HelicopterVideo>());
            if (currentIndex >= 0 && instance.helicopters.Count > 1)
            {
                currentIndex += isNext ? 1 : -1;
                // Adding Count before the modulo wraps negatives. With 3 helicopters, previous
                // from 0 gives (-1 + 3) % 3 = 2, and next from 2 gives 0.
                currentIndex = (currentIndex + instance.helicopters.Count) % instance.helicopters.Count;
                instance.cameraHelicopter = instance.helicopters[currentIndex].transform;
                if (instance.ratingTable != null)
                {
                    instance.videoPlayerGui.UpdateRatingTable(instance.ratingTable, instance.cameraHelicopter);
                }
            }
        }
    }

    public static void ChangeHelicopter(HelicopterVideo helicopter)
    {
        // Works only once a camera target exists. The given helicopter becomes the target
        // directly.
        if (instance != null && instance.cameraHelicopter != null && instance.helicopters != null)
        {
            instance.cameraHelicopter = helicopter.transform;
            if (instance.ratingTable != null)
            {
                instance.videoPlayerGui.UpdateRatingTable(instance.ratingTable, instance.cameraHelicopter);
            }
        }
    }

    public static bool IsVideoPlay
    {
        // True from GetMissionStates until Close, regardless of IsPlay. MainMissionEnded does not
        // clear it.
        get { return instance != null; }
    }

    public static void Close()
    {
        instance = null;
    }

    private void UpdateAutoAimingRockets(VideoFrame frame)
    {
        foreach (AutoAimingRocketFrameData rocket in frame.StartedAutoAimingRockets)
        {
            // A rocket is spawned only when both its sender and its target have a live helicopter.
            HelicopterVideo sender = helicopters.Find(h => h.UserId == rocket.SentUserId);
            HelicopterVideo target = helicopters.Find(h => h.UserId == rocket.TargetUserId);
            if (sender != null && target != null)
            {
                // Spawned 10 units ahead of the sender's body along its forward axis, with the
                // sender's rotation.
                var rocketObject = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/eff rocket autoaiming video"), sender.Body.position + sender.transform.forward * 10, sender.transform.rotation);
                var rocketLogick = rocketObject.GetComponent<RocketWithAutoAimingVideo>();
                if (rocketLogick != null)
                {
                    rocketLogick.Init(sender.transform.position, target.transform, rocket.Id, rocket.TargetUserId);
                }
            }
        }
    }

    private void UpdateMessages(VideoFrame frame)
    {
        foreach (MessageFrameData message in frame.FrameMessages)
        {
            switch (message.MessageType)
            {
                // A crash message fills one parameter and a hit message two, each shown for 5
                // seconds. Other types are ignored.
                case GuiMessageType.UserCrashed:
                    GuiManager.Instance.AddMessage(String.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserCrashed), message.MessageParams[0]),
                                                   5f);
                    break;
                case GuiMessageType.UserHit:
                    GuiManager.Instance.AddMessage(String.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserKilled), message.MessageParams[0], message.MessageParams[1]),
                                                   5f);
                    break;
            }
        }
    }

    private void UpdateExplosions(VideoFrame frame)
    {
        foreach (ExplosionFrameData explosion in frame.FrameExplosions)
        {
            switch (explosion.ExplosionType)
            {
                case ExplosionType.HelicopterExplosion:
                    UnityEngine.Object.Instantiate(GameContent.Instance.HelicopterExplosion, explosion.Position, Quaternion.identity);
                    break;
                case ExplosionType.HelicopterWaterExplosion:
                    UnityEngine.Object.Instantiate(GameContent.Instance.HelicopterExplosionWater, explosion.Position, Quaternion.identity);
                    break;
                case ExplosionType.AutoAimingRocketExplosion:
                    // HD-capable devices get the rocket effect and others the generic one.
                    // Params[0] is the rocket id, and int.Parse throws if it is not numeric.
                    UnityEngine.Object.Instantiate(Options.IsHdCapable ? GameContent.Instance.RocketExplosion : GameContent.Instance.Explosion, explosion.Position, Quaternion.identity);
                    int targetDeathRocketId = int.Parse(explosion.Params[0]);
                    RocketWithAutoAimingVideo.RemoveRocket(targetDeathRocketId);
                    break;
                case ExplosionType.IrcmStart:
                    // A countermeasure start spawns a pair, one to each side.
                    CreateIRCM(explosion, true);
                    CreateIRCM(explosion, false);
                    break;
            }
        }
    }

    private void CreateIRCM(ExplosionFrameData explosion, bool isRight)
    {
        // The object is created before the owner lookup. It is initialized and registered with the
        // rocket class only if both the component and the owner exist.
        var ircmObject = (GameObject)GameObject.Instantiate(Resources.Load("Objects/Weapons/IRCMVideoPrefab"),
                                                            explosion.Position, Quaternion.identity);
        var ircmLogick = ircmObject.GetComponent<IRCMVideo>();
        var ownerId = int.Parse(explosion.Params[0]);
        var owner = helicopters.Find(helicopter => helicopter.UserId == ownerId);
        if (ircmLogick != null && owner != null)
        {
            ircmLogick.Init(explosion.Position, owner.transform.forward, ownerId, isRight);
            RocketWithAutoAimingVideo.SetIRCM(ircmLogick);
        }
    }

    /// <summary>
    /// Keeps the list in step with the frame. Helicopters missing from the frame are destroyed
    /// first, then new ones are spawned. A helicopter moves only if nextFrame also contains it. A
    /// destroyed camera target compares equal to null once Unity finishes the destroy, and
    /// UpdateCamera then falls back to the first helicopter.
    /// </summary>
    private void UpdateHelicopters(VideoFrame frame, VideoFrame nextFrame, float offset)
    {
        var framesData = frame.HelicopterFrameDatas;
        var destroyHelicopters = helicopters.FindAll(helicopter => framesData.Find(frameData => frameData.UserId == helicopter.UserId) == null);
        foreach (HelicopterVideo helicopterVideo in destroyHelicopters)
        {
            UnityEngine.Object.DestroyObject(helicopterVideo.gameObject);
            helicopters.Remove(helicopterVideo);
        }
        foreach (var helicopterFrameData in framesData)
        {
            // Copied into a local so each lambda below captures this iteration's entry.
            HelicopterFrameData data = helicopterFrameData;
            var heli = helicopters.Find(h => h.UserId == data.UserId);
            if (heli == null)
            {
                // A new UserId gets a fresh prefab loaded with that entry's model and skin.
                heli = ((GameObject)GameObject.Instantiate(Resources.Load("Objects/Helicopters/Prefabs/HelicopterVideoPrefab"))).GetComponent<HelicopterVideo>();
                heli.LoadHelicopterModel(helicopterFrameData.UserId, helicopterFrameData.HelicopterModel, helicopterFrameData.HelicopterSkin);
                helicopters.Add(heli);
            }
            // When called from OnUpdate, nextFrame is the same frame, so this finds the entry
            // itself.
            var nextFrameData = nextFrame.HelicopterFrameDatas.Find(fd => fd.UserId == data.UserId);
            if (nextFrameData != null)
            {
                heli.UpdateVideoData(helicopterFrameData, nextFrameData, offset);
            }
        }
        // Indicators are rebuilt for every helicopter, then positioned only for those
        // GetVisibleHelicopters returns.
        videoPlayerGui.UpdateEnemyIndicators(helicopters);
        
        videoPlayerGui.UpdateEnemyIndicatorsPosition(GetVisibleHelicopters());
    }

    private List<HelicopterVideo> GetVisibleHelicopters()
    {
        List<HelicopterVideo> visibleHelicopters = new List<HelicopterVideo>();
        if (helicopters != null)
        {
            foreach (HelicopterVideo user in helicopters)
            {
                // The followed helicopter is never included. Others need IsVisible, a place in
                // front of the camera, and PlayerFactory's visibility test.
                if (user.transform != cameraHelicopter && user.IsVisible )
                {
                    Vector3 userPosition = user.Body.position;
                    Vector3 dirToEnemy = userPosition - cameraTransform.position;
                    Vector3 startRayPoint = cameraTransform.position;

                    // An angle under 90 degrees keeps only helicopters in the half-space ahead of
                    // the camera.
                    if (Vector3.Angle(cameraTransform.forward, dirToEnemy) < 90)
                    {
                        if (PlayerFactory.IsHelicopterVisible(startRayPoint, dirToEnemy))
                        {
                            visibleHelicopters.Add(user);
                        }
                    }

                }
            }
        }
        return visibleHelicopters;
    }

    private void MainMissionEnded()
    {
        // Stops further OnUpdate work, fills the time display to the full length, ends file
        // reading, then reports a win.
        IsPlay = false;
        videoPlayerGui.Hide();
        videoPlayerGui.TimeCurrent = (int) videoLength;
        VideoFileReader.EndRead();
        OnMissionWin(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
    }
}
