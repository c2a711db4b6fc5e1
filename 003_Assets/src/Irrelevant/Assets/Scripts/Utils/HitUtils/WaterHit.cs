/*
 * Handles hits on colliders named water by only playing the rocket or bullet water-hit sound at
 * the impact point; nothing takes damage.
 */
using Irrelevant.Assets.Scripts.HitUtils;
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.Utils.HitUtils
{
    public class WaterHit : HitBase
    {
        public override string ColiderName
        {
            get { return "water"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitWaterWithRocket : AudioEvent.HitWaterWithBullet, raycastHit.point);
        }
    }
}
