/*
 * Declares a projectile type that adds nothing to ProjectileBase.
 */
using UnityEngine;

public class RocketWithAutoAiming : ProjectileBase
{
}
