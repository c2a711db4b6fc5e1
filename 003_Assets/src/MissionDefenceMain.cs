/*
 * Defends a base on Team1 whose health is inversely scaled by complexity; the state ends when the
 * base falls or the player dies a third time. Init sets the lives text, moves the player's
 * helicopter and hooks its death event, then spawns the base. Rewards come from the base's
 * remaining health fraction (GetMissionBonus1), lives left (GetMissionBonus2) and a flat earning.
 */
using System;
using GameEngine.Data;
using UnityEngine;

public class MissionDefenceMain : MissionStateBase
{
    private int countSelfDeath;
    readonly Vector3 basePosition = new Vector3( 390, 90, -35 );
    private MainTargetObject mainTarget;

    public override float GetMissionBonus1()
    {
        // Recomputes the starting health LoadBase gives, so Health / maxHealth is the fraction
        // left: half health on Normal yields 2500.
        float maxHealth = 400000f / ( int )MissionManager.MissionDescription.ComplexityDegree;
        float rez = 0;
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                rez = 3500 * mainTarget.Health / maxHealth;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                rez = 5000 * mainTarget.Health / maxHealth;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = 7000 * mainTarget.Health / maxHealth;
                break;
        }

        // Health above the starting value replaces the bonus with -10000.
        if ( mainTarget.Health > maxHealth )
        {
            rez = -10000;
        }
        return rez;
    }

    public override float GetMissionBonus2()
    {
        float rez = 0;
        // A negative count becomes 10, so Hard pays (3 - 10) * 1500 = -10500.
        if ( countSelfDeath < 0 )
        {
            countSelfDeath = 10;
        }

        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                // Each unused life pays: one death on Easy gives 1000.
                rez = ( 3 - countSelfDeath ) * 500;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                rez = ( 3 - countSelfDeath ) * 1000;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = ( 3 - countSelfDeath ) * 1500;
                break;
        }
        return rez;
    }

    public override float GetMissionEarning()
    {
        float rez = 0;
        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                rez = 10000f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                rez = 14500f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = 18500f;
                break;
        }
        return rez;
    }

    public override void Init( MissionManager manager )
    {
        base.Init( manager );
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );
        InitMineHelicopterPosition();
        LoadBase();
    }

    void InitMineHelicopterPosition()
    {
        var helicopter = PlayerFactory.GetMineHelicopter();
        helicopter.Transform.position = new Vector3( 0, 100, 0 );
        helicopter.HelicopterDied += OnSelfDeath;
    }

    void LoadBase()
    {
        // This literal equals basePosition, where OnBaseDestroyed spawns the explosion, so change
        // both together.
        mainTarget = InstantiateObject( "Objects/Missions/Prefabs/base", new Vector3( 390, 90, -35 ), Quaternion.identity ).GetComponent<MainTargetObject>(); ;
        // Higher numeric complexity gives the base less health, since the value divides.
        float health = 400000f / ( int )MissionManager.MissionDescription.ComplexityDegree;
        mainTarget.Init( MissionManager.NextMissionObjectIndex, Team.Team1, health, MissionManager, false );

        mainTarget.Priority = 1;

        mainTarget.MissionObjectDestroyed += OnBaseDestroyed;
        MissionManager.AddMissionObject( mainTarget.UserId, mainTarget );
    }

    void OnBaseDestroyed( object sender, EventArgs e )
    {
        // The HD-capable check picks the base explosion; otherwise the helicopter explosion effect
        // is used.
        if ( Options.IsHdCapable )
        {
            Instantiate( GameContent.Instance.BaseExplosion, basePosition, Quaternion.identity );
        }
        else
        {
            Instantiate( GameContent.Instance.HelicopterExplosion, basePosition, Quaternion.identity );
        }

        OnMissionStateEnded( new EventArgs() );
    }

    void OnSelfDeath( object sender, EventArgs e )
    {
        countSelfDeath++;
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );
        // The third death calls OnMissionStateEnded, the same call made when the base is lost; the
        // equality fires only once.
        if ( countSelfDeath == 3 )
        {
            OnMissionStateEnded( new EventArgs() );
        }
    }
}
