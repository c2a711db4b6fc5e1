/*
 * Builds the scene objects for mission actors and triggers. It instantiates the actor's prefab or
 * asks the manager link for a bot or base, then attaches components in a fixed order: MInstance,
 * mission-object setup, state and name, holder, and mover. Fields such as com, mov and cal carry
 * the last created component between those steps and into the caller. For that reason
 * AddInstanceComponent must run before anything that writes com. NextID is shared between the
 * instance id and the object name. Destruction events of the mission objects it sets up spawn
 * explosions, wrecks and sounds.
 */
using UnityEngine;
using GameEngine.Data;
using Assets.Scripts;
using Assets.Scripts.MManager;
using Assets.Scripts.MActions;

public class MCreator
{
    #region FIELDS & PROPERTIES

    /// <summary>
    /// Supplies LoadBot and LoadBase. When it is null, vertibirds and bases simply get no game
    /// object.
    /// </summary>
    MissionManagerMain _link;
    /// <summary>
    /// Hands out mission-object indices and keeps the registry. It is used without a null check
    /// whenever a vehicle, seacraft, submarine or base carries its matching component.
    /// </summary>
    MissionManager _chaosmanager;
    public GameObject temp;
    /// <summary>
    /// Most recent MInstance added. CreateGameObjectCopy and AddMoverComponent write into it after
    /// it is set.
    /// </summary>
    public MInstance com;
    public MMover mov;
    public MMoverExtended move;
    public MHolder hol;
    public MissionObject cal;
    public CustomMainTargetObject bas;
    public CustomPvoRocketObject trocket;

    //STARTEGIC MISSION VARIABLES
    int _ids = 0;
    Transform[] allChildren;
    Vector3 previous_positioning;
    Vector3 first_positioning;
    MActor previous_actor;
    BoxCollider[] collider;
    /// <summary>
    /// Counter shared by the MInstance id and the object name. Only ActorStateAndName increments
    /// it.
    /// </summary>
    public int NextID;
    #endregion

    #region MAIN FUNCTIONS

    public MCreator(MissionManagerMain link, MissionManager chaos)
    {
        _link = link;
        _chaosmanager = chaos;

        GameContent.Instance.LoadGameContent();
    }

    public void CreateActors() { }

    public void CreateByTask() { }
    #endregion

    /// <summary>
    /// Clears only mov, com and cal; move, hol, bas and trocket keep the values from the previous
    /// actor.
    /// </summary>
    private void Reset()
    {
        mov = null;
        com = null;
        cal = null;
    }
    #region REPOSITIONING ACTORS

    /// <summary>
    /// Spreads actors that share a spawn point along z. A zero vector counts as unset, so the first
    /// actor seeds all three remembered values. An actor in the previous actor's task whose
    /// position has the same magnitude as the first one is moved to the previous position plus its
    /// offset. It gets another offset if it ends up within 15 units. Example: with offset 5 and
    /// actors at (0,0,100), the first actor becomes 110 and the second 120.
    /// </summary>
    public Vector3 RepositionActor(MActor actor)
    {
        if (first_positioning == Vector3.zero) first_positioning = actor._position;
        if (previous_positioning == Vector3.zero) previous_positioning = actor._position;
        if (previous_actor == null) previous_actor = actor;
        
        if(string.Equals(actor._task,previous_actor._task) && first_positioning.magnitude == actor._position.magnitude)
        {
            actor._position.x = previous_positioning.x;
            actor._position.y = previous_positioning.y;
            actor._position.z = previous_positioning.z;
            actor._position.z += actor._offset;
        }

        if ((previous_positioning - actor._position).magnitude < 15)
        {
            actor._position.z += actor._offset;
        }
       
        previous_positioning.x = actor._position.x;
        previous_positioning.y = actor._position.y;
        previous_positioning.z = actor._position.z;
        previous_actor = actor;

        return actor._position;
    }

    #endregion

    #region STACKED

