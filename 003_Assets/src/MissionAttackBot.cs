/*
 * Keeps enemy helicopters attacking the player and pays per kill. Init picks a model by complexity
 * and spawns three bots. Each bot's death adds a kill and spawns one replacement. Every bot uses
 * respawn point 1 and targets the player's helicopter.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

public class MissionAttackBot : MissionStateBase
{
    private int countBotDied;
    /// <summary>
    /// Copy of countBotDied XOR 0xaa; the starting 0xaa decodes to zero.
    /// </summary>
    private int countBotDiedOld;
    private HelicopterModelType model;

    public bool UseCastomRespawnPoint
    {
        get;
        private set;
    }

    /// <summary>
    /// Pays per kill: 4 kills on Normal give 4000, and any other complexity pays 0.
    /// </summary>
    public override float GetMissionEarning()
    {
        float rez = 0;
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                rez = countBotDied * 500;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                rez = countBotDied * 1000;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = countBotDied * 1500;
                break;
        }
        return rez;
    }

    public override void Init( MissionManager manager )
    {
        base.Init( manager );

        UseCastomRespawnPoint = true;

        countBotDied = 0;
        countBotDiedOld = 0xaa;

        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                model = HelicopterModelType.Uh1;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                model = HelicopterModelType.Mi24;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                model = HelicopterModelType.Ka58;
                break;
        }

        LoadBots();
    }

    /// <summary>
    /// Returns the body of PlayerFactory.GetMineHelicopter's result, with no distance check, or
    /// null when there is none.
    /// </summary>
    static Transform SearchNearestTarget()
    {
        var nearestHelicopter = PlayerFactory.GetMineHelicopter();

        if ( nearestHelicopter != null )
        {
            return nearestHelicopter.Model.BodyObject;
        }

        return null;
    }

    void LoadBots()
    {
        LoadBot();
        LoadBot();
        LoadBot();
    }

    private void OnHelicopterDied( object sender, EventArgs e )
    {
        countBotDied++;

        // The decoded copy plus one must equal the new count. On the first kill 0+1 equals 1, so
        // the copy becomes 1 XOR 0xaa; otherwise the count is reset to copy plus one.
        if ( ( countBotDiedOld ^ 0xaa ) + 1 == countBotDied )
        {
            countBotDiedOld = countBotDied ^ 0xaa;
        }
        else
        {
            countBotDied = ( countBotDiedOld ^ 0xaa ) + 1;
        }

        LoadBot();
    }

    void LoadBot()
    {
        // UseCastomRespawnPoint reads false only for the duration of the base LoadBot call.
        UseCastomRespawnPoint = false;
        var ai = LoadBot( model, RespawnManager.Instance.GetRespawnPoint( 1 ), Team.Team2 );
        UseCastomRespawnPoint = true;
        ai.HelicopterDied += OnHelicopterDied;
        ai.SetSearchNearestTargetHandler( SearchNearestTarget );
    }
}
