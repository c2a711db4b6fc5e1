using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// Air defence on the ground or on a ship: a gun or a self-guided rocket launcher that turns to
/// the nearest helicopter of another team it can see and fires at it. A patrolling one drives
/// about the "PVOPatrollingZone" object while it has no target.
/// </summary>
public class PvoRocketObject : MissionObject
{
    private const float TurnSpeed = 90f;
    private const float PatrolSpeed = 10f;
    private const float BulletInterval = 0.2f;
    private const float RocketInterval = 4f;
    private const int BulletDamage = 5;
    private const int RocketDamage = 30;

    /// <summary>
    /// Projectiles start this far above the object and ahead of it along the aim, clear of its
    /// own collider.
    /// </summary>
    private const float MuzzleHeight = 4f;
    private const float MuzzleDistance = 8f;

    /// <summary>
    /// How far a helicopter is seen.
    /// </summary>
    public int VisibilityRadius = 600;

    /// <summary>
    /// How far off its aim, in degrees, a new target is noticed.
    /// </summary>
    public int VisibilityAngle = 180;

    /// <summary>
    /// It fires once its aim is within this many degrees of the target.
    /// </summary>
    public int MinAttackAngle = 10;

    /// <summary>
    /// Launcher of self-guided rockets rather than a gun.
    /// </summary>
    public bool isRocket;

    private bool isPatroling;
    private Vector3 aimDirection;
    private Helicopter target;
    private float reloadTimer;
    private Bounds patrolBounds;
    private bool hasPatrolZone;
    private Vector3 patrolPoint;

    public void SetPvoType(bool isRocket, bool isPatroling)
    {
        this.isRocket = isRocket;
        this.isPatroling = isPatroling;
        reloadTimer = 0;
        hasPatrolZone = false;
    }

    protected override void Start()
    {
        aimDirection = Transform.forward;
    }

    protected override void Update()
    {
        if (Health <= 0 || manager == null || (GameContent.Instance != null && GameContent.Instance.IsPaused))
        {
            return;
        }

        float deltaTime = Time.unscaledDeltaTime;
        reloadTimer -= deltaTime;

        if (!IsTargetValid(target, 180))
        {
            target = SearchTarget();
        }

        if (target == null)
        {
            if (isPatroling)
            {
                Patrol(deltaTime);
            }
            return;
        }

        Vector3 direction = target.Transform.position - MuzzlePosition;
        aimDirection = Vector3.RotateTowards(aimDirection, direction, TurnSpeed * Mathf.Deg2Rad * deltaTime, 0);

        if (reloadTimer <= 0 && Vector3.Angle(aimDirection, direction) < MinAttackAngle)
        {
            reloadTimer = isRocket ? RocketInterval : BulletInterval;
            Fire();
        }
    }

    private Vector3 MuzzlePosition
    {
        get { return Transform.position + Vector3.up * MuzzleHeight + aimDirection.normalized * MuzzleDistance; }
    }

    /// <summary>
    /// Damage grows with the mission's difficulty, whose value is a percentage.
    /// </summary>
    private int Damage
    {
        get
        {
            int damage = isRocket ? RocketDamage : BulletDamage;
            return manager.MissionDescription != null ? Mathf.Max(1, damage * (int)manager.MissionDescription.ComplexityDegree / 100) : damage;
        }
    }

    /// <summary>
    /// The gun shoots straight along its aim; the launcher sends a rocket that homes on the target.
    /// </summary>
    private void Fire()
    {
        Quaternion rotation = Quaternion.LookRotation(aimDirection);
        if (isRocket)
        {
            ProjectileFactory.Instance.CreateProjectile(ProjectileType.RocketWithAutoAiming, MuzzlePosition, rotation, UserId, Damage, HelicopterInfo.AutoAimingRocketSpeed, target.UserId);
        }
        else
        {
            ProjectileFactory.Instance.CreateProjectile(ProjectileType.Bullet, MuzzlePosition, rotation, UserId, Damage, HelicopterInfo.BulletSpeed, 0);
        }
    }

    /// <summary>
    /// An active helicopter of another team, within the radius and the given angle of the aim,
    /// with nothing between.
    /// </summary>
    private bool IsTargetValid(Helicopter helicopter, float maxAngle)
    {
        if (helicopter == null || helicopter.Transform == null || !helicopter.gameObject.activeInHierarchy || helicopter.PlayerTeam == PlayerTeam)
        {
            return false;
        }

        Vector3 direction = helicopter.Transform.position - MuzzlePosition;
        return direction.magnitude < VisibilityRadius && Vector3.Angle(aimDirection, direction) <= maxAngle && PlayerFactory.IsHelicopterVisible(MuzzlePosition, direction);
    }

    private Helicopter SearchTarget()
    {
        Helicopter nearest = null;
        float nearestDistance = float.MaxValue;
        List<Helicopter> helicopters = PlayerFactory.GetHelicoptersList(null, true);
        foreach (Helicopter helicopter in helicopters)
        {
            if (IsTargetValid(helicopter, VisibilityAngle))
            {
                float distance = (helicopter.Transform.position - Transform.position).magnitude;
                if (distance < nearestDistance)
                {
                    nearestDistance = distance;
                    nearest = helicopter;
                }
            }
        }

        return nearest;
    }

    /// <summary>
    /// Drives at its own height to random points of the zone, which the mission state places
    /// after the air defence; without the zone it stays where it is.
    /// </summary>
    private void Patrol(float deltaTime)
    {
        if (!hasPatrolZone)
        {
            GameObject zone = GameObject.Find("PVOPatrollingZone");
            if (zone == null || zone.collider == null)
            {
                return;
            }

            patrolBounds = zone.collider.bounds;
            hasPatrolZone = true;
            patrolPoint = NextPatrolPoint();
        }

        Vector3 direction = patrolPoint - Transform.position;
        if (direction.magnitude < PatrolSpeed)
        {
            patrolPoint = NextPatrolPoint();
            return;
        }

        Transform.rotation = Quaternion.RotateTowards(Transform.rotation, Quaternion.LookRotation(direction), TurnSpeed * deltaTime);
        Transform.position = Vector3.MoveTowards(Transform.position, patrolPoint, PatrolSpeed * deltaTime);
        aimDirection = Transform.forward;
    }

    private Vector3 NextPatrolPoint()
    {
        return new Vector3(
            Random.Range(patrolBounds.min.x, patrolBounds.max.x),
            Transform.position.y,
            Random.Range(patrolBounds.min.z, patrolBounds.max.z));
    }
}
