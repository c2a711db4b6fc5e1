using System.Collections.Generic;
using Assets.Scripts;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// Fires and removes the projectiles of the level. Bullets and rockets go back to a pool and fly
/// again; homing rockets are destroyed. The homing rockets flying at the local player keep the
/// rocket alarm on.
/// </summary>
public class ProjectileFactory : UnityBehaviour
{
    public const string BulletPrefab = "Prefabs/eff bullet";
    public const string RocketPrefab = "Prefabs/eff rocket";
    public const string AutoAimingRocketPrefab = "Prefabs/eff rocket autoaiming";
    public const string BulletHitEffectPrefab = "Prefabs/eff bullet hit";

    private const float BulletHitEffectLifeTime = 1f;

    private static ProjectileFactory instance;

    private readonly Dictionary<int, ProjectileBase> projectiles = new Dictionary<int, ProjectileBase>();

    private readonly Dictionary<ProjectileType, Stack<ClientProjectileBase>> pools = new Dictionary<ProjectileType, Stack<ClientProjectileBase>>();

    /// <summary>
    /// Ids of the homing rockets that follow the local player.
    /// </summary>
    private readonly List<int> fromMeProjectiles = new List<int>();

    private int nextProjectileId = 1;

    /// <summary>
    /// One per level: it is made on first use and goes with the level's scene.
    /// </summary>
    public static ProjectileFactory Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ProjectileFactory").AddComponent<ProjectileFactory>();
            }

            return instance;
        }
    }

    /// <summary>
    /// An effect for an object that blows up.
    /// </summary>
    public static void ShowExplosion(Vector3 position)
    {
        if (GameContent.Instance != null && GameContent.Instance.Explosion != null)
        {
            Instantiate(GameContent.Instance.Explosion, position, Quaternion.identity);
        }
    }

    public static void InstantiateBulletHitEffect(Vector3 point)
    {
        var effect = (GameObject)Instantiate(Resources.Load(BulletHitEffectPrefab), point, Quaternion.identity);
        Destroy(effect, BulletHitEffectLifeTime);
    }

    /// <summary>
    /// Fires a projectile from position, facing along rotation, and returns its id. A homing
    /// rocket follows the helicopter of targetUserId; a projectile of no armory item (a ground
    /// gun's) passes None.
    /// </summary>
    public int CreateProjectile(ProjectileType type, Vector3 position, Quaternion rotation, int playerId, int damage, float speed, int targetUserId, ArmoryItem armoryItem = ArmoryItem.None)
    {
        ProjectileBase projectile = TakeFromPool(type, position, rotation * Vector3.forward);
        if (projectile == null)
        {
            var projectileObject = (GameObject)Instantiate(Resources.Load(GetPrefab(type)), position, rotation);
            projectile = projectileObject.GetComponent<ProjectileBase>();
        }

        int id = nextProjectileId++;
        projectiles[id] = projectile;
        projectile.Init(type, id, playerId, damage, speed, targetUserId, (int)armoryItem);

        if (type == ProjectileType.RocketWithAutoAiming && targetUserId > 0 && PlayerFactory.IsMineHelicopter(targetUserId))
        {
            fromMeProjectiles.Add(id);
            AudioManager.Play(AudioEvent.UnderAttack);
            UpdateRocketAlarm();
        }

        return id;
    }

    public void RemoveProjectile(int id)
    {
        ProjectileBase projectile;
        if (!projectiles.TryGetValue(id, out projectile))
        {
            return;
        }

        projectiles.Remove(id);
        RemoveFromMeProjectile(id);
        if (projectile == null)
        {
            return;
        }

        var clientProjectile = projectile as ClientProjectileBase;
        if (clientProjectile != null && clientProjectile.IsStarted)
        {
            clientProjectile.Disable();
            GetPool(projectile.Type).Push(clientProjectile);
        }
        else
        {
            Destroy(projectile.gameObject);
        }
    }

    /// <summary>
    /// The rocket no longer follows the local player, as when it has turned to a decoy.
    /// </summary>
    public void RemoveFromMeProjectile(int id)
    {
        if (fromMeProjectiles.Remove(id))
        {
            UpdateRocketAlarm();
        }
    }

    public void ShowBulletExplosion(Collider colisionCollider, int projectileId, Vector3 point)
    {
        InstantiateBulletHitEffect(point);
        RemoveProjectile(projectileId);
    }

    public void ShowRocketExplosion(Collider colisionCollider, int projectileId, Vector3 point)
    {
        ShowRocketExplosion(projectileId, point);
    }

    public void ShowAutoAimingRockerExplosion(Collider colisionCollider, int projectileId, Vector3 point)
    {
        ProjectileBase projectile;
        if (projectiles.TryGetValue(projectileId, out projectile) && projectile.ArmoryItemType == ArmoryItem.MissileNuclear)
        {
            AudioManager.Play(AudioEvent.NucleareMissile, point);
        }

        ShowRocketExplosion(projectileId, point);
    }

    private static string GetPrefab(ProjectileType type)
    {
        switch (type)
        {
            case ProjectileType.Rocket:
                return RocketPrefab;
            case ProjectileType.RocketWithAutoAiming:
                return AutoAimingRocketPrefab;
            default:
                return BulletPrefab;
        }
    }

    private Stack<ClientProjectileBase> GetPool(ProjectileType type)
    {
        Stack<ClientProjectileBase> pool;
        if (!pools.TryGetValue(type, out pool))
        {
            pool = new Stack<ClientProjectileBase>();
            pools.Add(type, pool);
        }

        return pool;
    }

    private ClientProjectileBase TakeFromPool(ProjectileType type, Vector3 position, Vector3 forward)
    {
        Stack<ClientProjectileBase> pool = GetPool(type);
        while (pool.Count > 0)
        {
            ClientProjectileBase projectile = pool.Pop();
            if (projectile != null)
            {
                projectile.Enable(position, forward);
                return projectile;
            }
        }

        return null;
    }

    /// <summary>
    /// The rocket explodes where it hit.
    /// </summary>
    private void ShowRocketExplosion(int projectileId, Vector3 point)
    {
        if (projectiles.ContainsKey(projectileId) && GameContent.Instance != null)
        {
            GameObject prefab = Options.IsHdCapable ? GameContent.Instance.RocketExplosion : GameContent.Instance.Explosion;
            if (prefab != null)
            {
                Instantiate(prefab, point, Quaternion.identity);
            }
        }

        RemoveProjectile(projectileId);
    }

    private void UpdateRocketAlarm()
    {
        if (GuiManager.Instance != null)
        {
            GuiManager.Instance.ShowRocketAlarm(fromMeProjectiles.Count > 0);
        }
    }
}
