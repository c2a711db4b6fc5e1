using System;
using Irrelevant.Assets.Scripts.World.Projectile;

/// <summary>
/// Damage arguments.
/// </summary>
public class HitEventArgs : EventArgs
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HitEventArgs"/> class.
    /// </summary>
    /// <param name="projectileType">The projectile type.</param>
    public HitEventArgs(ProjectileType projectileType)
    {
        // The projectile type is fixed at construction; the private setter keeps handlers from
        // changing it after the event is raised.
        ProjectileType = projectileType;
    }

    /// <summary>
    /// Gets the type of the projectile.
    /// </summary>
    public ProjectileType ProjectileType { get; private set; }
}
