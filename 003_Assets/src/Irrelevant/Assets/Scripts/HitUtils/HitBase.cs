/*
 * Base for hit handlers: each subclass names the collider it reacts to and handles a projectile's
 * raycast hit in OnHit.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.HitUtils
{
    public abstract class HitBase
    {
        public abstract string ColiderName
        {
            get;
        }

        public abstract void OnHit(RaycastHit raycastHit, ProjectileBase projectile);
    }
}
