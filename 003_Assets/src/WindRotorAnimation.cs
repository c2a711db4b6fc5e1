/*
 * Spins the child named wind_rotor around the downward axis at 30 degrees per unscaled second,
 * starting from a random 0 to 120 degree angle so instances start out of phase.
 */
using UnityEngine;

public class WindRotorAnimation : UnityBehaviour
{
    private const float RotationSpeedInDegreesPerSeconds = 30.0f;

    private Transform rotorTransform;
    private readonly Vector3 axisToRotateAround = -Vector3.up;


    protected override void Start()
    {
        rotorTransform = transform.FindChild("wind_rotor");
        rotorTransform.Rotate(axisToRotateAround, Random.value * 120);
    }

    protected override void Update()
    {
        rotorTransform.Rotate(axisToRotateAround, RotationSpeedInDegreesPerSeconds * Time.unscaledDeltaTime);
    }
}
