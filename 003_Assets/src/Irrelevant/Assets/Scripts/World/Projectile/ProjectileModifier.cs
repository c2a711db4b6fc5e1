/*
 * Standart is 0, so it is the default modifier.
 */
namespace Irrelevant.Assets.Scripts.World.Projectile
{
    public enum ProjectileModifier
    {
        Standart = 0,
        Chemical = 1,
        Explosion = 2
    }
}
