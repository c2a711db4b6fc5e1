/*
 * Five projectile kinds with implicit values, Bullet 0 to ActivesArmory 4.
 */
namespace Irrelevant.Assets.Scripts.World.Projectile
{
    public enum ProjectileType
    {
        Bullet,
        Rocket,
        RocketWithAutoAiming,
        ExplosionWave,
        ActivesArmory
    }
}
