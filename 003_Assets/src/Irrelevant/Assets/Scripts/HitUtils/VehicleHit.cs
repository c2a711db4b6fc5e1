/*
 * Handles hits on colliders named Vehicle. The Vehicle component on the collider takes the
 * projectile's damage, then a rocket or bullet vehicle-hit sound plays at the impact point.
 */
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    public class VehicleHit : HitBase
    {
        public override string ColiderName
        {
            get { return "Vehicle"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            var vehicle = raycastHit.collider.GetComponent<Vehicle>();
            vehicle.Hit(projectile.Damage);
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitVehicleWithRocket : AudioEvent.HitVehicleWithBullet, raycastHit.point);
        }
    }
}
