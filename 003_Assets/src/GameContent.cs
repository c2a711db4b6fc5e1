using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts;
using Assets.Scripts.GuiMenu;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.GuiMenu.Menu3;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

/// <summary>
/// The running level: its camera, map bounds and effect prefabs, the local player's helicopter,
/// the pause and the in-game dialogs. One per level scene.
/// </summary>
public class GameContent : UnityBehaviour
{
    private const string EffectsPath = "Objects/Explosions/Prefabs/";

    /// <summary>
    /// The game type the next mission is loaded with; trainings set DeathMatch before loading.
    /// </summary>
    public static GameType GameTypeMission;

    /// <summary>
    /// The local player's helicopter object.
    /// </summary>
    public static GameObject Player;

    /// <summary>
    /// True while a scripted cinema camera has the view.
    /// </summary>
    public static bool Cinema;

    public Camera _gameCamera;

    /// <summary>
    /// True while a round counts down to its start; the HUD shows only the countdown then.
    /// </summary>
    public bool countdown;

    public Vector3 MapLimitMin = new Vector3(-2000f, 0f, -2000f);

    public Vector3 MapLimitMax = new Vector3(2000f, 500f, 2000f);

    public GameObject TutorialGuiObject;

    public GameObject Explosion;

    public GameObject HelicopterExplosion;

    public GameObject HelicopterExplosionWater;

    public GameObject RocketExplosion;

    public GameObject SeacraftExplosion;

    public GameObject BaseExplosion;

    public GameObject PvoExplosion;

    public GameObject RocketGG;

    public GameObject VehicleDestroyed;

    private readonly List<ChatMessage> chatMessages = new List<ChatMessage>();

    public static GameContent Instance { get; private set; }

    public List<ChatMessage> ChatMessages
    {
        get { return chatMessages; }
    }

    public bool IsPaused { get; private set; }

    /// <summary>
    /// The round's clock and table; null outside a round, as in missions.
    /// </summary>
    public PlayersRating PlayersRating { get; private set; }

    /// <summary>
    /// Whether the position has left the map: beyond the bounds on x or z, under the ground limit
    /// or over the ceiling.
    /// </summary>
    public static bool OutWorld(Vector3 position)
    {
        if (Instance == null)
        {
            return false;
        }

        Vector3 min = Instance.MapLimitMin;
        Vector3 max = Instance.MapLimitMax;
        return position.x < min.x || position.x > max.x || position.z < min.z || position.z > max.z || position.y < min.y || position.y > max.y;
    }

    public HelicopterAI CreateBot(HelicopterModelType model, Vector3 position, Team team, ComplexityDegree complexityDegree)
    {
        HelicopterAI bot = PlayerFactory.CreateBot(model, position, team, complexityDegree);
        if (PlayersRating != null)
        {
            PlayersRating.Add(bot);
        }

        return bot;
    }

    /// <summary>
    /// Hides the loading screen.
    /// </summary>
    public void DeactivateGui()
    {
        CommonGameObject.Instance.DeactivateGui();
    }

    public void DefineGameCamera(Camera gameCamera)
    {
        _gameCamera = gameCamera;
    }

    /// <summary>
    /// Drawn by GuiMenuInGameManager: while paused, the pause menu or the result screen, with the
    /// alerts over it (the chat's ban and complaints, a lost connection).
    /// </summary>
    public void DoGui()
    {
        if (CommonGameObject.Instance != null && GUI.skin != CommonGameObject.Instance.Skin)
        {
            GUI.skin = CommonGameObject.Instance.Skin;
        }

        if (IsPaused)
        {
            GuiMenuInGamePause.OnGui();
            AlertHelper.OnGui();
        }
    }

    /// <summary>
    /// Loads the effects of the missions' ground targets. Prefabs already set stay.
    /// </summary>
    public void LoadGameContent()
    {
        BaseExplosion = LoadEffect(BaseExplosion, "BaseExplosion");
        PvoExplosion = LoadEffect(PvoExplosion, "PvoExplosion");
        RocketGG = LoadEffect(RocketGG, "RocketGG");
        VehicleDestroyed = LoadEffect(VehicleDestroyed, "VehicleDestroyed");
    }

    /// <summary>
    /// Pauses the game: the clock stops, unless other players share it, and so do the looped
    /// sounds, as nothing plays while paused (AudioManager.CanPlay). The caller chooses the screen
    /// to show.
    /// </summary>
    public void OnPauseClick()
    {
        if (IsPaused)
        {
            return;
        }

        AudioManager.StopPlayAllLoopedSounds();
        Pause();
    }

    public void Resume()
    {
        IsPaused = false;
        Time.timeScale = 1f;
        GuiMenuCursor.ShowCursor = false;
    }

