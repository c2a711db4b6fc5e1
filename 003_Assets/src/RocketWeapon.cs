/*
 * Ages a rocket, destroying it after ten unscaled seconds, and each frame casts a ray along its
 * travel since the previous frame. On a hit it spawns an effect at the hit point, hides its smoke,
 * fire and model children, stops the rigidbody, and applies the damage and owner from Weapon.init
 * to the hit object's bot or player helicopter component.
 */
using UnityEngine;

public class RocketWeapon : Weapon
{
    private Vector3 PrevPosition;
    private float lifeTime;

    private void Start()
    {
        lifeTime = 0;
        PrevPosition = Vector3.zero;
    }

    private void Update()
    {
        lifeTime += Time.unscaledDeltaTime;

        if (lifeTime > 10f)
        {
            // Destroy takes effect after this frame, so the ray check below still runs.
            Destroy(gameObject);
        }

        // Vector3.zero marks no previous position, so the first frame casts a zero-length ray.
        if (PrevPosition == Vector3.zero)
        {
            PrevPosition = transform.position;
        }
        var dir = transform.position - PrevPosition;
        var ray = new Ray(transform.position, dir);
        RaycastHit hit;
        // Reaches twice the last frame's travel; layer mask 2832 limits what counts.
        if (Physics.Raycast(ray, out hit, dir.magnitude * 2.0f, 2832))
        {
            var go = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_kill"));
            go.transform.position = hit.point;
            transform.FindChild("smoke").particleEmitter.emit = false;
            transform.FindChild("fire").renderer.enabled = false;
            transform.FindChild("rocket").renderer.enabled = false;
            rigidbody.velocity = Vector3.zero;
            // The bot component is checked first, so at most one component takes damage.
            PlayerGameObject target = hit.transform.gameObject.GetComponent<HelicopterControlBot>();
            if (target != null)
            {
                target.makeDamage(damage, owner);
            }
            else
            {
                target = hit.transform.gameObject.GetComponent<HelicopterControl>();
                if (target != null)
                {
                    target.makeDamage(damage, owner);
                }
            }

        }
        PrevPosition = transform.position;
    }
}
