/*
 * Runs an AI-controlled helicopter by writing stick and trigger values into ControlAxis each
 * frame, and leaves the actual flying to the base Helicopter.Update. A small state machine in
 * botState chooses the behaviour. In Find the bot flies between waypoints from
 * searchNextPointHandler and, on every axis tick, asks searchNearestTargetHandler for an enemy. In
 * Attack it circles a targetEnemy with a random offset and drops the target when it moves out of
 * range or out of sight. Wait and Death write fixed stick values. Hit can also pick a target,
 * since the shooter becomes the enemy. The shared static Spheres list records obstacle contacts,
 * and waypoint scoring in every bot avoids them. ComplexityDegree scales speeds, search radius,
 * aim scatter and the axis update rate.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Missions.Scripts;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.World.Projectile;
using Photon;
using UnityEngine;
using MPhysics = Assets.Scripts.MManager.MPhysics;

/// <summary>
/// Bot helicopter whose input comes from the methods below instead of a player. IsAi reports true
/// so the base class can tell it apart.
/// </summary>
public class HelicopterAI : Helicopter
{
    #region Static Fields

    /// <summary>
    ///     Imena dlya botov
    /// </summary>
    public static readonly List<string> BotNames = new List<string>
    {
        "Dylan",
        "Anarki",
        "Abraham",
        "Rex",
        "Rocky",
        "Ryan",
        "Noob",
        "Barack",
        "Luke",
        "Shos",
        "Eric",
        "Emiko",
        "Bill",
        "Steve",
        "Hiromi",
        "Cibor",
        "Marik",
        "Lew",
        "Borys",
        "Aldo",
        "Azza",
        "Bonifaz",
        "Didi",
        "Emeric",
        "Mathis",
        "Raf",
        "Gang",
        "Akoko",
        "Akello",
        "Alonzo",
        "Michael",
        "Luka",
        "Gleban",
        "Marta",
        "Adda",
        "Lavnik",
        "Mile",
        "Gualtiero",
        "Ludde",
        "Tinek",
        "Narayana",
        "Evert",
        "Severus",
        "Lockie",
        "David",
        "Orel",
        "Helge",
        "Lino",
        "Anand",
        "Ethelred",
        "Ceferino",
        "Stephen",
        "Fion",
        "Tarasios",
        "Saturn",
        "Johan",
        "Ted",
        "Myung",
        "Ambakoum",
        "Ortwin",
        "Hildefons",
        "Warin",
        "Wilmer",
        "Nojus",
        "Jeremias",
        "Halvor",
        "Anson",
        "Balder",
        "Hopkin",
        "Tufayl",
        "Celino",
        "Uzzi",
        "Guiomar",
        "Marcial",
        "Haidar",
        "Spyridon",
        "Petter",
        "Ermenrich",
        "Osmund",
        "Ioram",
        "Teodor",
    };

    /// <summary>
    /// Static, so obstacle points that one bot records are seen by every bot. AddToSpheresList
    /// skips points within 75 units of an existing entry. No method in this class removes entries.
    /// </summary>
    private static readonly List<Vector3> Spheres = new List<Vector3>();

    #endregion

    #region Public Fields

    /// <summary>
    /// Upper corner of the flight box that DefaultSearchNextPoint2 mirrors waypoints back into.
    /// Awake sets it to 2000, 500, 2000.
    /// </summary>
    public Vector3 MaxPositions;

    /// <summary>
    /// Lower corner of the same box. Awake sets it to -2000, 5, -2000.
    /// </summary>
    public Vector3 MinPositions;

    #endregion

    #region Fields

    public ComplexityDegree ComplexityDegree = ComplexityDegree.Normal;

    /// <summary>
    /// Used by TargetVisible. When the line of sight ends on the Water layer, the target still
    /// counts as visible if it is within this many units of the hit point.
    /// </summary>
    private float FireRadius = 15f;
    /// <summary>
    /// Read by CalculateAxises to choose the behaviour and by UpdateFire to decide whether to
    /// shoot. Hit, UpdateControl and UpdateAttack move it between Find and Attack.
    /// </summary>
    private HelicopterBotState botState;
    /// <summary>
    /// Counts down each frame in UpdateFire. When it reaches zero the fire flags are cleared, so
    /// each burst lasts about 0.5 s.
    /// </summary>
    private float fireOffTimer;
    /// <summary>
    /// Time until the next firing decision in Attack. It is reset to a random value from 0.75 to
    /// 1.5 s.
    /// </summary>
    private float fireOnTimer;
    /// <summary>
    /// Enemy position from the previous Attack tick. When the target is dropped, pointTarget falls
    /// back to it so Find heads toward the last place the enemy was seen.
    /// </summary>
    private Vector3 lastEnemyPos;
    private bool lastEnemyPosSetted;
    /// <summary>
    /// The point the bot steers toward: a waypoint in Find, the enemy position in Attack. A value
    /// near the origin makes UpdateControl request a new waypoint at once.
    /// </summary>
    private Vector3 pointTarget;

    private SearchTargetHandler searchNearestTargetHandler;

    private SearchNextPointHandler searchNextPointHandler;
    private Transform targetEnemy;
    /// <summary>
    /// Priority of the current targetEnemy. Helicopters always get 3 and mission objects get their
    /// own Priority. Hit only replaces a target with one of higher priority, unless there is no
    /// target.
    /// </summary>
    private int targetPriority;
    /// <summary>
    /// Limits how often CalculateAxises runs. The interval is set in Awake from the difficulty.
    /// </summary>
    private ActionTimer timerUpdateAxises;

    /// <summary>
    /// Random attack offset from UpdateVectorAttack. x is the sideways strafe input, y the height
    /// offset above the enemy, and z the distance the bot tries to keep from it.
    /// </summary>
    private Vector3 vectorAttack;
    /// <summary>
    /// Seconds until vectorAttack is drawn again.
    /// </summary>
    private float vectorAttackTimer;

    // var for moving logic
    private IDGameObject target;
    private List<MActor> attackActors;
    private MissionObject heli;
    private Vector3 dir;
    /// <summary>
    /// Receives the raycast result in TargetVisible.
    /// </summary>
    private RaycastHit hit;
    private int _layermask;

    #endregion

    #region Delegates

    /// <summary>
    /// Replaceable waypoint strategy. It returns the next world point the bot flies toward in Find.
    /// </summary>
    public delegate Vector3 SearchNextPointHandler();

    /// <summary>
    /// Replaceable enemy search. It returns the transform to attack, or null when there is none.
    /// </summary>
    public delegate Transform SearchTargetHandler();

    #endregion

    #region Properties

    public override bool IsAi
    {
        get { return true; }
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// After the base damage handling, turns the shooter into the bot's target. playerId is first
    /// looked up as a helicopter and, failing that, as a mission object.
    /// </summary>
    public override void Hit(int playerId, int damage, int armoryItem, ProjectileType projectileType)
    {
        base.Hit(playerId, damage, armoryItem, projectileType);

        Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);
        if (helicopter == null)
        {
            MissionObject missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
            if (missionObject != null)
            {
                // A mission-object attacker replaces the current target only if its priority is
                // higher or there is no target, and only if it is on another team.
                if (missionObject.Priority > targetPriority || targetEnemy == null)
                {
                    if (missionObject.PlayerTeam != PlayerTeam)
                    {
                        targetEnemy = missionObject.Transform;
                        targetPriority = missionObject.Priority;
                    }
                }
            }
        }
        else
        {
            // Helicopter attackers have a fixed priority of 3. In free-for-all mode team
            // membership is ignored, so a teammate's hit also makes it the target.
            if (3 > targetPriority || targetEnemy == null)
            {
                if (helicopter.PlayerTeam != PlayerTeam || Options.GameType == GameType.FreeForAllMode)
                {
                    targetEnemy = helicopter.Model.Body.transform;
                    targetPriority = 3;
                }
            }
        }

        if (targetEnemy != null)
        {
            // A bot in Wait or Death is never switched to Attack by being hit; SetBotState has to
            // release it first.
            if (botState != HelicopterBotState.Wait && botState != HelicopterBotState.Death)
                botState = HelicopterBotState.Attack;
        }
    }

    /// <summary>
    /// Calls base.Hit directly with player id 0 and an explosion-wave projectile, so the targeting
    /// logic in the Hit override is skipped. The damage is also recorded in HelicopterInfo.
    /// </summary>
    public void HitByGod(int damage)
    {
        base.Hit(0, damage, 0, ProjectileType.ExplosionWave);
        HelicopterInfo.SetDamage(damage);
    }

    /// <inheritdoc />
    public override void Respawn()
    {
        // On a client that is not the master, and outside the training free-fly mission, the bot
        // is destroyed instead of respawned. UserId is cleared before the Destroy call.
        if (!PhotonNetwork.isMasterClient && !PlayerFactory.IsTrainingFreeFlyMission)
        {
            UserId = 0;
            Destroy(gameObject);
        }
        else
        {
            base.Respawn();
        }
    }

    /// <summary>
    /// Устанавливаем состояние бота
    /// </summary>
    public void SetBotState(HelicopterBotState newState)
    {
        botState = newState;
    }

    /// <summary>
    /// A null handler is ignored and the current search stays in place.
    /// </summary>
    public void SetSearchNearestTargetHandler(SearchTargetHandler searchTargetHandler)
    {
        if (searchTargetHandler != null)
            searchNearestTargetHandler = searchTargetHandler;
    }

    /// <summary>
    /// A null handler is ignored and the current waypoint strategy stays in place.
    /// </summary>
    public void SetSearchNextPointHandler(SearchNextPointHandler searchNextPointHandler)
    {
        if (searchNextPointHandler != null)
            this.searchNextPointHandler = searchNextPointHandler;
    }

    #endregion

    #region Methods

    /// <inheritdoc />
    protected override void Awake()
    {
        MinPositions = new Vector3(-2000, 5, -2000);
        MaxPositions = new Vector3(2000, 500, 2000);
        // Default strategies. Callers may replace them later through the two setters.
        searchNearestTargetHandler = SearchNearestTarget;

        searchNextPointHandler = DefaultSearchNextPoint;

        // The axis update interval shrinks as difficulty rises. At degree 100 the factor is 1 and
        // the interval is 0.1 s; at 200 it is 0.05 s.
        timerUpdateAxises = new ActionTimer(0.1f / ApplyComplexityDegree(1));
    }

    /// <inheritdoc />
    protected override HelicopterInfo GetHelicopterInfo()
    {
        // The bot's info is built with a difficulty-scaled value, for example 50 at degree 100 and
        // 75 at degree 150.
        return HelicopterInfoHelper.GetHelicopterInfoForBot(this, (int)ApplyComplexityDegree(50));
    }

    /// <inheritdoc />
    protected override void Update()
    {
        // Without a model there is nothing to steer, so base.Update is skipped too.
        if (Model == null)
            return;

        // AI logic runs unless the game is both paused and in a loaded training. Paused outside
        // training, the crosshair and fire logic keep running while the axes stay frozen, because
        // CalculateAxises also checks IsPaused.
        if (!IsPaused || !PlayerFactory.IsTrainingLoaded)
        {
            UpdageCrossHair();
            if (timerUpdateAxises.Tick(Time.unscaledDeltaTime)
                && !IsPaused)
            {
                CalculateAxises();
                timerUpdateAxises.ResetTimer();
            }

            UpdateFire();
        }
        else
        {
            // Paused training: all inputs are zeroed. The ControlAxis setters silently keep the
            // old value of any locked axis.
            ControlAxis.IsFireBullet = ControlAxis.IsFireRocket = false;
            ControlAxis.Forward = 0f;
            ControlAxis.Horizontal = 0f;
            ControlAxis.Vertical = 0f;
            ControlAxis.Rotation = 0f;
        }
        base.Update();
    }

    /// <summary>
    /// Records an obstacle contact point. The local flag is true when a stored point already lies
    /// within 75 units, and in that case nothing is added.
    /// </summary>
    private void AddToSpheresList(Vector3 point)
    {
        bool add = false;
        foreach (var pos in Spheres)
        {
            if (Vector3.Distance(point, pos) < 75f)
            {
                add = true;
                break;
            }
        }

        if (!add)
        {
            Spheres.Add(point);
        }
    }

    /// <summary>
    /// Returns value scaled by the difficulty percentage, for example 300 at degree 150 gives 450. The
    /// enum must not be zero, because callers divide by ApplyComplexityDegree(1).
    /// </summary>
    private float ApplyComplexityDegree(float value)
    {
#pragma warning disable 675
        return value * (int) ComplexityDegree / 100;
#pragma warning restore 675
    }

    /// <summary>
    /// Scores a candidate point, where lower means more attractive. The base term is 0.001 ×
    /// distance to (0, 200, 0) − 0.5, so a point 500 units from there scores 0. Only the first
    /// stored sphere within 250 units adds a penalty of 1.02^-dist: about 1 at distance 0, 0.5 at
    /// 35. Each listed helicopter adds 0.001 × distance − 0.5, so points nearer other helicopters
    /// score lower.
    /// </summary>
    private float CalcPoint(Vector3 point)
    {
        float gravitation = 0.001f * Vector3.Distance(point, new Vector3(0, 200, 0)) - 0.5f;
        foreach (var pos in Spheres)
        {
            float dist = Vector3.Distance(point, pos);
            if (dist < 250f)
            {
                gravitation += Mathf.Pow(1.02f, -dist);
                break;
            }
        }

        List<Helicopter> helicopters = PlayerFactory.GetHelicoptersList(null, true);
        foreach (var h in helicopters)
        {
            if (h != null && h.Transform != null)
            {
                gravitation += 0.001f * Vector3.Distance(point, h.Model.Body.position) - 0.5f;
            }
        }
        return gravitation;
    }

    private void CalculateAxises()
    {
        // An Attack state whose target was lost falls back to Find within the same tick, so the
        // switch below never runs UpdateAttack with a null target.
        if (botState == HelicopterBotState.Attack
            && targetEnemy == null)
        {
            botState = HelicopterBotState.Find;
        }

        switch (botState)
        {
            case HelicopterBotState.Find:
                UpdateControl();
                break;
            case HelicopterBotState.Attack:
                UpdateAttack();
                break;
            case HelicopterBotState.Death:
                UpdateDeath();
                break;
            case HelicopterBotState.Wait:
                UpdateWait();
                break;
        }
    }

    /// <summary>
    /// If the bot is within 50 units of a recorded sphere, it returns a point 100 units straight
    /// away from that sphere. Otherwise it scores probe points 25 units out along forward, forward
    /// ± right and forward ± up with CalcPoint, and returns the point 100 units along the
    /// lowest-scoring direction.
    /// </summary>
    private Vector3 DefaultSearchNextPoint()
    {
        // Starts at float.MaxValue, so the first probe wins unless its score is not finite.
        float minGravitation = float.MaxValue;
        Vector3 nextPoint = Vector3.zero;

        bool cont = false;
        foreach (var pos in Spheres)
        {
            float dist = Vector3.Distance(Model.Body.position, pos);
            if (dist < 50f)
            {
                cont = true;
                 nextPoint = Model.Body.position + (Model.Body.position - pos).normalized * 100;
                break;
            }
        }

        if(!cont)
        {
            Vector3 point = Model.Body.position + Transform.forward.normalized * 25f;
            float gravitation = CalcPoint(point);
            if (gravitation < minGravitation)
            {
                minGravitation = gravitation;
                nextPoint = Model.Body.position + Transform.forward.normalized * 100f;
            }

            point = Model.Body.position + (Transform.forward + Transform.right).normalized * 25f;
            gravitation = CalcPoint(point);
            if (gravitation < minGravitation)
            {
                minGravitation = gravitation;
                nextPoint = Model.Body.position + (Transform.forward + Transform.right).normalized * 100f;
            }

            point = Model.Body.position + (Transform.forward - Transform.right).normalized * 25f;
            gravitation = CalcPoint(point);
            if (gravitation < minGravitation)
            {
                minGravitation = gravitation;
                nextPoint = Model.Body.position + (Transform.forward - Transform.right).normalized * 100f;
            }

            point = Model.Body.position + (Transform.forward + Transform.up).normalized * 25f;
            gravitation = CalcPoint(point);
            if (gravitation < minGravitation)
            {
                minGravitation = gravitation;
                nextPoint = Model.Body.position + (Transform.forward + Transform.up).normalized * 100;
            }

            point = Model.Body.position + (Transform.forward - Transform.up).normalized * 25f;
            gravitation = CalcPoint(point);
            // The last probe needs no update to minGravitation because no comparison follows it.
            if (gravitation < minGravitation)
            {
                nextPoint = Model.Body.position + (Transform.forward - Transform.up).normalized * 100;
            }
        }

        return nextPoint;
    }

    /// <summary>
    /// Raycast-based waypoint strategy. Layer mask 16 selects layer 4 only. Each ray starts 10
    /// units out along its direction and reaches 100 units. If straight ahead is blocked, or on a
    /// 20% random chance, it tries four forward-leaning diagonals and picks a clear one at random,
    /// 200 units out. If none is clear it tries wider side, up and down directions at 100 units. If
    /// still none is clear it goes 100 units backward.
    /// </summary>
    private Vector3 DefaultSearchNextPoint2()
    {
        Vector3 nextPoint = Vector3.zero;
        Vector3 dir = Transform.forward;

        if (Physics.Raycast(Model.Body.position + dir *10, dir, 100, 16)
            || UnityEngine.Random.value < 0.2f)
        {
            List<Vector3> directions = new List<Vector3>();
            dir = (Transform.forward * 2 + Transform.right).normalized;
            if (!Physics.Raycast(Model.Body.position + dir* 10, dir, 100, 16))
            {
                directions.Add(dir);
            }

            dir = (Transform.forward * 2 - Transform.right).normalized;
            if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
            {
                directions.Add(dir);
            }

            dir = (Transform.forward * 2 + Transform.up).normalized;
            if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
            {
                directions.Add(dir);
            }

            dir = (Transform.forward * 2 - Transform.up).normalized;
            if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
            {
                directions.Add(dir);
            }

            if (directions.Count > 0)
            {
                dir = directions[UnityEngine.Random.Range(0, directions.Count)];
                nextPoint = Model.Body.position + dir * 200;
            }
            else
            {
                dir = (Transform.forward + Transform.right * 2).normalized;
                if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
                {
                    directions.Add(dir);
                }

                dir = (Transform.forward - Transform.right * 2).normalized;
                if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
                {
                    directions.Add(dir);
                }

                dir = Transform.up.normalized;
                if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
                {
                    directions.Add(dir);
                }

                dir = -Transform.up.normalized;
                if (!Physics.Raycast(Model.Body.position + dir * 10, dir, 100, 16))
                {
                    directions.Add(dir);
                }

                if (directions.Count > 0)
                {
                    dir = directions[UnityEngine.Random.Range(0, directions.Count)];
                    nextPoint = Model.Body.position + dir * 100;
                }
                else
                {
                    nextPoint = Model.Body.position - Transform.forward * 100;
                }
            }
        }
        else
        {
             nextPoint = Model.Body.position + Transform.forward *100;
        }

        // Each coordinate outside the box is mirrored around the bot's own position. For example,
        // x at 1950 with a next x of 2100 becomes 1800.
        if (nextPoint.x < MinPositions.x || nextPoint.x > MaxPositions.x)
        {
            nextPoint.x = Model.Body.position.x + (Model.Body.position.x - nextPoint.x);
        }
        if (nextPoint.y < MinPositions.y || nextPoint.y > MaxPositions.y)
        {
            nextPoint.y = Model.Body.position.y + (Model.Body.position.y - nextPoint.y);
        }
        if (nextPoint.z < MinPositions.z || nextPoint.z > MaxPositions.z)
        {
            nextPoint.z = Model.Body.position.z + (Model.Body.position.z - nextPoint.z);
        }
        return nextPoint;
    }

    /// <summary>
    /// Casts toward the target up to 1000 units on the enemy layer. Any hit that is not on the
    /// Water layer counts as visible. A Water hit counts only if it lies within FireRadius of the
    /// target. No hit means not visible.
    /// </summary>
    bool TargetVisible(Transform target)
    {
        if (target != null)
        {
            if (Physics.Raycast(transform.position, (target.position - transform.position).normalized, out hit, 1000, MPhysics.GetEnemyLayer()))
            {
                if(hit.transform.gameObject.layer != LayerMask.NameToLayer("Water"))
                    return true;
                else
                {
                    if((target.position-hit.point).magnitude < FireRadius)
                        return true;
                }
            }
        }
        return false;
    }

    public void SetPointTarget(Vector3 target)
    {
        lastEnemyPosSetted = true;
    }

    /// <summary>
    /// Search radius is 300 scaled by difficulty, for example 300 at degree 100 and 450 at degree
    /// 150. Mission mode returns the first visible enemy actor and ignores the radius and angle
    /// tests. Other modes return the enemy helicopter within the radius and a 90° forward cone that
    /// has the smallest angle to the nose.
    /// </summary>
    private Transform SearchNearestTarget()
    {
        float radius = ApplyComplexityDegree(300);
        float maxAngle = 90f;
        Helicopter nearestHelicopter = null;
        Transform nearestTarget = null;
        var helicopters = PlayerFactory.GetHelicoptersList(null, true);
        float minAngle = float.MaxValue;

        #region Mission mode
        if (Options.GameType == GameType.Mission)
        {
            // Mission mode clears the previous target. It returns null when no actor qualifies.
            target = null;

            attackActors = MissionManagerMain.GetActors(null, null);
            if (attackActors != null)
            {
                foreach (MActor actor in attackActors)
                {
                    // Cinema actors, actors of the bot's own team fraction and actors without a
                    // game object are skipped.
                    if (actor._type == MReference.ActorType.Cinema || actor._fraction == (int)PlayerTeam || actor._gameobject == null)
                        continue;

                    dir = actor._gameobject.transform.position - this.transform.position;

                    if (dir.magnitude >= 1000)
                        continue;
                    // Prefers the first MissionObject found in the actor's children. Without one,
                    // the actor itself is the target and gets the id 10000.
                    heli = actor._gameobject.GetComponentsInChildren<MissionObject>().Length > 0 ? actor._gameobject.GetComponentsInChildren<MissionObject>()[0] : null;

                    if (heli != null)
                    {
                        if (TargetVisible(heli.transform))
                        {
                            target = new IDGameObject(heli.UserId, heli.transform);
                            return target._obj;
                        }
                    }
                    else
                    {
                        if (TargetVisible(actor._gameobject.transform))
                        {
                            target = new IDGameObject(10000, actor._gameobject.transform);
                            return target._obj;
                        }
                    }
                }
            }

            return nearestTarget;
        }
        #endregion

        #region Competetive mode

        foreach (var h in helicopters)
        {
            if (h != null && h.Transform != null)
            {
                if (h.PlayerTeam != PlayerTeam || Options.GameType == GameType.FreeForAllMode )
                {
                    Vector3 dir = h.Transform.position - Transform.position;
                    float angle = Vector3.Angle(dir, Transform.forward);
                    if (dir.magnitude < radius && angle < maxAngle && angle < minAngle)
                    {
                        minAngle = angle;
                        nearestHelicopter = h;
                    }
                }
            }
        }

        if (nearestHelicopter != null)
        {
            if (nearestHelicopter.Model.Body != null)
            {
                nearestTarget = nearestHelicopter.Model.Body.transform;
                // Helicopter targets get priority 3, matching the value Hit uses.
                targetPriority = 3;
            }
        }
        else if(PlayerFactory.IsTrainingLoaded)
        {
            var mObjects = MissionManager.Instance.GetMissionObjects();

            minAngle = float.MaxValue;
            foreach (var mObj in mObjects)
            {
                var mo = mObj.Value;
                if (mo.PlayerTeam != PlayerTeam)
                {
                    Vector3 dir = mo.Transform.position - Transform.position;
                    float angle = Vector3.Angle(dir, Transform.forward);
                    if (dir.magnitude < radius && angle < maxAngle && angle < minAngle)
                    {
                        minAngle = angle;
                        nearestTarget = mo.Transform;
                        targetPriority = mo.Priority;
                    }
                }
            }
        }

        #endregion

        return nearestTarget;
    }

    /// <summary>
    /// Only for an active local bot. The aim point is scattered inside a sphere of radius
    /// distance/200 × 10/factor. At 400 units and degree 100 that is 2 × 10 = 20 units; at degree
    /// 200 it drops to 10.
    /// </summary>
    private void UpdageCrossHair()
    {
        if (IsActive && IsLocal)
        {
            if (targetEnemy != null)
            {
                float koef = (targetEnemy.position - Model.Body.position).magnitude/200;
                Model.SetCrossHairPoint(targetEnemy.position + koef * UnityEngine.Random.insideUnitSphere * (10/ApplyComplexityDegree(1)));
            }
            else
            {
                Model.SetCrossHairPoint(Model.BodyObject.transform.position + Model.BodyObject.transform.forward.normalized * 500);
            }
        }
    }

    /// <summary>
    /// Steers around the enemy rather than straight at it. It climbs or sinks at ±0.2 to reach the
    /// enemy height plus vectorAttack.y. It moves forward while farther than vectorAttack.z and
    /// backs off when nearer. Throttle is scaled by 1 − angle/90: 1 when facing the target, 0 at
    /// 90°, −1 facing away.
    /// </summary>
    private void UpdateAttack()
    {
        pointTarget = targetEnemy.position;

        var pos = Model.Body.position;
        var forward = transform.forward.normalized;
        var right = transform.right.normalized;
        var direction = pointTarget - pos;

        UpdateVectorAttack();
       
        
        if (pointTarget.y + vectorAttack.y > pos.y)
        {
            ControlAxis.Vertical = 0.2f;
        }
        else
        {
            ControlAxis.Vertical = -0.2f;
        }

        // Only the horizontal plane counts for the heading angles below. Height is handled by
        // Vertical alone.
        forward.y = 0;
        right.y = 0;
        direction.y = 0;

        float angle1 = Vector3.Angle(forward, direction);
        float angle2 = Vector3.Angle(right, direction);

        if ((pointTarget - pos).magnitude > vectorAttack.z)
        {
            ControlAxis.Forward = (1 - angle1/90) * ApplyComplexityDegree(0.5f);
        }
        else
        {
            ControlAxis.Forward = -(1 - angle1/90) * ApplyComplexityDegree(0.5f);
        }

        // An angle to the right vector above 90° means the target is on the left, so the turn
        // direction flips. The turn rate rises with difficulty: 5 × angle/180 at degree 100.
        if (angle2 > 90)
        {
            ControlAxis.Rotation = (-(3 + ApplyComplexityDegree(2))*angle1/180);
        }
        else
        {
            ControlAxis.Rotation = ((3 + ApplyComplexityDegree(2))*angle1/180);
        }

        ControlAxis.Horizontal = vectorAttack.x;

        // At degree 100 the target is kept up to 150° off the nose.
        float maxAttackAngle = 100 + ApplyComplexityDegree(50);
        float radius = ArmoryManager.SelectedMissile == ArmoryItem.MissileDefault ? Options.MaxAutoAimingDistance : Options.MaxAutoAimingDistance*Options.MaxAutoAimingDistanceKoefficient;
        // The int cast truncates only the radius, before the scaling. At degree 100 the limit is
        // half the auto-aim distance.
        float maxAttackDist = (int) radius*ApplyComplexityDegree(0.5f);


        var toTarget = pointTarget - transform.position;

        // The target is dropped when it is too far or too far off the nose, or when a 2.5-unit
        // sphere cast on layer 4 hits something on the way to it. The bot then returns to Find.
        if (toTarget.magnitude > maxAttackDist || Vector3.Angle(toTarget, transform.forward) > maxAttackAngle)
        {
            if (lastEnemyPosSetted)
                pointTarget = lastEnemyPos;

            targetEnemy = null;
            botState = HelicopterBotState.Find;
        }
        else
        {
            toTarget = pointTarget - Model.Body.position;
            Ray ray = new Ray(Model.Body.position, toTarget);
            if (Physics.SphereCast(ray, 2.5f, toTarget.magnitude, 16))
            {
                if (lastEnemyPosSetted)
                    pointTarget = lastEnemyPos;
                targetEnemy = null;
                botState = HelicopterBotState.Find;
            }
        }

        // Stored after any fallback, so the next tick compares against this tick's point.
        lastEnemyPos = pointTarget;
        lastEnemyPosSetted = true;
    }

    /// <summary>
    /// Find behaviour. A new waypoint is requested when the current one is within 50 units (2500 is
    /// 50 squared) or still near the origin.
    /// </summary>
    private void UpdateControl()
    {
        float dist = (pointTarget - Transform.position).sqrMagnitude;
        if (dist < 2500 || pointTarget.magnitude < 0.1f)
        {
            UpdateTarget();
        }

        var pos = Transform.position;
        var forward = Transform.forward.normalized;
        var right = Transform.right.normalized;
        var direction = pointTarget - pos;

        if(pointTarget.y > pos.y)
        {
            // Climb rate is 0.005 per unit of height difference, capped at ±0.5. A waypoint 60
            // units higher gives 0.3.
            ControlAxis.Vertical = Mathf.Min(0.5f, (pointTarget.y - pos.y) * 0.005f);
        }
        else
        {
            ControlAxis.Vertical = Mathf.Max(-0.5f, (pointTarget.y - pos.y) * 0.005f);
        }

        forward.y = 0;
        right.y = 0;
        direction.y = 0;

        float angle1 = Vector3.Angle(forward, direction);
        float angle2 = Vector3.Angle(right, direction);

        // Gain is 0.5 plus difficulty × 0.25, so 0.75 at degree 100. The target's left or right
        // side flips only Rotation, not Horizontal.
        ControlAxis.Forward = (1 - angle1 / 90) * (ApplyComplexityDegree(0.25f) + 0.5f);

        ControlAxis.Horizontal = (1 - angle2 / 90) * (ApplyComplexityDegree(0.25f) + 0.5f);

        if (angle2 > 90)
        {
            ControlAxis.Rotation = (-(0.5f + ApplyComplexityDegree(0.25f)) * angle1 / 180);
        }
        else
        {
            ControlAxis.Rotation = ((0.5f + ApplyComplexityDegree(0.25f)) * angle1 / 180);
        }

        Vector3 toTarget = (pointTarget - Model.Body.position).normalized;
        Ray ray = new Ray(Model.Body.position, toTarget);


        RaycastHit hit;
        // A 5-unit sphere cast of 50 units toward the waypoint on layer 4 records the contact for
        // all bots and picks a new waypoint straight away.
        if (Physics.SphereCast(ray, 5f, out hit, 50, 16))
        {
            AddToSpheresList(hit.point);
            UpdateTarget();
        }

        // The enemy search runs on every Find tick. Finding an enemy switches to Attack and seeds
        // lastEnemyPos.
        targetEnemy = searchNearestTargetHandler();
        if (targetEnemy != null)
        {
            botState = HelicopterBotState.Attack;
            lastEnemyPos = targetEnemy.position;
            lastEnemyPosSetted = true;
        }
    }

    /// <summary>
    /// Forces a spinning descent while in Death.
    /// </summary>
    private void UpdateDeath()
    {
        ControlAxis.Forward = 0f;
        ControlAxis.Horizontal = 0f;
        ControlAxis.Vertical = -1.5f;
        ControlAxis.Rotation = 5f;
    }

    /// <summary>
    /// Runs every frame, not on the axis timer. Outside a valid attack it keeps the fire flags off.
    /// In Attack it makes a new decision every 0.75 to 1.5 s, firing only when the enemy is within
    /// 10° of the body's forward: bullets beyond 500 units, rockets nearer. Each flag is cleared
    /// again 0.5 s later.
    /// </summary>
    private void UpdateFire()
    {
        if ((botState == HelicopterBotState.Attack && targetEnemy == null) || (botState == HelicopterBotState.Find))
        {
            ControlAxis.IsFireBullet = false;
            ControlAxis.IsFireRocket = false;
        }

        fireOffTimer -= Time.unscaledDeltaTime;
        if (fireOffTimer <= 0)
        {
            if (ControlAxis.IsFireBullet || ControlAxis.IsFireRocket)
            {
                ControlAxis.IsFireBullet = false;
                ControlAxis.IsFireRocket = false;
            }
        }

        if (botState == HelicopterBotState.Attack && targetEnemy != null)
        {
            fireOnTimer -= Time.unscaledDeltaTime;
            if (fireOnTimer <= 0)
            {
                Vector3 dir = targetEnemy.position - Model.Body.position;

                float angle = Vector3.Angle(Model.BodyObject.forward, dir);

                if (angle < 10f)
                {
                    if(dir.magnitude > 500f)
                    {
                        ControlAxis.IsFireBullet = true;
                    }
                    else
                    {
                        ControlAxis.IsFireRocket = true;
                    }
                    // Ammunition is refilled whenever the bot decides to fire, so the bot does not
                    // run dry.
                    HelicopterInfo.Bullets = int.MaxValue;
                    HelicopterInfo.Rockets = int.MaxValue;
                }
                else
                {
                    ControlAxis.IsFireBullet = false;
                    ControlAxis.IsFireRocket = false;
                }
                fireOnTimer = UnityEngine.Random.value*0.75f + 0.75f;
                fireOffTimer = 0.5f;
            }
        }
    }

    /// <summary>
    /// Delegates waypoint choice to the current strategy. The default is DefaultSearchNextPoint.
    /// </summary>
    private void UpdateTarget()
    {
        pointTarget = searchNextPointHandler();
    }

    /// <summary>
    /// Looks for the first corner-diagonal direction, all three components non-zero, with no
    /// layer-4 collider within 100 units. The z loop's break only leaves that loop, and the outer
    /// loops stop through found.
    /// </summary>
    private void UpdateTarget2()
    {
        Vector3 dir = Vector3.zero;
        bool found = false;
        for (int x = -1; x <= 1 && !found; x++)
        {
            for (int y = -1; y <= 1 && !found; y++)
            {
                for (int z = -1; z <= 1; z++)
                {
                    dir = new Vector3(x, y, z);
                    if (x != 0 && y != 0 && z != 0)
                    {
                        dir.Normalize();
                        Ray ray = new Ray(Model.Body.position, dir);
                        var hit = false;
                        RaycastHit []hits = Physics.SphereCastAll(ray, 5f, 100);
                        foreach (var h in hits)
                        {
                            if (h.collider.gameObject.layer == 4)
                            {
                                hit = true;
                                break;
                            }
                        }

                        if (!hit)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
        }
        // If no direction was clear, dir still holds the last one tried, (1, 1, 1) normalized, so
        // the bot heads 100 units up and forward-right diagonally.
        pointTarget = Model.Body.position + dir*100f;
    }

    /// <summary>
    /// Every 2 to 5 seconds it draws a new strafe input from −0.45 to 0.45, a height offset from
    /// −20 to 20 and a standoff distance from 200 to 400. This keeps an attacking bot from holding
    /// a fixed line.
    /// </summary>
    private void UpdateVectorAttack()
    {
        vectorAttackTimer -= Time.unscaledDeltaTime;
        if (vectorAttackTimer <= 0)
        {
            vectorAttackTimer = UnityEngine.Random.value*3 + 2;
            vectorAttack.x = UnityEngine.Random.value*0.9f - 0.45f;
            vectorAttack.y = UnityEngine.Random.value*40 - 20;
            vectorAttack.z = UnityEngine.Random.value*200 + 200;
        }
    }

    /// <summary>
    /// Slow forward drift with a constant turn, so a waiting bot flies in circles.
    /// </summary>
    private void UpdateWait()
    {
        ControlAxis.Forward = 0.2f;
        ControlAxis.Horizontal = 0f;
        ControlAxis.Vertical = 0f;
        ControlAxis.Rotation = 0.75f;
    }

    #endregion
}
