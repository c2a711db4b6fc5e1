/*
 * Checks each frame whether a bullet has hit something along the path it travelled since the
 * previous frame. On a hit it spawns a hit effect, damages a bot or player helicopter it struck,
 * and destroys itself; otherwise it destroys itself after 1.5 seconds of unscaled time.
 */
using UnityEngine;

public class BulletWeapon : Weapon
{
    private Vector3 PrevPosition;
    private float lifeTime;

    private void Start()
    {
        lifeTime = 0f;
        PrevPosition = Vector3.zero;
    }

    protected override void Update()
    {
        // Unscaled time keeps the lifetime running regardless of the time scale.
        lifeTime += Time.unscaledDeltaTime;
        if (lifeTime > 1.5f)
        {
            Destroy(gameObject);
        }
        // A zero vector means no previous position yet, so the first frame's step is zero.
        if (PrevPosition == Vector3.zero)
        {
            PrevPosition = transform.position;
        }
        Vector3 step = transform.position - PrevPosition;
        Ray ray = new Ray(transform.position, step);
        // The ray starts at the current position and reaches twice the last frame's travel ahead.
        if (Physics.Raycast(ray, out var hitInfo, step.magnitude * 2f, 2832))
        {
            ProjectileFactory.InstantiateBulletHitEffect(hitInfo.point);
            // Tries the bot component first, then the player helicopter.
            PlayerGameObject playerGameObject = hitInfo.transform.gameObject.GetComponent<HelicopterControlBot>();
            if (playerGameObject != null)
            {
                playerGameObject.makeDamage(damage, owner);
            }
            else
            {
                playerGameObject = hitInfo.transform.gameObject.GetComponent<HelicopterControl>();
                if (playerGameObject != null)
                {
                    playerGameObject.makeDamage(damage, owner);
                }
            }
            Destroy(gameObject);
        }
        PrevPosition = transform.position;
    }
}
