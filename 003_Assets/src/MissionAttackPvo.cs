/*
 * Places PVO emplacements on Team2 for an attack mission and counts those destroyed. LoadPvo
 * builds eight, plus two more when the numeric complexity exceeds 50, hooks each to OnPvoDestroyed
 * and adds a patrol-zone prefab.
 */
using System;
using GameEngine.Data;
using UnityEngine;

public class MissionAttackPvo : MissionStateBase
{
    private int countDeadPvo;

    public override void Init( MissionManager manager )
    {
        base.Init( manager );
        LoadPvo();
    }

    private void LoadPvo()
    {
        countDeadPvo = 0;
        // Health is four times the numeric complexity value, the same for every emplacement.
        float health = 1 * 4 * ( int )MissionManager.MissionDescription.ComplexityDegree;
        LoadPvoBullet( new Vector3( -180, 17, -960 ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoBullet( new Vector3( 215, 86, -255 ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( 175, 20, -915 ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( -180, 20, -360 ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoBulletAuto( new Vector3( -120, 20, 10 ), Team.Team2, health, true ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocketAuto( new Vector3( 272, 22, -864 ), Team.Team2, health, true ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( -886, 111, 113 ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        LoadPvoRocket( new Vector3( -1600.684f, 353.9532f, -711.5034f ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        // Only complexities whose numeric value is above 50 add these two rocket emplacements.
        if ( ( int )MissionManager.MissionDescription.ComplexityDegree > 50 )
        {
            LoadPvoRocket( new Vector3( -1091.183f, 8.211044f, -429.4174f ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
            LoadPvoRocket( new Vector3( 315.9136f, 15.47188f, 869.2166f ), Team.Team2, health ).MissionObjectDestroyed += OnPvoDestroyed;
        }

        // The zone is loaded from Resources by path, so the prefab must sit under a Resources
        // folder at that path.
        var patrolZone = ( GameObject )Instantiate( Resources.Load( "Objects/Missions/Prefabs/greatIndustryPVOpatrolCollision_Attack_prefab" ),
                                                    new Vector3( 182.6636f, 15f, -717.6739f ), Quaternion.identity );
        // Replaces the "(Clone)" suffix that Unity gives instantiated objects with a fixed name.
        patrolZone.name = "PVOPatrollingZone";
    }

    private void OnPvoDestroyed( object sender, EventArgs e )
    {
        // Counts every destruction; the effect below is spawned only on HD-capable devices, at the
        // sender's position.
        countDeadPvo++;
        if ( Options.IsHdCapable )
        {
            var rocket = ( PvoRocketObject )sender;
            Instantiate( GameContent.Instance.PvoExplosion, rocket.Transform.position, Quaternion.identity );
        }
    }
}
