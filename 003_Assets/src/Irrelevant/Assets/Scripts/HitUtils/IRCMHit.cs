/*
 * Handles hits on colliders named IRCM. The struck collider's IRCM component is told it was hit,
 * then a rocket or bullet vehicle-hit sound plays at the impact point.
 */
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    public class IRCMHit : HitBase
    {
        public override string ColiderName
        {
            get
            {
                return "IRCM";
            }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            var ircm = raycastHit.collider.GetComponent<IRCM>();
            ircm.Hit();
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitVehicleWithRocket : AudioEvent.HitVehicleWithBullet, raycastHit.point);
        }
    }
}
