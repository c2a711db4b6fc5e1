/*
 * Places six PVO emplacements on Team1, with health inversely scaled by complexity. It tracks how
 * many remain and adds a patrol-zone prefab.
 */
using System;
using GameEngine.Data;
using UnityEngine;

public class MissionDefencePvo : MissionStateBase
{
    private int countLivePvo;

    public override void Init( MissionManager manager )
    {
        base.Init( manager );
        LoadPvo();
    }

    private void LoadPvo()
    {
        // Starts at 6 to match the six emplacements created below, so adding or removing one means
        // changing this count.
        countLivePvo = 6;
        // Dividing by the numeric complexity makes emplacements weaker at higher complexity.
        float health = 20000f / ( int )MissionManager.MissionDescription.ComplexityDegree;
        LoadPvoBullet( new Vector3( -180, 17, -960 ), Team.Team1, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoBullet( new Vector3( 215, 86, -255 ), Team.Team1, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( 175, 20, -915 ), Team.Team1, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( -180, 20, -360 ), Team.Team1, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoBulletAuto( new Vector3( -120, 20, 10 ), Team.Team1, health, true ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocketAuto( new Vector3( 272, 22, -864 ), Team.Team1, health, true ).MissionObjectDestroyed += OnPvoDestroyed;
        var patrolZone = ( GameObject )Instantiate( Resources.Load( "Objects/Missions/Prefabs/greatIndustryPVOpatrolCollision_Defense_prefab" ),
                                                    new Vector3( 182.6636f, 15f, -717.6739f ), Quaternion.identity );
        // Uses the same fixed name and position as the attack variant; only the prefab differs.
        patrolZone.name = "PVOPatrollingZone";
    }

    private void OnPvoDestroyed( object sender, EventArgs e )
    {
        // One decrement per destroyed emplacement; the effect is spawned only on HD-capable
        // devices.
        countLivePvo--;
        if ( Options.IsHdCapable )
        {
            var rocket = ( PvoRocketObject )sender;
            Instantiate( GameContent.Instance.PvoExplosion, rocket.Transform.position, Quaternion.identity );
        }
    }
}
