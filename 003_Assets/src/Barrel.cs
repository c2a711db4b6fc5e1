using UnityEngine;

/// <summary>
/// The hit points of a barrel's collider object; the barrel is gone when they run out.
/// </summary>
public class Barrel : UnityBehaviour
{
    public int HitPoints;

    public void Hit(int playerId, int damage)
    {
        HitPoints -= damage;
        if (HitPoints <= 0)
        {
            Destroy(gameObject);
        }
    }
}
