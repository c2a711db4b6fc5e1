/*
 * Runs an assault on a base at basePosition, giving the player three lives; the state ends when
 * the base is destroyed. Init sets the lives text and places the player's helicopter facing the
 * origin, hooking its respawn and death events. It then spawns the base on Team2 with health
 * scaled by complexity. countSelfDeath rises on each player death and drives both the lives text
 * and GetMissionBonus1, and the third death fails the state.
 */
using System;
using GameEngine.Data;
using UnityEngine;

public class MissionAttackMain : MissionStateBase
{
    private int countSelfDeath;
    readonly Vector3 basePosition = new Vector3( 390, 90, -35 );
    private MainTargetObject mainTarget;

    public override float GetMissionBonus1()
    {
        float rez = 0;
        // A negative count becomes 10, which turns the bonus negative: on Easy (3 - 10) * 1000 =
        // -7000.
        if ( countSelfDeath < 0 )
        {
            countSelfDeath = 10;
        }

        switch ( MissionManager.MissionDescription.ComplexityDegree )
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                // Each unused life pays: no deaths on Hard gives 9000, and two deaths on Normal
                // give 2000.
                rez = ( 3 - countSelfDeath ) * 1000;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                rez = ( 3 - countSelfDeath ) * 2000;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = ( 3 - countSelfDeath ) * 3000;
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
                rez = 15000f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                rez = 20000f;
                break;
        }
        return rez;
    }

    public override void Init( MissionManager manager )
    {
        // countSelfDeath is still zero on a fresh state, so this shows 3.
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );
        base.Init( manager );
        InitMineHelicopterPosition();
        LoadBase();
    }

    void InitMineHelicopterPosition()
    {
        var helicopter = PlayerFactory.GetMineHelicopter();
        helicopter.Transform.position = new Vector3( 60, 250, -1900 );
        // Aiming at the origin at the helicopter's own height turns it only horizontally;
        // respawnRotation repeats this after each respawn.
        helicopter.Transform.LookAt( new Vector3( 0, helicopter.Transform.position.y, 0 ) );
        helicopter.HelicopterRespawn += respawnRotation;
        helicopter.HelicopterDied += OnSelfDeath;
    }

    void respawnRotation( object sender, EventArgs e )
    {
        var helicopter = PlayerFactory.GetMineHelicopter();
        helicopter.Transform.LookAt( new Vector3( 0, helicopter.Transform.position.y, 0 ) );
    }

    void LoadBase()
    {
        mainTarget = InstantiateObject( "Objects/Missions/Prefabs/base", basePosition, Quaternion.identity ).GetComponent<MainTargetObject>();
        // Health grows linearly with the numeric complexity value.
        var health = 100 * ( int )MissionManager.MissionDescription.ComplexityDegree;
        mainTarget.Init( MissionManager.NextMissionObjectIndex, Team.Team2, health, MissionManager, false );

        mainTarget.Priority = 1;

        mainTarget.MissionObjectDestroyed += OnBaseDestroyed;
        MissionManager.AddMissionObject( mainTarget.UserId, mainTarget );
    }

    void OnBaseDestroyed( object sender, EventArgs e )
    {
        if ( Options.IsHdCapable )
        {
            Instantiate( GameContent.Instance.BaseExplosion, basePosition, Quaternion.identity );
        }
        else
        {
            Instantiate( GameContent.Instance.HelicopterExplosion, basePosition, Quaternion.identity );
        }

        // Destroying the base ends the state normally, while running out of lives goes through
        // OnMissionStateFailed instead.
        OnMissionStateEnded( new EventArgs() );
    }

    void OnSelfDeath( object sender, EventArgs e )
    {
        countSelfDeath++;
        GuiManager.Instance.SetLivesText( ( 3 - countSelfDeath ).ToString() );
        // Equality fires only on the third death.
        if ( countSelfDeath == 3 )
        {
            OnMissionStateFailed( new EventArgs() );
        }
    }
}
