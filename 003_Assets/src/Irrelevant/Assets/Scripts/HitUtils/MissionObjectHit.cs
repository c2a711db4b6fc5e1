/*
 * Handles hits on colliders named "collider". The MissionObject on the collider's parent takes the
 * projectile's damage, credited to the shooter's player id. The local pilot's hit counters may be
 * raised, and a water-hit sound plays at the impact point.
 */
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Assets.Scripts;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    public class MissionObjectHit : HitBase
    {
        public override string ColiderName
        {
            get
            {
                return "collider";
            }
        }

        public override void OnHit(RaycastHit raycastHit, ProjectileBase projectile)
        {
            var missionObject = raycastHit.collider.transform.parent.GetComponent<MissionObject>();
            // A parent without a MissionObject takes no damage, but the counters and sound below
            // still run.
            if (missionObject != null)
            {
                missionObject.Hit(projectile.PlayerId, projectile.Damage);
            }

            // Counters rise only when PlayerFactory.IsMineHelicopter accepts the shooter's id, one
            // Profile.Pilot counter per projectile type; any other type raises none.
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
            AudioManager.Play(projectile.IsRocket ? AudioEvent.HitWaterWithRocket : AudioEvent.HitWaterWithBullet, raycastHit.point);
        }
    }
}
