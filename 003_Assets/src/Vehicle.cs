using UnityEngine;

/// <summary>
/// The hit points of a ground vehicle's collider object. The object is destroyed when they run
/// out; TrafficManager then builds a new one at the route's start.
/// </summary>
public class Vehicle : UnityBehaviour
{
    public int HitPoints;

    public void Hit(int damage)
    {
        HitPoints -= damage;
        if (HitPoints <= 0)
        {
            Destroy(gameObject);
        }
    }
}