    /// <summary>
    /// Runs only for actors with a prefab and no object yet. pass recreates actors already marked
    /// "created", dead actors are skipped, and health at or below zero becomes 1. Actors without a
    /// prefab go to CreateGameObjectByActor.
    /// </summary>
    public void CreateGameObject(MActor actor, bool pass, float health)
    {
        Reset();

        if (health <= 0) health = 1;
        
        if (actor._prefab != null && actor._gameobject == null)
        {
            if (pass || actor._state != "created")
            {
                if (actor._state != "dead")
                {
                    AddGameObjectToScene(actor, actor._position);
                    // Types with no case in AddGameObjectToScene, or a vertibird without a link,
                    // leave no object, and the later steps would dereference it.
                    if (actor._gameobject == null) return;
                    SetupGameObject(actor);
                    AddInstanceComponent(actor, health);
                    InitializeMissionObject(actor, health);
                    ActorStateAndName(actor);
                    AddHolderComponent(actor, health);
                    AddMoverComponent(actor);
                }
            }
        }
        else if (actor._prefab == null)
        {
            CreateGameObjectByActor(actor, health);
        }
    }

    /// <summary>
    /// Links the trigger and its scene component both ways and places the object at the trigger
    /// position on the Helicopter layer.
    /// </summary>
    public void CreateTriggerObject(MTrigger trigger)
    {
        GameObject triggerObject = new GameObject(trigger._name);
        MTriggerInstance instance = triggerObject.AddComponent<MTriggerInstance>();
        instance._link = trigger;
        trigger._link = instance;
        triggerObject.layer = LayerMask.NameToLayer("Helicopter");
        triggerObject.transform.position = trigger._position;
    }

    /// <summary>
    /// Only vertibirds and bases produce an object here; vehicle and seacraft cases do nothing.
    /// Unlike CreateGameObject, there is no pass flag, so "created" actors are always skipped. Only
    /// the instance component and the name are added, with no mission-object, holder or mover
    /// setup.
    /// </summary>
    private void CreateGameObjectByActor(MActor actor, float health)
    {
        if (health <= 0) health = 1;
        if (actor._state != "created" && actor._state != "dead")
        {
            switch (actor._type)
            {
                case MReference.ActorType.Vehicle: break;
                case MReference.ActorType.Seacraft: break;
                case MReference.ActorType.Vertibird:
                    if (_link != null)
                    {
                        actor._gameobject = _link.LoadBot(actor._position, actor._fraction);
                    }

                    if (actor._gameobject != null && actor._boss)
                    {
                        // Boss vertibirds are tripled in scale and get 500 hit points. This
                        // assumes the loaded bot has a HelicopterAI.
                        actor._gameobject.transform.localScale = new Vector3(3.0f, 3.0f, 3.0f);
                        actor._gameobject.GetComponent<HelicopterAI>().HelicopterInfo.SetHitPoints(500);
                    }

                    break;
                case MReference.ActorType.Base:
                    if (_link != null)
                    {
                        actor._gameobject = _link.LoadBase(actor._position, (Team)actor._fraction, actor._health);
                    }

                    // This runs even when the manager link is null. SetTypeToActor is skipped
                    // when there is no game object.
                    AddToGlobalArray(actor);
                    if (actor._gameobject != null) SetTypeToActor(actor);
                    break;
            }
            if (actor._gameobject != null)
            {
                AddInstanceComponent(actor, health);
                ActorStateAndName(actor);
            }
        }
    }

    /// <summary>
    /// GetComponentsInChildren includes the root transform, so the whole hierarchy moves to the
    /// Vehicle layer.
    /// </summary>
    private void SetTypeToActor(MActor actor)
    {
        allChildren = actor._gameobject.GetComponentsInChildren<Transform>();
        foreach (Transform child in allChildren)
        {
            child.gameObject.layer = LayerMask.NameToLayer("Vehicle");
        }
    }

    /// <summary>
    /// Raises the object by half the tallest box collider height, minus the lowest negative local y
    /// among the collider transforms, plus 2. Because exceed starts at 0, positive offsets are
    /// ignored. Example: heights 4 and 6 with local y 0 and -1 lift it by 3 + 1 + 2 = 6.
    /// </summary>
    private void AlignWithThePoint(GameObject gameobject)
    {
        collider = null;
        collider = gameobject.GetComponentsInChildren<BoxCollider>();
        
        float max_size = 0.0f;
        float cur_size = 0.0f;
        float exceed = 0.0f;
        for (int i = 0; i < collider.Length; i++)
        {
            cur_size = collider[i].bounds.size.y;
            if (max_size < cur_size) max_size = cur_size;

            if (exceed > collider[i].transform.localPosition.y) exceed = collider[i].transform.localPosition.y;
        }

        Vector3 position = gameobject.transform.position;
        position.y = position.y + max_size / 2 - exceed  + 2.0f;
        gameobject.transform.position = position;
    }

