/*
 * Starts the walk animation once, then moves forward and turns every frame, tracing a circle.
 */
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts;

public class HumanControl : UnityBehaviour {

	// Protected.

	protected override void Start() {
		Animation.CrossFade("walk");
	}

	protected override void Update() {
		// Unscaled time keeps walking even when the game's time scale changes.
		Transform.Translate(Vector3.forward * 3 * Time.unscaledDeltaTime);
		Transform.Rotate(Vector3.up * 3 * Time.unscaledDeltaTime);
	}
}
