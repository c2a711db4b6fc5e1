/*
 * Adds a smoke emitter to the fire effect, with its own countdown taken from its duration, so
 * Shoot plays both and Update hides the smoke once its countdown goes negative.
 */
using UnityEngine;

public class EffRocketStart : EffFire
{
    protected ParticleSystem SmokeEmitter;
    private float smokeEffectCountDown;

    public override void Shoot()
    {
        base.Shoot();
        if (Options.IsHdCapable && SmokeEmitter != null)
        {
            SmokeEmitter.gameObject.SetActive(true);
            smokeEffectCountDown = SmokeEmitter.duration;
            SmokeEmitter.Play();
        }
    }

    protected override void Start()
    {
        // Unlike the base Start, both emitters come from children named "fire" and "smoke", not
        // from this object.
        FireEmitter = transform.FindChild("fire").GetComponent<ParticleSystem>();
        SmokeEmitter = transform.FindChild("smoke").GetComponent<ParticleSystem>();
    }

    private void Update()
    {
        if (smokeEffectCountDown < 0f && SmokeEmitter.gameObject.active)
        {
            SmokeEmitter.gameObject.active = false;
            return;
        }
        smokeEffectCountDown -= Time.unscaledDeltaTime;
    }
}
