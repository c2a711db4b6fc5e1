using UnityEngine;

/// <summary>
/// Pickup that removes itself when any collider enters its trigger.
/// </summary>
public class ItemHealth : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
    /// <summary>
    /// No filter on the collider, so whatever enters the trigger consumes the item.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Destroy(gameObject);
    }
}