    /// <summary>
    /// Ends play on the mission's result screen.
    /// </summary>
    public void ShowMissionCompleteDialog()
    {
        // Paused as by the pause button, but the result's music, which the mission's end has just
        // started, plays on.
        Pause();
        GuiMenuInGamePause.Dialog = GuiMenuInGamePauseDialog.SingleplayerComplete;
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.HideGuiElements();
        }
    }

    private void Pause()
    {
        IsPaused = true;
        if (!PlayerFactory.IsConnected)
        {
            Time.timeScale = 0f;
        }

        GuiMenuCursor.ShowCursor = true;
    }

    /// <summary>
    /// Adds a bot of the mission's difficulty to the round, in the other team at its respawn
    /// point.
    /// </summary>
    public void StartBot()
    {
        ComplexityDegree complexityDegree = PlayerFactory.MissionDescription != null ? PlayerFactory.MissionDescription.ComplexityDegree : ComplexityDegree.Normal;
        // The same percentage HelicopterAI gives its stats: half the degree, 50 at Normal.
        HelicopterModelType model = HelicopterInfoHelper.GetHelicopterModelForBot((int)complexityDegree / 2);
        CreateBot(model, RespawnManager.Instance.GetRespawnPoint((int)Team.Team2), Team.Team2, complexityDegree);
    }

    /// <summary>
    /// Starts a round of Options.GameTime seconds with the helicopters already in play.
    /// </summary>
    public void StartRound()
    {
        PlayersRating = new PlayersRating(Options.GameTime);
        foreach (Helicopter helicopter in PlayerFactory.GetHelicoptersList(null, false))
        {
            PlayersRating.Add(helicopter);
        }
    }

    protected override void Awake()
    {
        Instance = this;
        // A new level starts unpaused; a result screen of the last one must not come back.
        GuiMenuInGamePause.Dialog = GuiMenuInGamePauseDialog.SingleplayerOptions;
        Explosion = LoadEffect(Explosion, "Explosion");
        HelicopterExplosion = LoadEffect(HelicopterExplosion, "HelicopterExplosion");
        HelicopterExplosionWater = LoadEffect(HelicopterExplosionWater, "HelicopterExplosionWater");
        RocketExplosion = LoadEffect(RocketExplosion, "RocketExplosion");
        SeacraftExplosion = LoadEffect(SeacraftExplosion, "SeacraftExplosion");
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// After every Awake of the scene, so the respawn points are known: the local player's
    /// helicopter of a mission is created here, before the player taps the loading screen.
    /// </summary>
    protected override void Start()
    {
        if (_gameCamera == null)
        {
            DefineGameCamera(Camera.main);
        }

        // A replay (MissionDescriptionVideo) flies only the recorded helicopters.
        if (PlayerFactory.IsTrainingLoaded && !(PlayerFactory.MissionDescription is MissionDescriptionVideo) && PlayerFactory.GetMineHelicopter() == null)
        {
            Team team = PlayerFactory.UserStartDetails.Team;
            Vector3 position = MissionManager.Instance != null
                                   ? MissionManager.Instance.GetRespawnPoint(team)
                                   : RespawnManager.Instance.GetRespawnPoint((int)team);
            PlayerFactory.CreateMineHelicopter(position, Quaternion.identity);
        }
        else if (PlayerFactory.IsConnected && PlayerFactory.GetMineHelicopter() == null)
        {
            PlayerFactory.CreateMineHelicopter(RespawnManager.Instance.GetRespawnPoint((int)PlayerFactory.UserStartDetails.Team), Quaternion.identity);
            StartRound();
        }
    }

    protected override void Update()
    {
        if (IsPaused)
        {
            GuiMenuInGamePause.Update();
        }
        else if (GuiManager.Instance != null && GuiManager.Instance.IsPauseMenuPressed)
        {
            OnPauseClick();
            if (PlayersRating != null)
            {
                GuiMenuInGamePause.OnMultiplayerOptionsClick();
            }
            else
            {
                GuiMenuInGamePause.OnSingleplayerOptionsClick();
            }
        }

        if (PlayersRating != null)
        {
            PlayersRating.Tick(Time.deltaTime);
        }

        UpdateHud();
    }

    /// <summary>
    /// Feeds the HUD the other helicopters: all of them to the radar, the opponents to the enemy
    /// indicators; in a scripted mission its actors too, in a round the table.
    /// </summary>
    private void UpdateHud()
    {
        GuiManager gui = GuiManager.Instance;
        if (gui == null || IsPaused)
        {
            return;
        }

        gui.UpdateRadar(PlayerFactory.GetHelicoptersList(PlayerFactory.GetMineHelicopter(), true));
        gui.UpdateEnemyIndicators(PlayerFactory.GetOpponentHelicopters());
        var actors = Options.GameType == GameType.Mission ? MissionManagerMain.GetActors() : null;
        if (actors != null)
        {
            gui.UpdateActorsRadar(actors);
        }

        if (PlayersRating != null)
        {
            Team leadingTeam;
            gui.UpdateRatingTable(PlayersRating.GetRatingTable(out leadingTeam));
        }
    }

    private static GameObject LoadEffect(GameObject current, string name)
    {
        return current != null ? current : (GameObject)Resources.Load(EffectsPath + name, typeof(GameObject));
    }
}
