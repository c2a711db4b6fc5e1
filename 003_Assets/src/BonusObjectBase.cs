using System;
using Assets.Scripts;
using UnityEngine;

/// <summary>
/// A bonus in the level: ammunition, a ring to fly through or a parachute drop. The local
/// player's helicopter picks it up by flying into it; it then hides until BonusObjectManager
/// counts down its respawn.
/// </summary>
public class BonusObjectBase : UnityBehaviour
{
    /// <summary>
    /// Bullets given on pick-up, set on the prefab.
    /// </summary>
    public int Bullets;

    /// <summary>
    /// Rockets given on pick-up, set on the prefab.
    /// </summary>
    public int Rockets;

    /// <summary>
    /// Hit points mended on pick-up, set on the prefab.
    /// </summary>
    public float HitPoints;

    /// <summary>
    /// Reach of a bonus without a collider.
    /// </summary>
    public float PickUpRadius = 15f;

    public event Action<BonusObjectBase> PickedUp;

    public event Action<BonusObjectBase> Respawn;

    public int Id { get; set; }

    /// <summary>
    /// Seconds until the picked-up bonus comes back.
    /// </summary>
    public float TimeToRespawn { get; set; }

    public void Tick(float deltaTime)
    {
        TimeToRespawn -= deltaTime;
        if (TimeToRespawn <= 0f && Respawn != null)
        {
            Respawn(this);
        }
    }

    protected override void Update()
    {
        Helicopter helicopter = PlayerFactory.GetMineHelicopter();
        if (helicopter != null && helicopter.IsActive && IsReachedBy(helicopter.Model.Body.position))
        {
            PickUp(helicopter);
        }
    }

    protected virtual void PickUp(Helicopter helicopter)
    {
        if (Bullets > 0)
        {
            helicopter.HelicopterInfo.Bullets += Bullets;
        }

        if (Rockets > 0)
        {
            helicopter.HelicopterInfo.Rockets += Rockets;
        }

        if (HitPoints > 0f)
        {
            helicopter.HelicopterInfo.HitPoints += HitPoints;
        }

        if (Bullets > 0 || Rockets > 0)
        {
            AudioManager.Play(AudioEvent.PickUpWeapon);
        }
        else if (HitPoints > 0f)
        {
            AudioManager.Play(AudioEvent.PickUpHealth);
        }
        else
        {
            AudioManager.Play(AudioEvent.Ring);
        }

        gameObject.SetActive(false);
        if (PickedUp != null)
        {
            PickedUp(this);
        }
    }

    private bool IsReachedBy(Vector3 position)
    {
        return Collider != null ? Collider.bounds.Contains(position) : (position - Transform.position).sqrMagnitude < PickUpRadius * PickUpRadius;
    }
}
