/*
 * Sends one wave of three enemy helicopters of a complexity-chosen model and ends the state once
 * all three have died. Unlike MissionAttackBot, dead bots are not replaced.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

public class MissionDefenceWave1 : MissionStateBase
{
    private int countBotDied;
    private HelicopterModelType model;

    public override void Init( MissionManager manager )
    {
        base.Init( manager );

        countBotDied = 0;

        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                model = HelicopterModelType.Uh1;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                model = HelicopterModelType.Mi24;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                // Hard uses Ka52 here, not the Ka58 of MissionAttackBot.
                model = HelicopterModelType.Ka52;
                break;
        }

        LoadBots();
    }

    void LoadBots()
    {
        // Spawn positions are fixed, and the three calls must match the 3 checked in
        // OnHelicopterDied.
        LoadBot( model, new Vector3( 40, 200, -1800 ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 60, 250, -1900 ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
        LoadBot( model, new Vector3( 80, 200, -2000 ), Team.Team2 ).HelicopterDied += OnHelicopterDied;
    }

    private void OnHelicopterDied( object sender, EventArgs e )
    {
        countBotDied++;
        // Equality fires once, on the third death.
        if ( countBotDied == 3 )
        {
            OnMissionStateEnded( new EventArgs() );
        }
    }
}
