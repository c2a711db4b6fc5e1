/*
 * Runs a defence wave with the same flow as MissionDefenceWave2, but each difficulty gets a
 * stronger model: Easy and Normal use the models Wave2 gives to Normal and Hard, and Hard gets
 * Ka58. Init resets the kill count, picks the model, and spawns three Team2 bots at fixed points.
 * Their death events feed OnHelicopterDied, which ends the state on the third death.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;
using Random = UnityEngine.Random;

public class MissionDefenceWave3 : MissionStateBase
{
    //===================================================================
    private int countBotDied;
    private HelicopterModelType model;

    //===================================================================
    public MissionDefenceWave3()
    {
    }

    public override void Init(MissionManager manager)
    {
        base.Init(manager);
        countBotDied = 0;

        #region Выбор модели отталкиваясь от сложности

        // A difficulty value outside the three cases leaves model unchanged, and all three bots in
        // LoadBots are created with that one value.
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case ComplexityDegree.Easy:
                model = HelicopterModelType.Ka52;
                break;
            case ComplexityDegree.Normal:
                model = HelicopterModelType.Rah66;
                break;
            case ComplexityDegree.Hard:
                model = HelicopterModelType.Ka58;
                break;
        }
        #endregion

        LoadBots();
    }

    //===================================================================
    private void LoadBots()
    {
        LoadBot( model, new Vector3( 40f, 200f, -1800f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 60f, 250f, -1900f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 80f, 200f, -2000f ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
    }

    private void OnHelicopterDied( object sender, EventArgs e )
    {
        countBotDied++;

        // The ended event fires once, when exactly three of the three spawned bots have died.
        if ( countBotDied == 3 )
        {
            OnMissionStateEnded( new EventArgs() );
        }
    }
}
