using Assets.Scripts;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    /// <summary>
    /// Handles projectiles striking a collider named "Helicopter", which sits in the helicopter's
    /// model below the object that holds the Helicopter.
    /// </summary>
    public class HelicopterHit : HitBase
    {
        public override string ColiderName
        {
            get { return "Helicopter"; }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            Helicopter helicopter = null;
            for (Transform parent = raycastHit.collider.transform; parent != null && helicopter == null; parent = parent.parent)
            {
                helicopter = parent.GetComponent<Helicopter>();
            }

            // A helicopter is not hit by its own projectiles, which start inside its model.
            if (helicopter == null || helicopter.UserId == projectile.PlayerId)
            {
                return;
            }

            helicopter.Hit(projectile.PlayerId, projectile.Damage, (int)projectile.ArmoryItemType, projectile.Type);

            if (PlayerFactory.IsMineHelicopter(projectile.PlayerId))
            {
                switch (projectile.Type)
                {
                    case ProjectileType.Bullet:
                        Profile.Pilot.BulletHitCount++;
                        break;
                    case ProjectileType.Rocket:
                        Profile.Pilot.RocketHitCount++;
                        break;
                    case ProjectileType.RocketWithAutoAiming:
                        Profile.Pilot.AutoRocketHitCount++;
                        break;
                }
            }

            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitVehicleWithRocket : AudioEvent.HitVehicleWithBullet, raycastHit.point);
        }
    }
}
