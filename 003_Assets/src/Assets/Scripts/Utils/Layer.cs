/*
 * Named layer indices with explicit values. Indices 3, 5, 6 and 7 have no name here, and
 * LayerBitMask builds its bits from these numbers, so changing a value here moves that bit too.
 */
namespace Assets.Scripts.Utils
{
    public enum Layer
    {
        // ReSharper disable InconsistentNaming

        Default = 0,
        TransparentFx = 1,
        IngoreRaycast = 2,
        Water = 4,
        Helicopter = 8,
        Vehicle = 9,
        BonusObject = 10,
        Barrel = 11,
        Explosion = 12,
        NotReflectInWater = 13,

        // ReSharper restore InconsistentNaming
    }
}
