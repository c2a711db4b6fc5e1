/*
 * Handles a projectile hit for the ColiderName buildings by only playing the rocket or bullet
 * impact sound at the hit point; unlike BarrelHit, it calls no damage method.
 */
using Irrelevant.Assets.Scripts.HitUtils;
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.Utils.HitUtils
{
    public class BuildingHit : HitBase
    {
        public override string ColiderName
        {
            get { return "buildings"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitObjectWithRocket : AudioEvent.HitObjectWithBullet, raycastHit.point);
        }
    }
}
