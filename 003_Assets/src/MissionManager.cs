using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts;
using GameEngine.Data;
using UnityEngine;

/// <summary>
/// Runs the loaded mission in its level: starts the description's states one after another, keeps
/// the mission objects, and pays out on the result screen when the description reports a win or a
/// loss. The mission starts when the player taps the loading screen (InitMission).
/// </summary>
public class MissionManager : UnityBehaviour
{
    /// <summary>
    /// Mission objects are numbered down from here, clear of the helicopters' user ids, since a
    /// hit names its shooter by either: a negative shooter is a mission object, as
    /// MainTargetObject.Hit reads it.
    /// </summary>
    private const int FirstMissionObjectIndex = -1;

    private readonly Dictionary<int, MissionObject> missionObjects = new Dictionary<int, MissionObject>();

    private MissionStateBase[] missionStates;

    private int currentStateIndex = -1;

    private bool isMissionStarted;

    private bool isMissionEnded;

    /// <summary>
    /// Set when a state fails: no later state starts.
    /// </summary>
    private bool isStateChainBroken;

    private int nextMissionObjectIndex = FirstMissionObjectIndex;

    public static MissionManager Instance { get; private set; }

    /// <summary>
    /// The mission loaded by PlayerFactory; null in a level loaded for a network game.
    /// </summary>
    public MissionDescriptionBase MissionDescription { get; private set; }

    /// <summary>
    /// A new id on every read.
    /// </summary>
    public int NextMissionObjectIndex
    {
        get { return nextMissionObjectIndex--; }
    }

    /// <summary>
    /// Whether helicopters now respawn at the mission's own point instead of their team's.
    /// </summary>
    public bool UseCastomRespawnPoint
    {
        get { return MissionDescription != null && MissionDescription.UseCastomRespawnPoint; }
    }

    public void AddMissionObject(int id, MissionObject missionObject)
    {
        missionObjects[id] = missionObject;
    }

    /// <summary>
    /// Draws the mission's own screens; MissionTutorialGui calls it while the game is not paused.
    /// </summary>
    public void DrawGUI()
    {
        if (isMissionStarted && !isMissionEnded)
        {
            MissionDescription.OnGUI();
        }
    }

    public MissionObject GetMissionObjectById(int id)
    {
        MissionObject missionObject;
        return missionObjects.TryGetValue(id, out missionObject) && missionObject != null ? missionObject : null;
    }

    public Dictionary<int, MissionObject> GetMissionObjects()
    {
        return missionObjects;
    }

    /// <summary>
    /// The mission that follows in the mission list, the one a first win at Easy opens; the last
    /// one answers itself.
    /// </summary>
    public MissionDescriptionBase GetNextMission(MissionDescriptionBase missionDescription)
    {
        int index = GuiMenuChooseMission.AllMissions.FindIndex(mission => mission.Key == missionDescription.Key);
        return index >= 0 && index < GuiMenuChooseMission.AllMissions.Count - 1 ? GuiMenuChooseMission.AllMissions[index + 1] : missionDescription;
    }

    /// <summary>
    /// Where a helicopter of the team (re)appears: the mission's own point while it asks for it,
    /// else one of the team's points in the level.
    /// </summary>
    public Vector3 GetRespawnPoint(Team team)
    {
        return UseCastomRespawnPoint ? MissionDescription.GetRespawnPoint() : RespawnManager.Instance.GetRespawnPoint((int)team);
    }

    /// <summary>
    /// Starts the mission once: takes its states from the description and starts the first.
    /// </summary>
    public void InitMission()
    {
        if (isMissionStarted || MissionDescription == null)
        {
            return;
        }

        isMissionStarted = true;
        // Each event keeps one listener, so this replaces the manager of an earlier run.
        MissionDescription.MissionWin += OnMissionWin;
        MissionDescription.MissionLose += OnMissionLose;
        missionStates = MissionDescription.GetMissionStates(this);
        StartNextState();
    }

    public void RemoveMissionObject(int id)
    {
        missionObjects.Remove(id);
    }

    protected override void Awake()
    {
        Instance = this;
        MissionDescription = PlayerFactory.IsTrainingLoaded ? PlayerFactory.MissionDescription : null;
    }

    /// <summary>
    /// The description keeps its listeners: removing the last one would leave its event null,
    /// which its add accessor does not expect; the next run's manager replaces them.
    /// </summary>
    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The description updates its states itself; nothing runs while the game is paused.
    /// </summary>
    protected override void Update()
    {
        if (isMissionStarted && !isMissionEnded && (GameContent.Instance == null || !GameContent.Instance.IsPaused))
        {
            MissionDescription.OnUpdate();
        }
    }

    /// <summary>
    /// Pays the mission out and shows the result screen. A win earns the money and bonuses, and the
    /// experience unless the mission gives it once and was already won at this degree; a loss
    /// earns nothing.
    /// </summary>
    private void EndMission(bool succeeded)
    {
        if (isMissionEnded)
        {
            return;
        }

        isMissionEnded = true;
        MissionDescriptionBase description = MissionDescription;
        // The end of a replay only offers the way back (the video icons of the result screen):
        // watching a recorded game earns nothing and completes no mission.
        if (description is MissionDescriptionVideo)
        {
            GameContent.Instance.ShowMissionCompleteDialog();
            return;
        }

        int money = 0;
        int experience = 0;
        int bonus1 = 0;
        int bonus2 = 0;
        if (succeeded)
        {
            // GetMissionEarning works out the bonus values too, so it goes first.
            money = (int)description.GetMissionEarning();
            bonus1 = description.Bonus1Value;
            bonus2 = description.Bonus2Value;
            if (!description.OneTimeExperience || !MissionHelper.IsMissionCompleted(description.Key, description.ComplexityDegree))
            {
                experience = (int)description.GetMissionExperience();
            }
        }

        // The mission's own loops (the low-health alarm, ...) end with it; the result's music starts.
        AudioManager.StopPlayAllLoopedSounds();
        AudioManager.StartPlayLoop(succeeded ? AudioEvent.MissionComplete : AudioEvent.MissionFailed);
        GuiMenuInGameSingleplayerComplete.Initialize(experience, money, succeeded, description.Bonus1Label, bonus1, description.Bonus2Label, bonus2);
    }

    private bool IsCurrentState(object state)
    {
        return currentStateIndex < missionStates.Length && state == missionStates[currentStateIndex];
    }

    private void OnMissionLose(object sender, EventArgs e)
    {
        EndMission(false);
    }

    private void OnMissionWin(object sender, EventArgs e)
    {
        EndMission(true);
    }

    /// <summary>
    /// The current state's end starts the next one; a state from elsewhere does not count.
    /// </summary>
    private void OnMissionStateEnded(object sender, EventArgs e)
    {
        if (!isMissionEnded && !isStateChainBroken && IsCurrentState(sender))
        {
            StartNextState();
        }
    }

    private void OnMissionStateFailed(object sender, EventArgs e)
    {
        if (IsCurrentState(sender))
        {
            isStateChainBroken = true;
        }
    }

    /// <summary>
    /// The handlers go on before Init, since a state may end inside its own Init.
    /// </summary>
    private void StartNextState()
    {
        currentStateIndex++;
        if (currentStateIndex >= missionStates.Length)
        {
            return;
        }

        MissionStateBase state = missionStates[currentStateIndex];
        state.MissionStateEnded += OnMissionStateEnded;
        state.MissionStateFailed += OnMissionStateFailed;
        state.Init(this);
    }
}
