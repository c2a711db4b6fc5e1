using UnityEngine;

/// <summary>
/// Lets the object it drives (its Payload, else its own) sink under the canopy until the payload
/// touches something solid; the canopy is then dropped.
/// </summary>
public class ParachuteLogic : MonoBehaviour
{
    public float FallSpeed = 10f;

    /// <summary>
    /// The object that comes down.
    /// </summary>
    public Transform Payload;

    /// <summary>
    /// The cloth, hidden once landed.
    /// </summary>
    public GameObject Canopy;

    private bool isLanded = true;

    public void Drop()
    {
        isLanded = false;
        if (Canopy != null)
        {
            Canopy.SetActive(true);
        }
    }

    /// <summary>
    /// Told by the payload's ParachutePayloadLogic when it hits something.
    /// </summary>
    public void payloadCollisionEnter(Collision collision)
    {
        if (collision.collider != null && !collision.collider.isTrigger)
        {
            Land();
        }
    }

    private void Update()
    {
        if (isLanded)
        {
            return;
        }

        // Nothing is simulated, so the ground is looked for along this frame's fall.
        Transform payload = Payload != null ? Payload : transform;
        float step = FallSpeed * Time.deltaTime;
        float fall = step;
        foreach (RaycastHit hit in Physics.RaycastAll(payload.position, Vector3.down, step))
        {
            if (!hit.collider.isTrigger && hit.distance < fall)
            {
                fall = hit.distance;
            }
        }

        payload.position += Vector3.down * fall;
        if (fall < step)
        {
            Land();
        }
    }

    private void Land()
    {
        isLanded = true;
        if (Canopy != null)
        {
            Canopy.SetActive(false);
        }
    }
}
