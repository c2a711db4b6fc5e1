/*
 * Animates the rescue mission's people as ResqueMan objects. One ResqueMan is made for each child
 * of an instantiated runningPeoples prefab; these run toward the player helicopter. Two more are
 * clones of the first child and carry passengers from the helicopter to the save points. Every
 * ResqueMan reports arrival through the ReachedTarget handler given to Init, so Init must run
 * before the other methods. The owner calls Update, Die or RunBack for the fire group and
 * ResqueStart and ResqueUpdate for the two walkers.
 */
using System;
using UnityEngine;

public class MissionSavePeoplesBehaviour
{
    //===================================================================
    private GameObject runningPeoplePrefab;
    private Helicopter playerHelicopter;

    //===================================================================
    private ResqueMan[] peopleInFire;
    private ResqueMan[] peopleSave;
    Vector3[] savePoints;
    bool allResqued = false;
    //===================================================================
    public MissionSavePeoplesBehaviour() { }

    //===================================================================
    public void Init( Helicopter playerHelicopter, EventHandler OnTargetReachedEvent, Vector3[] savePoints )
    {
        this.playerHelicopter = playerHelicopter;
        this.runningPeoplePrefab = UnityBehaviour.InstantiateObject( "Objects/Missions/Prefabs/runningPeoples", Vector3.zero, Quaternion.identity, 0 );
        // One ResqueMan is made per child of the prefab. A prefab with no children leaves
        // peopleSave null, so ResqueStart hands back the passenger count unchanged.
        this.peopleInFire = new ResqueMan[runningPeoplePrefab.transform.childCount];

        for ( int i = 0; i < this.peopleInFire.Length; i++ ) {
            this.peopleInFire[i] = new ResqueMan( this.runningPeoplePrefab.transform.GetChild( i ).gameObject );
            this.peopleInFire[i].ReachedTarget += OnTargetReachedEvent;
        }

        if ( this.peopleInFire.Length > 0 ) {
            this.peopleSave = new ResqueMan[2];
            // The two walkers are copies of the first child, placed at local (0, -100, 0) until
            // they are started.
            this.peopleSave[0] = new ResqueMan( UnityBehaviour.InstantiateObjectLocal( this.runningPeoplePrefab.transform.GetChild( 0 ).gameObject, new Vector3( 0, -100, 0 ), Quaternion.identity, 0 ) );
            this.peopleSave[1] = new ResqueMan( UnityBehaviour.InstantiateObjectLocal( this.runningPeoplePrefab.transform.GetChild( 0 ).gameObject, new Vector3( 0, -100, 0 ), Quaternion.identity, 0 ) );
            this.peopleSave[0].ReachedTarget += OnTargetReachedEvent;
            this.peopleSave[1].ReachedTarget += OnTargetReachedEvent;
            this.savePoints = savePoints;
        }
    }

    //===================================================================
    public void Update()
    {
        if ( this.peopleInFire == null ) return;
        foreach ( ResqueMan resquePeople in this.peopleInFire ) {
            // Each person is started on the first frame this is called, then moved each frame
            // toward the helicopter's current position.
            if ( resquePeople.isStarted() == false )
                resquePeople.Start();
            resquePeople.Update( playerHelicopter.Transform.position );
        }
    }
    public void Reset()
    {
        if ( this.peopleInFire == null ) return;
        foreach ( ResqueMan resquePeople in this.peopleInFire )
            resquePeople.Reset();
    }
    public void Die()
    {
        if ( this.peopleInFire == null ) return;
        foreach ( ResqueMan resquePeople in this.peopleInFire ) {
            resquePeople.Die();
            resquePeople.Update( playerHelicopter.Transform.position );
        }
        // Clearing the array makes Update, Reset, Die and RunBack return early from now on, and
        // allResqued also stops RunBack.
        peopleInFire = null;
        allResqued = true;
    }
    public void RunBack()
    {
        if ( this.peopleInFire == null ) return;
        if ( allResqued ) return;
        foreach ( ResqueMan resquePeople in this.peopleInFire ) {
            resquePeople.Update();
        }
    }

    public int ResqueStart( int countHumanInHelicoter )
    {
        // Each idle walker takes one passenger and starts from the helicopter's ground point (y =
        // 0). For example, 3 passengers with only walker 1 idle returns 2, and a busy walker
        // leaves the count unchanged.
        if ( countHumanInHelicoter == 0 ) return 0;

        if ( this.peopleSave == null ) return countHumanInHelicoter;

        if ( countHumanInHelicoter > 0 && this.peopleSave[0].isStarted() == false ) {
            this.peopleSave[0].Start( new Vector3( playerHelicopter.Transform.position.x, 0, playerHelicopter.Transform.position.z ) );
            countHumanInHelicoter--;
        }
        if ( countHumanInHelicoter > 0 && this.peopleSave[1].isStarted() == false ) {
            this.peopleSave[1].Start( new Vector3( playerHelicopter.Transform.position.x, 0, playerHelicopter.Transform.position.z ) );
            countHumanInHelicoter--;
        }

        return countHumanInHelicoter;
    }

    public void ResqueUpdate()
    {
        if ( this.peopleSave == null ) return;

        for ( int i = 0; i < this.peopleSave.Length; i++ ) {
            if ( this.peopleSave[i].isStarted() ) {
                // Walker i heads to savePoints[i % length], so with two points walker 0 uses the
                // first and walker 1 the second.
                this.peopleSave[i].Update( this.savePoints[i % this.savePoints.Length] );
            }
        }
    }
}
