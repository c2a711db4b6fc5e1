/*
 * Handles hits on colliders named ground by only playing the rocket or bullet object-hit sound at
 * the impact point; nothing takes damage.
 */
using Irrelevant.Assets.Scripts.HitUtils;
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.Utils.HitUtils
{
    public class GroundHit : HitBase
    {
        public override string ColiderName
        {
            get { return "ground"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitObjectWithRocket : AudioEvent.HitObjectWithBullet, raycastHit.point);
        }
    }
}
