/*
 * Drives a rescue mission in which people at a fire zone run to and board the player helicopter,
 * then climb out two at a time at a save zone and walk to fixed save points, while three Team2
 * bots attack. Init sets the counters, spawns the zone markers, bots and player, and passes the
 * helicopter and OnHumanReachtarget to a MissionSavePeoplesBehaviour. OnUpdate steers that
 * behaviour by the helicopter's distance to each zone. The counts of people in fire, on board,
 * walking out and saved are shared by OnUpdate and the event handlers, and they decide whether the
 * state ends or fails.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionSaveMain : MissionStateBase
{
    //===================================================================
    private Vector3 fireSpherePosition = Vector3.zero;
    private Vector3 saveSpherePosition = Vector3.zero;

    ComplexityDegree complexityDegree;
    private int countEnemyDeath;
    private int countHumanInFire;
    private int countHumanInHelicopter;
    private int countHumanSave;
    private int countSelfDeath;
    Helicopter mineHelicopter;
    private HelicopterModelType model;
    private float timerFire;
    private float timerSave;

    //===================================================================
    private readonly MissionSavePeoplesBehaviour resquePeopleBehavuior = new MissionSavePeoplesBehaviour();
    private readonly Vector3 savePoint1 = new Vector3( -1444f, 0f, 138f );
    private readonly Vector3 savePoint2 = new Vector3( -1444f, 0f, 335f );
    private int waitingPeople;

    //===================================================================
    public MissionSaveMain()
    {
    }

    public override float GetMissionBonus1()
    {
        var bonus1 = 0f;

        if ( countHumanSave > 10 )
        {
            countHumanSave = -10;
        }

        // Bonus is the saved count minus 10, times a rate for the difficulty. For example, Normal
        // with 8 saved gives (8 - 10) * 4500 = -9000, and exactly 10 saved gives 0.
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case ComplexityDegree.Easy:
                bonus1 = ( countHumanSave - 10 ) * 3000;
                break;
            case ComplexityDegree.Normal:
                bonus1 = ( countHumanSave - 10 ) * 4500;
                break;
            case ComplexityDegree.Hard:
                bonus1 = ( countHumanSave - 10 ) * 6750;
                break;
        }

        return Mathf.Round( bonus1 );
    }

    public override float GetMissionEarning()
    {
        float earning = 0;

        // Base earning is fixed per difficulty, and each step is 1.5 times the previous one.
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case ComplexityDegree.Easy:
                earning = 30000;
                break;
            case ComplexityDegree.Normal:
                earning = 45000;
                break;
            case ComplexityDegree.Hard:
                earning = 67500;
                break;
        }

        return earning;
    }

    /// <summary>
    /// False only while LoadBot spawns a bot at a Team2 respawn point, and true afterwards.
    /// </summary>
    public bool UseCastomRespawnPoint { get; private set; }

    public override void Init( MissionManager manager )
    {
        // base.Init runs first because the difficulty is read through MissionManager on the next
        // line.
        base.Init( manager );
        complexityDegree = MissionManager.MissionDescription.ComplexityDegree;
        countHumanInFire = 10;
        countHumanInHelicopter = 0;
        countHumanSave = 0;
        fireSpherePosition = new Vector3( 338f, 0f, -1950f );
        saveSpherePosition = new Vector3( -1380f, 0f, 370f );

        GuiManager.Instance.SetSaveStatistics( countHumanInFire, countHumanInHelicopter, countHumanSave );
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );

        countEnemyDeath = 0;
        countSelfDeath = 0;

        // LoadModel must come before the bot loads, since each bot is created with model.
        LoadSpheres();
        LoadModel();

        // Загрузка трех ботов.
        LoadBot();
        LoadBot();
        LoadBot();

        // The player helicopter is fetched here, before the rescue behaviour is initialised,
        // because that behaviour receives it and keeps it for moving people toward it.
        InitMineHelicopterPosition();

        resquePeopleBehavuior.Init(
                                   mineHelicopter,
                                   OnHumanReachtarget,
                                   new Vector3[] { savePoint1, savePoint2 }
                                  );
    }

    public void OnHumanReachtarget( object sender, EventArgs e )
    {
        if ( isStateFinished )
        {
            return;
        }
        // The sender is the boxed position the person was heading for, and that position tells a
        // boarding apart from a delivery.
        var target = (Vector3)sender;


        // A target exactly equal to the helicopter's current position means a person reached it;
        // arrivals while the helicopter has no hit points are not counted as boarding.
        if ( target == mineHelicopter.Transform.position && mineHelicopter.HelicopterInfo.HitPoints > 0 )
        {
            //loding people to helicopter
            countHumanInFire--;
            countHumanInHelicopter++;
            GuiManager.Instance.SetSaveStatistics( countHumanInFire, countHumanInHelicopter, countHumanSave );
        }

        if ( target == savePoint1 || target == savePoint2 )
        {
            // saved people zone
            countHumanSave++;
            waitingPeople--;
            GuiManager.Instance.SetSaveStatistics( countHumanInFire, countHumanInHelicopter, countHumanSave );

            // Success needs nobody left in the fire, nobody on board and nobody still walking to a
            // save point.
            if ( ( countHumanInHelicopter == 0 ) && ( countHumanInFire == 0 ) && ( waitingPeople == 0 ) )
            {
                OnMissionStateEnded( new EventArgs() );
            }
        }
    }

    public override void OnUpdate()
    {
        if ( mineHelicopter != null )
        {
            // Within 100 units of the fire zone (squared distance under 10000), people keep
            // running to the helicopter while any remain, and Die is called once the fire count
            // reaches zero. Farther away, RunBack is called instead.
            if ( ( mineHelicopter.Transform.position - fireSpherePosition ).sqrMagnitude < 10000f )
            {
                if ( countHumanInFire > 0 )
                {
                    resquePeopleBehavuior.Update();
                }
                else
                {
                    resquePeopleBehavuior.Die();
                }
            }
            else
            {
                resquePeopleBehavuior.RunBack();
            }

            // Within 50 units of the save zone, up to two passengers start walking out per call.
            // For example, 5 on board with both walkers idle returns 3, so 2 are moved into
            // waitingPeople and 3 stay on board.
            if ( ( mineHelicopter.Transform.position - saveSpherePosition ).sqrMagnitude < 2500f )
            {
                var currentCount = resquePeopleBehavuior.ResqueStart( countHumanInHelicopter );

                if ( currentCount != countHumanInHelicopter )
                {
                    waitingPeople += ( countHumanInHelicopter - currentCount );
                    countHumanInHelicopter = currentCount;
                    GuiManager.Instance.SetSaveStatistics( countHumanInFire, countHumanInHelicopter, countHumanSave );
                }
            }
            // Walkers that have already started keep moving to their save points wherever the
            // helicopter is.
            resquePeopleBehavuior.ResqueUpdate();
        }
    }

    private void InitMineHelicopterPosition()
    {
        mineHelicopter = PlayerFactory.GetMineHelicopter();
        mineHelicopter.Transform.position = new Vector3( 535f, 100f, -135f );
        mineHelicopter.HelicopterDied += OnSelfDeath;
        countHumanInHelicopter = 0;
    }

    private void LoadBot()
    {
        UseCastomRespawnPoint = false; // отключаем наш респаун поинт

        HelicopterAI bot = LoadBot( model, RespawnManager.Instance.GetRespawnPoint( (int)Team.Team2 ), Team.Team2, complexityDegree );

        UseCastomRespawnPoint = true; // включаем 

        bot.HelicopterDied += OnHelicopterDied;
        // Bots aim at the player's body object, and SearchNearestTarget returns null when there is
        // no player helicopter.
        bot.SetSearchNearestTargetHandler( SearchNearestTarget );
    }

    private void LoadModel()
    {
        switch ( complexityDegree )
        {
            case ComplexityDegree.Easy:
                model = HelicopterModelType.Uh1;
                break;
            case ComplexityDegree.Normal:
                model = HelicopterModelType.Mi24;
                break;
            case ComplexityDegree.Hard:
                model = HelicopterModelType.Ka58;
                break;
        }
    }

    private void LoadSpheres()
    {
        UnityBehaviour.InstantiateObject( "Objects/Missions/Prefabs/infire_sphere",
                                          fireSpherePosition,
                                          Quaternion.Euler( new Vector3( 270f, 0f, 0f ) ),
                                          0 );

        UnityBehaviour.InstantiateObject( "Objects/Missions/Prefabs/save_sphere",
                                          saveSpherePosition,
                                          Quaternion.identity,
                                          0 );
    }

    private void OnHelicopterDied( object sender, EventArgs e )
    {
        // Each destroyed bot is replaced at once with a new one at a Team2 respawn point, so the
        // attack never runs out.
        countEnemyDeath++;

        LoadBot();
    }

    private void OnSelfDeath( object sender, EventArgs e )
    {
        countSelfDeath++;
        // Passengers on board are lost with the helicopter and are not returned to the fire count.
        countHumanInHelicopter = 0;

        GuiManager.Instance.SetSaveStatistics( countHumanInFire, countHumanInHelicopter, countHumanSave );
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );

        // With nobody left in the fire, the state ends if at least one person was saved and fails
        // otherwise. While people remain, only the third death fails it, matching the lives text
        // of 3 minus deaths.
        if ( countHumanInFire == 0 )
        {
            if ( countHumanSave > 0 )
            {
                OnMissionStateEnded( new EventArgs() );
            }
            else
            {
                OnMissionStateFailed( new EventArgs() );
            }
        }
        else if ( countSelfDeath == 3 )
        {
            OnMissionStateFailed( new EventArgs() );
        }
    }

    private Transform SearchNearestTarget()
    {
        if ( mineHelicopter != null )
        {
            return mineHelicopter.Model.BodyObject;
        }
        return null;
    }
}
