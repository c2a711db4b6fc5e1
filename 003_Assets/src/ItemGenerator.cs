using UnityEngine;

/// <summary>
/// Empty component with Unity's default Start and Update stubs.
/// </summary>
public class ItemGenerator : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
