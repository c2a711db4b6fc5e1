/*
 * Runs one defence wave that ends once three enemy helicopters are destroyed. Init resets the kill
 * count, picks one helicopter model from the mission difficulty and spawns three Team2 bots that
 * all use it. Each bot's death event is routed to OnHelicopterDied, which counts deaths and raises
 * the state-ended event on the third.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;
using Random = UnityEngine.Random;

public class MissionDefenceWave2 : MissionStateBase
{
    //===================================================================
    private int countBotDied;
    private HelicopterModelType model;

    //===================================================================
    public MissionDefenceWave2()
    {
    }

    public override void Init(MissionManager manager)
    {
        base.Init(manager);
        countBotDied = 0;

        #region Выбор модели отталкиваясь от сложности
        // Easy, Normal and Hard each map to one model, and any other difficulty value leaves model
        // as it was before LoadBots uses it.
        switch ( MissionManager.MissionDescription.ComplexityDegree ) {
            case ComplexityDegree.Easy:
                model = HelicopterModelType.Mi24;
                break;
            case ComplexityDegree.Normal:
                model = HelicopterModelType.Ka52;
                break;
            case ComplexityDegree.Hard:
                model = HelicopterModelType.Rah66;
                break;
        }
        #endregion

        LoadBots();
    }

    private void LoadBots()
    {
        LoadBot( model, new Vector3( 40f, 200f, -1800f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 60f, 250f, -1900f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 80f, 200f, -2000f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
    }

    private void OnHelicopterDied( object sender, EventArgs e )
    {
        countBotDied++;

        // Equality rather than >= means the ended event is raised once, on the death of the third
        // of the three bots spawned in LoadBots.
        if ( countBotDied == 3 )
        {
            OnMissionStateEnded( new EventArgs() );
        }
    }
}
