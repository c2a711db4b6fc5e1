using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.World.Players;
using UnityEngine;

/// <summary>
/// Loads the levels and the menu, and creates and keeps the helicopters of the running game: the
/// local player's and the bots. Each level is the scene named after its Level value.
/// </summary>
public static class PlayerFactory
{
    public const string MenuSceneName = "Menu";

    /// <summary>
    /// The local player's id in an offline game. Bots count on from it; mission objects take their
    /// ids from MissionManager, below zero, so a hit id names one or the other.
    /// </summary>
    private const int OfflineUserId = 1;

    private static readonly Dictionary<int, Helicopter> Helicopters = new Dictionary<int, Helicopter>();

    private static Helicopter mineHelicopter;

    private static int nextBotUserId = OfflineUserId + 1;

    static PlayerFactory()
    {
        UserId = OfflineUserId;
        UserStartDetails = new UserStartDetails();
    }

    /// <summary>
    /// True while the game runs in a network room; the offline loads below clear it.
    /// </summary>
    public static bool IsConnected { get; private set; }

    /// <summary>
    /// True from LoadMission or LoadTraining until the player leaves for the menu. It stays set
    /// while the level loads.
    /// </summary>
    public static bool IsTrainingLoaded { get; private set; }

    public static bool IsTrainingFreeFlyMission
    {
        get { return IsTrainingLoaded && MissionDescription is MissionDescriptionTrainingFreeFly; }
    }

    /// <summary>
    /// The last mission loaded. It is kept after leaving for the menu, so the mission list can
    /// select it again.
    /// </summary>
    public static MissionDescriptionBase MissionDescription { get; private set; }

    public static int UserId { get; private set; }

    public static UserStartDetails UserStartDetails { get; private set; }

    /// <summary>
    /// Loads the mission's level with the given game type.
    /// </summary>
    public static void LoadMission(MissionDescriptionBase missionDescription, GameType gameType)
    {
        GameContent.GameTypeMission = gameType;
        LoadTraining(missionDescription);
    }

    /// <summary>
    /// Loads the mission's level with the game type already chosen in GameContent.GameTypeMission.
    /// The loading screen stays up until the player taps it, which starts the mission.
    /// </summary>
    public static void LoadTraining(MissionDescriptionBase missionDescription)
    {
        MissionDescription = missionDescription;
        IsTrainingLoaded = true;
        IsConnected = false;
        UserId = OfflineUserId;
        UserStartDetails = new UserStartDetails { Team = Team.Team1 };
        Options.GameType = GameContent.GameTypeMission;

        GuiMenuLoadingLevel.IsOnline = false;
        GuiMenuLoadingLevel.ClickEnabled = false;
        // The loading screen turns into the "tap to start" screen once the level is there.
        CommonGameObject.Instance.IsCalibrated = false;
        LoadScene(missionDescription.Level, missionDescription.Description, missionDescription.Level.ToString());
    }

    /// <summary>
    /// Enters the match of the room just joined, on its map: in the team game the players who
    /// join take the two teams in turn.
    /// </summary>
    public static void LoadMultiplayerGame(Level level)
    {
        MissionDescription = null;
        IsTrainingLoaded = false;
        IsConnected = true;
        UserId = PhotonNetwork.player.ID;
        Team team = Team.Undefined;
        if (Options.GameType == GameType.DeathMatch)
        {
            team = PhotonNetwork.playerList.Length % 2 == 1 ? Team.Team1 : Team.Team2;
        }
        UserStartDetails = new UserStartDetails { Team = team };

        GuiMenuLoadingLevel.IsOnline = true;
        GuiMenuLoadingLevel.ClickEnabled = false;
        CommonGameObject.Instance.IsCalibrated = false;
        LoadScene(level, null, level.ToString());
    }

    public static void GoToMenu()
    {
        GoToMenu(GameDialog.MainMenu);
    }

    /// <summary>
    /// Leaves the level (or the level being loaded) for the menu's armory.
    /// </summary>
    public static void GoToArmory()
    {
        GoToMenu(GameDialog.Armory);
    }

    /// <summary>
    /// Leaves the level for the menu, which opens on the given dialog.
    /// </summary>
    public static void GoToMenu(GameDialog dialog)
    {
        IsTrainingLoaded = false;
        IsConnected = false;
        // Nothing in the menu waits for a calibration.
        CommonGameObject.Instance.IsCalibrated = true;
        CommonGameObject.Instance.MenuToLoadOnAwake = dialog;
        LoadScene(Level.Unknown, null, MenuSceneName);
    }

    public static Helicopter GetMineHelicopter()
    {
        return mineHelicopter;
    }

    public static Helicopter GetHelicopter(int userId)
    {
        Helicopter helicopter;
        return Helicopters.TryGetValue(userId, out helicopter) && helicopter != null ? helicopter : null;
    }

    public static bool IsMineHelicopter(int userId)
    {
        return mineHelicopter != null && mineHelicopter.UserId == userId;
    }

    /// <summary>
    /// Every helicopter alive in the game, keyed by its user id.
    /// </summary>
    public static Dictionary<int, Helicopter> GetHelicoptersDictionary()
    {
        RemoveDestroyedHelicopters();
        return Helicopters;
    }

