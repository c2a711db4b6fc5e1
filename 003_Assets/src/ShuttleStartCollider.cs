using UnityEngine;
using Assets.Scripts.Utils;
using Assets.Scripts.World;

public class ShuttleStartCollider : UnityBehaviour 
{
    void OnCollisionEnter(Collision collisionInfo)
    {
        var l = collisionInfo.collider.gameObject.layer;
        // Only layer 8 colliders are considered.
        if (l == 8)
        {
            var hitCheck = collisionInfo.collider.gameObject.transform.parent;
            if (hitCheck != null)
            {
                // The Helicopter component is expected three parents above the collider's object.
                var tr = hitCheck.parent;
                if (tr != null)
                {
                    var trans = tr.parent;
                    if (trans != null)
                    {
                        var h = trans.gameObject.GetComponent<Helicopter>();
                        if (h != null)
                        {
                            // A damage value of 1000 with an explosion wave is used to destroy the
                            // helicopter outright.
                            h.Hit(0, 1000, 0, Irrelevant.Assets.Scripts.World.Projectile.ProjectileType.ExplosionWave);
                        }
                    }
                }
            }
        }
    }
}
