/*
 * Shows a particle effect on demand: Shoot activates and plays the emitter and starts a countdown
 * equal to its duration, and Update deactivates the emitter's object once that countdown falls
 * below zero.
 */
using UnityEngine;

public class EffFire : UnityBehaviour
{
    protected ParticleSystem FireEmitter;
    private float fireEffectCountDown;

    public virtual void Shoot()
    {
        // Without HD capability nothing plays and the countdown is left unchanged.
        if (Options.IsHdCapable && FireEmitter != null)
        {
            FireEmitter.gameObject.SetActive(true);
            fireEffectCountDown = FireEmitter.duration;
            FireEmitter.Play(true);
        }
    }

    protected override void Start()
    {
        FireEmitter = transform.GetComponent<ParticleSystem>();
    }

    protected override void Update()
    {
        if (fireEffectCountDown < 0f && FireEmitter.gameObject.activeSelf)
        {
            FireEmitter.gameObject.SetActive(false);
            return;
        }
        fireEffectCountDown -= Time.unscaledDeltaTime;
    }
}
