/*
 * When something with a collider on layer 8 hits this object, this looks three parent levels above
 * that collider for a Helicopter component. If it finds one, it calls Hit with 1000 as the second
 * argument and the explosion-wave projectile type. A missing parent or component ends the handling
 * without effect.
 */
using UnityEngine;
using Assets.Scripts.Utils;
using Assets.Scripts.World;

public class ShuttleStartCollider : UnityBehaviour 
{
    void OnCollisionEnter(Collision collisionInfo)
    {
        var layer = collisionInfo.collider.gameObject.layer;
        // The Helicopter must sit exactly three levels above the collider, because no search is
        // done beyond that ancestor.
        if (layer == 8)
        {
            var parent = collisionInfo.collider.gameObject.transform.parent;
            if (parent != null)
            {
                var grandparent = parent.parent;
                if (grandparent != null)
                {
                    var greatGrandparent = grandparent.parent;
                    if (greatGrandparent != null)
                    {
                        var helicopter = greatGrandparent.gameObject.GetComponent<Helicopter>();
                        if (helicopter != null)
                        {
                            helicopter.Hit(0, 1000, 0, Irrelevant.Assets.Scripts.World.Projectile.ProjectileType.ExplosionWave);
                        }
                    }
                }
            }
        }
    }
}
