/*
 * Keeps this object two units off target on every axis, updated each frame.
 */
using UnityEngine;

public class Flares : MonoBehaviour
{
    public Transform target;
    private Vector3 offset;

    private void Start()
    {
        offset = new Vector3(2f, 2f, 2f);
    }

    private void Update()
    {
        transform.position = target.position + offset;
    }
}
