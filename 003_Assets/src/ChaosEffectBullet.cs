using UnityEngine;

/// <summary>
/// The extra look of the local player's own bullets: its renderer shows only while the behaviour
/// is enabled.
/// </summary>
public class ChaosEffectBullet : MonoBehaviour
{
    private void OnEnable()
    {
        if (renderer != null)
        {
            renderer.enabled = true;
        }
    }

    private void OnDisable()
    {
        if (renderer != null)
        {
            renderer.enabled = false;
        }
    }
}
