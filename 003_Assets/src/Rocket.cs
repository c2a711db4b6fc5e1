/*
 * Keeps a rocket's tail facing the camera and widens it with distance, from 0.2 of its original
 * scale near the camera to 0.5 at 250 units or more. Enable and Disable show and hide the tail
 * with the rocket, and PrepareDeath returns it to minimum width.
 */
using UnityEngine;

public class Rocket : ClientProjectileBase
{
    private const float MaxWidth = 0.5f;
    private const float MinWidth = 0.2f;
    private const float MaxDistance = 62500f;
    private GameObject tailObject;
    private Vector3 tailScale;

    public override void Disable()
    {
        base.Disable();
        tailObject.SetActive(false);
    }

    public override void Enable(Vector3 position, Vector3 forward)
    {
        base.Enable(position, forward);
        tailObject.SetActive(true);
    }

    protected override void Start()
    {
        base.Start();
        // BodyTransform first locates the body to fill BodyObject, then is reused for the tail, so
        // Update and PrepareDeath rotate and scale the tail, not the body.
        BodyTransform = transform.FindChild("body");
        BodyObject = BodyTransform.gameObject;
        BodyTransform = transform.FindChild("tail");
        tailObject = BodyTransform.gameObject;
        tailScale = BodyTransform.localScale;
        // The tail starts at minimum width until the first Update.
        BodyTransform.localScale = tailScale * MinWidth;
    }

    protected override void Update()
    {
        Vector3 toCamera = (CameraTransform.position - transform.position).normalized;
        // Forward turned toward the camera by at most a quarter turn; it becomes the up hint for
        // the tail's rotation.
        Vector3 upwards = Vector3.RotateTowards(transform.forward, toCamera, 1.57079637f, 0f);
        BodyTransform.localRotation = Quaternion.LookRotation(Vector3.forward, upwards);
        float sqrDistance = (CameraTransform.position - transform.position).sqrMagnitude;
        // MaxDistance is the square of a 250-unit distance: at 125 units t is 0.25 and the width
        // factor is 0.275.
        float t = Mathf.Clamp01(sqrDistance / MaxDistance);
        float width = Mathf.Lerp(MinWidth, MaxWidth, t);
        BodyTransform.localScale = tailScale * width;
        base.Update();
    }

    protected override void PrepareDeath()
    {
        base.PrepareDeath();
        // Applied after the base step so the tail ends at minimum width.
        BodyTransform.localScale = tailScale * MinWidth;
    }
}
