/*
 * Kinds of explosion effect, numbered implicitly 0 to 3 in declaration order.
 */
namespace Assets.Scripts.Utils.GameVideo
{
    public enum ExplosionType
    {
        HelicopterExplosion,
        HelicopterWaterExplosion,
        AutoAimingRocketExplosion,
        IrcmStart
    }
}