    /// <summary>
    /// The helicopters other than the excepted one; with onlyActive, only those whose object is
    /// active.
    /// </summary>
    public static List<Helicopter> GetHelicoptersList(Helicopter except, bool onlyActive)
    {
        var result = new List<Helicopter>();
        foreach (Helicopter helicopter in GetHelicoptersDictionary().Values)
        {
            if (helicopter != except && (!onlyActive || helicopter.gameObject.activeInHierarchy))
            {
                result.Add(helicopter);
            }
        }

        return result;
    }

    /// <summary>
    /// The helicopters that fight the local player: the other team's, or everyone's in a
    /// free-for-all.
    /// </summary>
    public static List<Helicopter> GetOpponentHelicopters()
    {
        var result = new List<Helicopter>();
        foreach (Helicopter helicopter in GetHelicoptersList(mineHelicopter, true))
        {
            if (mineHelicopter == null || helicopter.PlayerTeam != mineHelicopter.PlayerTeam || Options.GameType == GameType.FreeForAllMode)
            {
                result.Add(helicopter);
            }
        }

        return result;
    }

    /// <summary>
    /// Whether the line from origin along direction, as long as direction, is free of anything but
    /// helicopters: a target at its end can be seen.
    /// </summary>
    public static bool IsHelicopterVisible(Vector3 origin, Vector3 direction)
    {
        RaycastHit hit;
        if (!Physics.Raycast(origin, direction, out hit, direction.magnitude))
        {
            return true;
        }

        return hit.collider.gameObject.layer == LayerMask.NameToLayer("Helicopter");
    }

    /// <summary>
    /// Offline there is no one else to read it, so the message only joins the game's chat.
    /// </summary>
    public static void SendChatMessage(string message)
    {
        if (GameContent.Instance != null)
        {
            GameContent.Instance.ChatMessages.Add(new ChatMessage(UserId, message));
        }
    }

    /// <summary>
    /// Creates the local player's helicopter: the pilot's selected model and skin, in the team of
    /// UserStartDetails, at its respawn point.
    /// </summary>
    public static Helicopter CreateMineHelicopter(Vector3 position, Quaternion rotation)
    {
        Pilot pilot = Profile.Pilot;
        var parameters = new HelicopterInitialParameters
        {
            ModelType = pilot.HelicopterModelType,
            ModelSkin = pilot.Helicopter.SelectedSkin,
            Rank = pilot.Rank,
            Team = UserStartDetails.Team,
            UserId = UserId,
            UserName = pilot.Name,
            ProfileUserId = Profile.UserId,
            FacebookUserId = Profile.FBUserId,
            HasVipStatus = pilot.HasVipStatus
        };
        UserStartDetails.RespawnPoint = position;
        mineHelicopter = CreateHelicopter<Helicopter>(parameters, position, rotation);
        GameContent.Player = mineHelicopter.gameObject;
        return mineHelicopter;
    }

    /// <summary>
    /// Creates a bot of the given model, named at random from HelicopterAI.BotNames.
    /// </summary>
    public static HelicopterAI CreateBot(HelicopterModelType model, Vector3 position, Team team, ComplexityDegree complexityDegree)
    {
        var parameters = new HelicopterInitialParameters
        {
            ModelType = model,
            Team = team,
            UserId = nextBotUserId++,
            UserName = HelicopterAI.BotNames[Random.Range(0, HelicopterAI.BotNames.Count)]
        };
        return CreateHelicopter<HelicopterAI>(parameters, position, Quaternion.identity, complexityDegree);
    }

    private static T CreateHelicopter<T>(HelicopterInitialParameters parameters, Vector3 position, Quaternion rotation, ComplexityDegree complexityDegree = ComplexityDegree.Normal)
        where T : Helicopter
    {
        var helicopterObject = (GameObject)Object.Instantiate(HelicopterUtils.LoadHelicopter(parameters.ModelType), position, rotation);
        T helicopter = helicopterObject.AddComponent<T>();
        var bot = helicopter as HelicopterAI;
        if (bot != null)
        {
            // Set before Init, which derives the bot's stats from it.
            bot.ComplexityDegree = complexityDegree;
        }

        helicopter.Init(parameters);
        Helicopters[parameters.UserId] = helicopter;
        return helicopter;
    }

    private static void RemoveDestroyedHelicopters()
    {
        var destroyed = new List<int>();
        foreach (KeyValuePair<int, Helicopter> pair in Helicopters)
        {
            if (pair.Value == null)
            {
                destroyed.Add(pair.Key);
            }
        }

        foreach (int userId in destroyed)
        {
            Helicopters.Remove(userId);
        }
    }

    /// <summary>
    /// Shows the loading screen for the level and loads the scene. The helicopters of the level
    /// being left go with it.
    /// </summary>
    private static void LoadScene(Level level, string description, string sceneName)
    {
        Helicopters.Clear();
        mineHelicopter = null;
        nextBotUserId = OfflineUserId + 1;
        GameContent.Player = null;
        GameContent.Cinema = false;
        // A paused game is left with the clock stopped; the next scene runs at normal speed.
        Time.timeScale = 1f;
        AudioManager.StopPlayAllLoopedSounds();
        // The positional sounds' objects go with the level being left.
        AudioManager.ResetSoundCache();

        GuiMenuLoadingLevel.LevelToLoad = level;
        GuiMenuLoadingLevel.Description = description;
        CommonGameObject.Instance.ActivateGui();
        Application.LoadLevel(sceneName);
    }
}
