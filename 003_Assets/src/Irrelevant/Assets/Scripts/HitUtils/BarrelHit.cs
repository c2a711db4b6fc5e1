/*
 * On a raycast hit, passes the projectile's player id and damage to the struck collider's Barrel
 * component, then plays a rocket or bullet impact sound at the hit point.
 */
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    public class BarrelHit : HitBase
    {
        public override string ColiderName
        {
            get { return "Barrel"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            var barrel = raycastHit.collider.GetComponent<Barrel>();
            barrel.Hit(projectile.PlayerId, projectile.Damage);

            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitObjectWithRocket : AudioEvent.HitObjectWithBullet, raycastHit.point);
        }
    }
}
