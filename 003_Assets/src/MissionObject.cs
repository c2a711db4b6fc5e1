/*
 * Base for destructible mission objects that hold health, team, priority and an id. Init must run
 * first, since it sets the manager used on destruction. Hit and HitTeam subtract damage, and at
 * zero health they mark the object destroyed and raise MissionObjectDestroyed. They then remove it
 * from the manager by UserId, destroy the GameObject and spawn an effect.
 */
using System;
using GameEngine.Data;
using Assets.Scripts;
using UnityEngine;

public class MissionObject : UnityBehaviour
{
    protected MissionManager manager;
    bool isDestroyed;
    float health;
    private bool isShar;
    private bool needShowHealth = true;

    public event EventHandler MissionObjectDestroyed;

    public float Health
    {
        get { return this.health; }
        protected set
        {
            // Clamps at zero: Health 50 hit for 80 stores 0, not -30.
            health = Mathf.Max( 0, value );
        }
    }

    public virtual string IndicatorTexturePath
    {
        get
        {
            return "Textures/ggui house marker";
        }
    }

    public Team PlayerTeam { get; set; }

    public int Priority { get; set; }

    public int UserId { get; set; }

    public bool NeedShowHealth
    {
        get
        {
            return this.needShowHealth;
        }
        set
        {
            this.needShowHealth = value;
        }
    }

    public virtual void Hit( int playerId, int damage )
    {
        if ( isDestroyed )
        {
            return;
        }

        Health -= damage;

        if ( Health <= 0 )
        {
            // Set before the event is raised, so any hits arriving from handlers return early.
            isDestroyed = true;

            this.OnMissionObjectDestroyed( new EventArgs() );

            this.manager.RemoveMissionObject( this.UserId );

            Destroy( this.gameObject );

            // Unity's Destroy takes effect after the current frame, so transform.position is still
            // readable here.
            if ( isShar )
            {
                Instantiate( Resources.Load( "Prefabs/eff shar_kill" ), transform.position, Quaternion.identity );
                AudioManager.Play( AudioEvent.ExplosionObject, transform.position );
            }
            else
            {
                // Overridable effect, used only when isShar is false.
                ShowExplosion();
            }
        }
    }

    public virtual void HitTeam( Team team, int damage )
    {
        if ( isDestroyed )
        {
            return;
        }
        // Damage from the object's own team is ignored.
        if ( PlayerTeam == team )
        {
            return;
        }

        Health -= damage;

        if ( Health <= 0 )
        {
            isDestroyed = true;

            this.OnMissionObjectDestroyed( new EventArgs() );

            this.manager.RemoveMissionObject( this.UserId );

            Destroy( this.gameObject );

            if ( isShar )
            {
                Instantiate( Resources.Load( "Prefabs/eff shar_kill" ), transform.position, Quaternion.identity );
                AudioManager.Play( AudioEvent.ExplosionObject, transform.position );
            }
            else
            {
                ShowExplosion();
            }
        }
    }

    /// <summary>
    /// Resets isDestroyed, so a reused object can be destroyed again; a negative health is stored
    /// as 0.
    /// </summary>
    public virtual void Init( int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar )
    {
        isDestroyed = false;

        UserId = userId;
        this.PlayerTeam = playerTeam;
        this.Health = health;
        this.manager = missionManager;
        this.isShar = isShar;
    }

    public virtual void ShowExplosion()
    {
        ProjectileFactory.ShowExplosion( this.transform.position );
    }

    public void OnMissionObjectDestroyed( EventArgs e )
    {
        // With no subscribers the event is simply skipped.
        if ( this.MissionObjectDestroyed != null )
        {
            this.MissionObjectDestroyed( this, e );
        }
    }
}
