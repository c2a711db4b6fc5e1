/*
 * Runs an explosion. Start renames the sphere collider, records its radius, schedules destruction
 * after 10 seconds, resets rotation, and plays a water or object explosion sound unless a mission
 * video is playing. Each frame the collider radius is interpolated between keyframes of
 * colliderSizeOverLife, whose times are fractions of that 10-second life and whose values multiply
 * the initial radius.
 */
using System;
using UnityEngine;
using Assets.Scripts;

[Serializable]
public class OverLifeFloatStruct
{
    /// <summary>
    /// Fraction of the 10-second explosion life at which this key applies.
    /// </summary>
    public float time;
    /// <summary>
    /// Multiplier applied to the collider's initial radius at that time.
    /// </summary>
    public float value;
}

public class ExplosionNew : UnityBehaviour
{
    public bool IsWaterExplosion;
    private SphereCollider sphereCollider;
    public OverLifeFloatStruct[] colliderSizeOverLife;
    /// <summary>
    /// Index of the key that starts the current segment; it only increases.
    /// </summary>
    private int curColliderSizeOverLife;
    private float initialColliderRadius;
    private float explosionTime;

    private bool PlaySound = true;

    public static readonly int NetworkGroupId = 23;

    public int PlayerId { get; set; }

    public int Damage
    {
        // Fixed at 500 regardless of PlayerId.
        get { return 500; }
    }

    private void Start()
    {
        sphereCollider = gameObject.GetComponent<SphereCollider>();
        sphereCollider.name = "ExplosionWave";
        initialColliderRadius = sphereCollider.radius;
        explosionTime = 0f;
        Destroy(gameObject, 10f);
        transform.rotation = Quaternion.identity;
        if (PlaySound && !MissionDescriptionVideo.IsVideoPlay)
        {
            if (IsWaterExplosion)
            {
                AudioManager.Play(AudioEvent.ExplosionHelicopterWater, transform.position, 1000f);
            }
            else
            {
                AudioManager.Play(AudioEvent.ExplosionObject, transform.position, 1000f);
            }
        }
    }

    private void Update()
    {
        explosionTime += Time.unscaledDeltaTime;
        // Divided by the same 10 seconds used for the Destroy delay, so 1 is the end of life.
        float normalizedTime = explosionTime / 10f;
        // Needs a key after the current one; once the last segment ends, the radius keeps its last
        // value.
        if (curColliderSizeOverLife + 1 < colliderSizeOverLife.Length && sphereCollider != null)
        {
            float startValue = colliderSizeOverLife[curColliderSizeOverLife].value;
            float startTime = colliderSizeOverLife[curColliderSizeOverLife].time;
            float endValue = colliderSizeOverLife[curColliderSizeOverLife + 1].value;
            float endTime = colliderSizeOverLife[curColliderSizeOverLife + 1].time;
            // Moves ahead at most one key per frame; Mathf.Lerp clamps its fraction, so a late
            // segment lands on its end value.
            if (normalizedTime > endTime)
            {
                curColliderSizeOverLife++;
                // When the new index is the last key, the old segment is kept and its fraction
                // exceeds 1, clamping to the final value.
                if (curColliderSizeOverLife + 1 < colliderSizeOverLife.Length)
                {
                    startValue = endValue;
                    startTime = endTime;
                    endValue = colliderSizeOverLife[curColliderSizeOverLife + 1].value;
                    endTime = colliderSizeOverLife[curColliderSizeOverLife + 1].time;
                }
            }
            // Example: keys (0,1) and (0.5,3), radius 2, normalizedTime 0.25 gives radius 4. Equal keyframe
            // times divide by zero.
            sphereCollider.radius = Mathf.Lerp(initialColliderRadius * startValue, initialColliderRadius * endValue, (normalizedTime - startTime) / (endTime - startTime));
        }
    }
}
