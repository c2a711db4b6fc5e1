/*
 * Base component storing an owner and damage from init for subclasses such as RocketWeapon.
 */
using UnityEngine;

public class Weapon : UnityBehaviour
{
    protected float damage;
    protected PlayerGameObject owner;
    protected int team;

    public PlayerGameObject getOwner()
    {
        return owner;
    }

    public void init(PlayerGameObject owner, float damage)
    {
        this.owner = owner;
        this.damage = damage;
    }
 
}