    /// <summary>
    /// Builds a copy of the source actor at pos. It returns null when the preconditions fail. When
    /// instantiation yields nothing, it returns the copy with a null game object. On success the
    /// copy is tied to the given holder and added to the mission's actor list.
    /// </summary>
    public MActor CreateGameObjectCopy(MActor sourceactor, bool pass, MHolder holder, Vector3 pos, float health)
    {
        Reset();

        health = Mathf.Round(health);
        

        if (health <= 0) health = 1;
        MActor actor = sourceactor.Copy();

        if (actor._prefab != null && actor._gameobject == null)
        {
            if (pass || actor._state != "created")
            {
                if (actor._state != "dead")
                {
                    AddGameObjectToScene(actor, pos);
                    if (actor._gameobject == null)
                    {
                        Logger.lol("NOT CREATED, name: " + actor._name + " fraction: " + actor._fraction);
                            
                        return actor;
                    }

                    SetupGameObject(actor);
                    AddInstanceComponent(actor, health);
                    // Relies on com having just been set by AddInstanceComponent above.
                    com.holder = holder;
                    InitializeMissionObject(actor, health);
                    ActorStateAndName(actor);
                    AddHolderComponent(actor, health);
                    AddMoverComponent(actor);
                    AddToGlobalArray(actor);
                    return actor;
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Same as CreateGameObjectCopy, but health is scaled by difficulty and the copy is also added
    /// to the named task. Example: with health 100 and a difficulty factor of 1.5, the instance
    /// gets 150.
    /// </summary>
    public MActor CreateGameObjectCopyToTask(MActor sourceactor, string task, bool pass, MHolder holder, Vector3 pos, float health)
    {
        Reset();

        health = (int)Mathf.Round(health * MCalculator.Difficulty());


        if (health <= 0) health = 1;
        MActor actor = sourceactor.Copy();

        if (actor._prefab != null && actor._gameobject == null)
        {
            if (pass || actor._state != "created")
            {
                if (actor._state != "dead")
                {
                    AddGameObjectToScene(actor, pos);
                    if (actor._gameobject == null)
                    {
                        Logger.lol("NOT CREATED, name: " + actor._name + " fraction: " + actor._fraction);

                        return actor;
                    }

                    SetupGameObject(actor);
                    AddInstanceComponent(actor, health);
                    com.holder = holder;
                    InitializeMissionObject(actor, health);
                    ActorStateAndName(actor);
                    AddHolderComponent(actor, health);
                    AddMoverComponent(actor);
                    AddToGlobalArray(actor);
                    AddToTask(actor, task);
                    return actor;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Adds the actor only when the task exists; an unknown name is silently ignored.
    /// </summary>
    private void AddToTask(MActor actor, string task)
    {
        Logger.lol("tasjk " + task);
        if (MMissionManager.GetTask(task) != null)
        {
            MMissionManager.GetTask(task)._actors.Add(actor);
            Logger.lol(MMissionManager.GetTask(task)._actors.ToString());
        }
    }

    private void SetupGameObject(MActor actor)
    {
        if (actor._gameobject != null)
        {
            allChildren = actor._gameobject.GetComponentsInChildren<Transform>();

            // Set actor layer only if gameobject is not Special type
            if (actor._gameobject.layer != LayerMask.NameToLayer("Special")) actor._gameobject.layer = LayerMask.NameToLayer("Actor");
        }

        // Non-vertibird rigidbodies get zero drag, no constraints and gravity. Vehicles are also
        // fixed at mass 1500.
        if (actor._type != MReference.ActorType.Vertibird && actor._gameobject && actor._gameobject.rigidbody != null)
        {
            actor._gameobject.rigidbody.drag = 0.0f;
            if (actor._type == MReference.ActorType.Vehicle) actor._gameobject.rigidbody.mass = 1500f;
            actor._gameobject.rigidbody.constraints = RigidbodyConstraints.None;
            actor._gameobject.rigidbody.useGravity = true;
        }
    }

    /// <summary>
    /// Cinema actors are placed at actor._position through CreateCameraCopy, not at pos. Base,
    /// Human and Artillery have no case and get no object.
    /// </summary>
    private void AddGameObjectToScene(MActor actor, Vector3 pos)
    {
        switch (actor._type)
        {
            case MReference.ActorType.Vehicle:
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, actor._rotation);
                break;
            case MReference.ActorType.Submarine:
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, actor._rotation);
                break;
            case MReference.ActorType.Tank:
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, actor._rotation);
                break;
            case MReference.ActorType.Seacraft:
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, actor._rotation);
                break;
            case MReference.ActorType.Vertibird:
                if (_link != null)
                {
                    actor._gameobject = _link.LoadBot(pos, actor._fraction);
                }
                break;
            case MReference.ActorType.Special:
                // A non-identity actor rotation replaces this fixed rotation below.
                Quaternion rotation = new Quaternion(1.0f,1.0f,1.0f,1.0f);
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, rotation);
                break;
            case MReference.ActorType.Aircraft:
                actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, pos, actor._rotation);
                break;
            case MReference.ActorType.Cinema:
                CreateCameraCopy(actor);
                break;
        }

        if (actor._gameobject != null)
        {
            
            // A zero scale or identity rotation means the prefab's own values are kept.
            if (actor._scale != Vector3.zero) actor._gameobject.transform.localScale = actor._scale;
            if (actor._rotation != Quaternion.identity) actor._gameobject.transform.rotation = actor._rotation;
            // Seacraft are not ground-aligned. Special objects are ground-aligned only when they
            // have no Crate child.
            switch (actor._type)
            {
                case MReference.ActorType.Seacraft: break;
                case MReference.ActorType.Special:
                    if (actor._gameobject.transform.Find("Crate") == null) MCalculator.AlignWithTheGround(actor._gameobject); break;
                default: MCalculator.AlignWithTheGround(actor._gameobject); break;
            }
        }
    }

    private void AddInstanceComponent(MActor actor, float health)
    {
        com = actor._gameobject.AddComponent<MInstance>();
        com._link = actor;
        com._health = health;
        // Read before ActorStateAndName increments NextID, so the id matches the number in the
        // object's name.
        com._id = NextID;
        com._fraction = (Team)actor._fraction;
    }

    private void AddHolderComponent(MActor actor, float health)
    {
        if (actor._holds)
        {
            // The holder's health limit is the same health value given to the instance.
            hol = actor._gameobject.AddComponent<MHolder>(); hol.healthlimit = health;
            hol._link = actor;
        }
    }

    private void InitializeMissionObject(MActor actor, float health)
    {
        health = (int)Mathf.Round(health);
        // Scales the stored health by difficulty on every call. This is separate from the health
        // parameter, which is only a fallback when actor._health is zero or below.
        actor._health = (int)Mathf.Round(actor._health * MCalculator.Difficulty());

        switch (actor._type)
        {
            case MReference.ActorType.Tank:
                MArtillery artillery = (actor._gameobject.GetComponentsInChildren<MArtillery>().Length > 0) ? actor._gameobject.GetComponentsInChildren<MArtillery>()[0] : null;
                if (artillery)
                {
                    artillery._link = actor;
                    artillery._target = actor._position;
                }
                break;
            case MReference.ActorType.Vehicle:
                cal = (actor._gameobject.GetComponentsInChildren<CustomPvoRocketObject>().Length > 0) ? actor._gameobject.GetComponentsInChildren<CustomPvoRocketObject>()[0] : null;
                if (cal)
                {
                    if (actor._cinema) cal.NeedShowHealth = false;
                    if (actor._health > 0 && actor._fraction == 1) actor._health = (int)Mathf.Round(actor._health / MCalculator.Difficulty());
                    if (actor._health > 0 && actor._fraction != 1) actor._health = (int)Mathf.Round(actor._health * MCalculator.Difficulty());

                    cal.Init(_chaosmanager.NextMissionObjectIndex, (Team)actor._fraction, actor._health > 0 ? actor._health : health, _chaosmanager, false);
                    _chaosmanager.AddMissionObject(cal.UserId, cal);
                    cal.MissionObjectDestroyed += OnPvoDestroyed;

                    trocket = (CustomPvoRocketObject)cal;
                    // Unity's integer Random.Range(0, 2) returns 0 or 1, so each kind is picked
                    // about half the time.
                    trocket.SetPvoType(Random.Range(0, 2) > 0.5f ? (true) : (false), false);
                    trocket.PlayerTeam = (Team)actor._fraction;
                    break;
                }
                
                break;
            case MReference.ActorType.Seacraft:
                SimpleShipObject ship = (actor._gameobject.GetComponentsInChildren<SimpleShipObject>().Length > 0) ? actor._gameobject.GetComponentsInChildren<SimpleShipObject>()[0] : null;
                if (ship)
                {
                    if (actor._cinema) ship.NeedShowHealth = false;
                    ship.Init(_chaosmanager.NextMissionObjectIndex, (Team)actor._fraction, actor._health > 0 ? actor._health : health, _chaosmanager, false);
                    ship.PlayerTeam = (Team)actor._fraction;
                    _chaosmanager.AddMissionObject(ship.UserId, ship);
                    if (ship.rigidbody != null)
                    {
                        // Seacraft get mass 10000; submarines below keep their prefab mass.
                        ship.rigidbody.mass = 10000f;
                    }

                    ship.MissionObjectDestroyed += OnSeacraftDestroyed;
                }
                break;
            case MReference.ActorType.Base:
                bas = (actor._gameobject.GetComponentsInChildren<CustomMainTargetObject>().Length > 0) ? actor._gameobject.GetComponentsInChildren<CustomMainTargetObject>()[0] : null;
                if (bas)
                {
                    if (actor._cinema) bas.NeedShowHealth = false;
                    bas.Init(_chaosmanager.NextMissionObjectIndex, (Team)actor._fraction, actor._health > 0 ? actor._health : health, _chaosmanager, false);
                    bas.PlayerTeam = (Team)actor._fraction;
                    bas.MissionObjectDestroyed += OnPvoDestroyed;
                }
                break;
            case MReference.ActorType.Submarine:
                ship = (actor._gameobject.GetComponentsInChildren<SimpleShipObject>().Length > 0) ? actor._gameobject.GetComponentsInChildren<SimpleShipObject>()[0] : null;
                if (ship)
                {
                    if (actor._cinema) ship.NeedShowHealth = false;
                    ship.Init(_chaosmanager.NextMissionObjectIndex, (Team)actor._fraction, actor._health > 0 ? actor._health : health, _chaosmanager, false);
                    ship.PlayerTeam = (Team)actor._fraction;
                    _chaosmanager.AddMissionObject(ship.UserId, ship);
                    ship.MissionObjectDestroyed += OnSeacraftDestroyed;
                }
                break;
        }

        if (actor._type == MReference.ActorType.Special)
        {
            // Only the Crate child gets MCrate, not the root.
            if (actor._gameobject.transform.Find("Crate") != null) actor._gameobject.transform.Find("Crate").gameObject.AddComponent<MCrate>();
        }
    }

    /// <summary>
    /// Tanks and specials get no mover. Cinema actors get MMoverExtended and vehicles get MMover,
    /// both only when they have behaviors. Every other type always gets an MMover. Only the first
    /// behavior and, for MMover, its first route name are used. Needs com from
    /// AddInstanceComponent.
    /// </summary>
    private void AddMoverComponent(MActor actor)
    {

        move = null; mov = null; 
        switch (actor._type)
        {
            
            case MReference.ActorType.Tank:
                break;
            case MReference.ActorType.Special:
                break;
            case MReference.ActorType.Cinema:
                if (actor._behaviors.Count > 0)
                {
                    move = actor._gameobject.AddComponent<MMoverExtended>();
                    MMissionManager._camera_mover = move;
                }
                break;
            case MReference.ActorType.Vehicle: if (actor._behaviors.Count > 0) mov = actor._gameobject.AddComponent<MMover>(); break;
            default: mov = actor._gameobject.AddComponent<MMover>(); break;
        }

        if(mov != null)
        {
            mov._link = actor;
            if (actor._behaviors.Count > 0)
            {
                mov.type = actor._behaviors[0]._way._direction;
                mov._movement = actor._behaviors[0]._way._movement;
                mov.route = MMissionManager.GetRoute(actor._behaviors[0]._way._route_names[0]);

                if (mov.route != null && mov.route._waypoints != null && mov.route._waypoints.Count > 0)
                {
                    // The actor's stored position jumps to the route's first waypoint. The already
                    // placed game object is not moved here.
                    actor._position = mov.route._waypoints[0]._position;
                }
                
            }
            mov.Init();
            com.mov = mov;
        }

        if (move != null)
        {
            move._link = actor;
            move._behaviour = actor._behaviors[0];
            move._conductor = new MWaypointManager(actor._gameobject.transform);
            move._movement = actor._behaviors[0]._way._movement;
            move._conductor.routes = MMissionManager.GetRoutes(actor._behaviors[0]._way._route_names);
            move.Init();
            com.move = move;
        }
    }

    private void ActorStateAndName(MActor actor)
    {
        actor._state = "created";
        // Example: actor "Tank" in task "A" with NextID 7 is named "Tank 7 A", and NextID becomes
        // 8.
        actor._gameobject.name = actor._name + " " + NextID + " " + actor._task; NextID++;
    }

    private void AddToGlobalArray(MActor actor)
    {
        // Nothing is recorded when no mission or actor list exists.
        if (MMissionManager._mission != null && MMissionManager._mission.ACTORS != null)
            MMissionManager._mission.ACTORS.Add(actor);
    }
    #endregion

    #region EVENTS

    /// <summary>
    /// Handles vehicle and base destruction with an explosion, a ground-aligned wreck resized to
    /// the destroyed object's bounds, and a sound.
    /// </summary>
    private void OnPvoDestroyed(object sender, System.EventArgs e)
    {
        MissionObject destroyedObject = (MissionObject)sender;
        Object.Instantiate(GameContent.Instance.HelicopterExplosion, destroyedObject.Transform.position, Quaternion.identity);

        GameObject destroyed = (GameObject)Object.Instantiate(GameContent.Instance.VehicleDestroyed, destroyedObject.Transform.position, destroyedObject.Transform.rotation);
        MCalculator.AlignWithTheGround(destroyed);
        MCalculator.ResizeByBounds(destroyedObject.gameObject, destroyed);

        AudioManager.Play(AudioEvent.ExplosionHelicopter, destroyedObject.Transform.position);
    }

    public void CreateExplosion(Vector3 position)
    {
        Object.Instantiate(GameContent.Instance.HelicopterExplosionWater, position, Quaternion.identity);
        AudioManager.Play(AudioEvent.ExplosionHelicopter, position);
    }

    public void CreateArtilleryExplosion(Vector3 position, Transform parent)
    {
        GameObject explosion = (GameObject)Object.Instantiate(GameContent.Instance.RocketGG, position, Quaternion.identity);
        // Parenting makes the explosion follow the given transform.
        explosion.transform.parent = parent;
        AudioManager.Play(AudioEvent.ExplosionHelicopter, position);
    }

    /// <summary>
    /// Handles both seacraft and submarines.
    /// </summary>
    private void OnSeacraftDestroyed(object sender, System.EventArgs e)
    {
        MissionObject destroyedObject = (MissionObject)sender;
        Object.Instantiate(GameContent.Instance.SeacraftExplosion, destroyedObject.Transform.position, Quaternion.identity);
        AudioManager.Play(AudioEvent.ExplosionHelicopter, destroyedObject.Transform.position);
    }

    
    /// <summary>
    /// Instantiates the cinema prefab, clones the main camera under its "camera" child, and
    /// deactivates the old camera after storing it. It then strips the clone's children and
    /// switches the GUI into cinema mode with clicks disabled. The prefab must have a child named
    /// "camera".
    /// </summary>
    private void CreateCameraCopy(MActor actor)
    {
        actor._gameobject = (GameObject)Object.Instantiate(actor._prefab, actor._position, Quaternion.identity);

        GameObject cinemaCamera = (GameObject)Object.Instantiate(Camera.mainCamera.gameObject, actor._position, Quaternion.identity);

        MMissionManager.Intro = true;

        cinemaCamera.transform.parent = actor._gameobject.transform.Find("camera").transform;
        cinemaCamera.name = "CINEMA";
        MMissionManager._camera = Camera.main;
        MMissionManager._camera.active = false;

        Camera cinema = cinemaCamera.GetComponent<Camera>();
        GameContent.Cinema = true;

        // Children are collected first because destroying them while walking the transform would
        // change the set being enumerated.
        System.Collections.Generic.List<GameObject> children = new System.Collections.Generic.List<GameObject>();

        foreach (Transform trans in actor._gameobject.transform.Find("camera").Find("CINEMA"))
        {
            children.Add(trans.gameObject);
        }

        foreach (GameObject child in children)
        {
            Object.DestroyImmediate(child.gameObject);
        }

        cinema.active = true;
        GuiManager.Instance.Calibrate();

        GameContent.Instance.DeactivateGui();
        GuiMenuLoadingLevel.ClickEnabled = false;
    }
    #endregion
}
