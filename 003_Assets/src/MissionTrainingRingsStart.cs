/*
 * Runs the opening step of ring training. It places the player helicopter, creates the bonus
 * object manager and one ring two units from the spawn point, and ends when that ring is picked
 * up. A player death fails this state and is also passed to the MissionTrainingRings object given
 * to the constructor.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class MissionTrainingRingsStart : MissionStateBase
{
    //===================================================================
    private readonly MissionTrainingRings mainMission;

    //===================================================================
    public MissionTrainingRingsStart( MissionTrainingRings mainMission )
    {
        this.mainMission = mainMission;
    }

    public override void Init( MissionManager manager )
    {
        base.Init( manager );
        LoadRing();
        InitMineHelicopterPosition();
    }

    private void InitMineHelicopterPosition()
    {
        Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
        mineHelicopter.Transform.position = new Vector3( -340f, 150f, 1250f );
        mineHelicopter.Transform.rotation = Quaternion.identity;
        // Rotation is reset to identity first, so the 160 degree turn about the up axis gives the
        // same heading every time.
        mineHelicopter.Transform.Rotate( Vector3.up, 160f );

        mineHelicopter.HelicopterDied += OnHelicopterDied;
        mineHelicopter.HelicopterDied += mainMission.OnHelicopterDied;
    }

    private void LoadRing()
    {
        // The manager prefab has to be instantiated before BonusObjectManager.Instance is used to
        // create the ring.
        Object.Instantiate( Resources.Load( "Objects/BonusObjects/Prefabs/BonusObjectManagerGI" ) );

        var ringPosition = new Vector3( -342f, 150f, 1250f );
        BonusObjectManager.Instance.CreateRingBonusObject( ringPosition, OnRingPickedUp, -10f );
    }

    //===================================================================
    private void OnHelicopterDied( object sender, EventArgs e )
    {
        OnMissionStateFailed( new EventArgs() );
    }

    private void OnRingPickedUp( BonusObjectBase objectBase )
    {
        OnMissionStateEnded( new EventArgs() );
    }
}
