/*
 * Turns each Layer index into a single bit by shifting 1 left by that index, so masks can be
 * combined with bitwise or. For example, Helicopter, layer 8, becomes 256.
 */
using System;

namespace Assets.Scripts.Utils
{
    [Flags]
    public enum LayerBitMask
    {
        Default = 1 << (int)Layer.Default,
        TransparentFx = 1 << (int)Layer.TransparentFx,
        IngoreRaycast = 1 << (int)Layer.IngoreRaycast,
        Water = 1 << (int)Layer.Water,
        Helicopter = 1 << (int)Layer.Helicopter,
        Vehicle = 1 << (int)Layer.Vehicle,
        BonusObject = 1 << (int)Layer.BonusObject,
        Barrel = 1 << (int)Layer.Barrel,
        Explosion = 1 << (int)Layer.Explosion,
        NotReflectInWater = 1 << (int)Layer.NotReflectInWater,
        /// <summary>
        /// Water 16 + Helicopter 256 + Vehicle 512 + Barrel 2048 gives 2832.
        /// </summary>
        ProjectileHitable = Water | Helicopter | Vehicle | Barrel,
    }
}
