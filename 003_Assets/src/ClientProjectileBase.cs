using UnityEngine;

/// <summary>
/// A bullet or rocket that ProjectileFactory keeps after its flight and fires again: Disable hides
/// its body and stops it, Enable puts it back at a muzzle.
/// </summary>
public abstract class ClientProjectileBase : ProjectileBase
{
    /// <summary>
    /// The part that is scaled to stay visible; set by the derived Start.
    /// </summary>
    protected Transform BodyTransform { get; set; }

    /// <summary>
    /// The part that is hidden while the projectile waits in the pool.
    /// </summary>
    protected GameObject BodyObject { get; set; }

    /// <summary>
    /// Only a started projectile has its body, so only it can go back to the pool.
    /// </summary>
    public bool IsStarted { get; private set; }

    public virtual void Enable(Vector3 position, Vector3 forward)
    {
        Transform.position = position;
        Transform.forward = forward;
        BodyObject.SetActive(true);
        Enabled = true;
        // A reused projectile counts its lifetime and its first raycast from the new muzzle.
        base.Start();
    }

    public virtual void Disable()
    {
        PrepareDeath();
        Enabled = false;
        BodyObject.SetActive(false);
    }

    protected override void Start()
    {
        base.Start();
        IsStarted = true;
    }

    protected virtual void PrepareDeath()
    {
        isAfterDeath = true;
    }
}
