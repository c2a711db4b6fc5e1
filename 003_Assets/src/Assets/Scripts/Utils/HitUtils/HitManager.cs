/*
 * Routes a projectile's raycast hit to a handler chosen by the exact name of the collider it
 * struck. The static constructor builds one handler per collider name into a dictionary.
 * CheckHits, an extension method on ProjectileBase, looks that name up and calls the handler's
 * OnHit. A collider with any other name is ignored.
 */
using System.Collections.Generic;
using System.Linq;
using Irrelevant.Assets.Scripts.HitUtils;
using Irrelevant.Assets.Scripts.Utils.HitUtils;
using UnityEngine;

namespace Assets.Scripts.Utils.HitUtils
{
    public static class HitManager
    {
        private static readonly Dictionary<string, HitBase> Hits;

        static HitManager()
        {
            Hits = new Dictionary<string, HitBase>();

            var hitList = new List<HitBase>
                          {
                              new VehicleHit(),
                              new HelicopterHit(),
                              new WaterHit(),
                              new BuildingHit(),
                              new GroundHit(),
                              new MissionObjectHit(),
                              new BarrelHit(),
                              new IRCMHit()
                          };
            // ToDictionary throws if two handlers report the same ColiderName, which would make
            // the type initializer fail; the empty dictionary assigned above is replaced here.
            Hits = hitList.ToDictionary(h => h.ColiderName);

        }

        public static void CheckHits(this ProjectileBase projectile, RaycastHit raycastHit)
        {
            var colliderName = raycastHit.collider.name;
            HitBase hitBase;
            if (Hits.TryGetValue(colliderName, out hitBase))
            {
                hitBase.OnHit(raycastHit, projectile);
            }
        }
    }
}
