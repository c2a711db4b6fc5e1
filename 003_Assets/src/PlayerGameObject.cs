/*
 * Holds health, team and bullet and rocket stats for a game entity, set through three separate
 * init calls, and destroys its game object when damage brings health to zero or below.
 */
using UnityEngine;

public class PlayerGameObject : MonoBehaviour 
{
    public float health;
    protected int countBullet;
    protected int countBulletMax;
    protected int countRocket;
    protected int countRocketMax;
    protected float damageBullet;
    protected float damageRocket;
    protected float healthMax;
    protected int team;

    public int getTeam()
    {
        return team;
    }

    /// <summary>
    /// Health and its maximum are set independently; nothing here clamps one to the other.
    /// </summary>
    public void init(float health, float healthMax, int team)
    {
        this.health = health;
        this.healthMax = healthMax;
        this.team = team;
    }

    public void initBullet(float damageBullet, int countBullet, int countBulletMax)
    {
        this.damageBullet = damageBullet;
        this.countBullet = countBullet;
        this.countBulletMax = countBulletMax;
    }

    public void initRocket(float damageRocket, int countRocket, int countRocketMax)
    {
        this.damageRocket = damageRocket;
        this.countRocket = countRocket;
        this.countRocketMax = countRocketMax;
    }

    public virtual void makeDamage(float damage, PlayerGameObject owner)
    {
        // No floor: at health 10, damage 15 leaves -5 and triggers Destroy.
        health -= damage;

        if(health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
