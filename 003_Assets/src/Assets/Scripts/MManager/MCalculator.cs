using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// The scripted missions' numbers (difficulty, pay) and their placing on the ground.
	/// </summary>
	public static class MCalculator {
		// The running mission's difficulty, set by MMissionManager.Init.
		public static ComplexityDegree Complexity = ComplexityDegree.Normal;

		/// <summary>
		/// Factor for the health of the mission's units: 1 on Easy, 1.5 on Normal, 2 on Hard.
		/// </summary>
		public static float Difficulty() {
			switch (Complexity) {
				case ComplexityDegree.Easy:
					return 1.0f;
				case ComplexityDegree.Hard:
					return 2.0f;
				default:
					return 1.5f;
			}
		}

		/// <summary>
		/// The time bonus of a won scripted mission.
		/// </summary>
		public static float GetBonus1Complexity(ComplexityDegree complexity) {
			switch (complexity) {
				case ComplexityDegree.Easy:
					return 5000f;
				case ComplexityDegree.Hard:
					return 10000f;
				default:
					return 7500f;
			}
		}

		/// <summary>
		/// The pay of a won scripted mission; each step of difficulty gives half as much again.
		/// </summary>
		public static float GetEarningComplexity(ComplexityDegree complexity) {
			switch (complexity) {
				case ComplexityDegree.Easy:
					return 30000f;
				case ComplexityDegree.Hard:
					return 67500f;
				default:
					return 45000f;
			}
		}

		/// <summary>
		/// The ground or water surface below the point (from 2 m above it); the point itself when
		/// there is none.
		/// </summary>
		public static Vector3 RaycastToGround(Vector3 position) {
			RaycastHit hit;
			if (Physics.Raycast(position + Vector3.up * 2.0f, Vector3.down, out hit, Mathf.Infinity, GroundMask())) {
				return hit.point;
			}
			return position;
		}

		/// <summary>
		/// Sets the object on the ground or water below or above it, ignoring its own colliders.
		/// </summary>
		public static void AlignWithTheGround(GameObject gameobject) {
			Vector3 position = gameobject.transform.position;
			float nearest = Mathf.Infinity;
			foreach (RaycastHit hit in Physics.RaycastAll(position + Vector3.up * 1000.0f, Vector3.down, Mathf.Infinity, GroundMask())) {
				if (hit.distance < nearest && !IsPartOf(hit.transform, gameobject.transform)) {
					nearest = hit.distance;
					position = hit.point;
				}
			}
			gameobject.transform.position = position;
		}

		/// <summary>
		/// Scales target so that its renderers take the room of those of source (a wreck in place
		/// of the destroyed unit).
		/// </summary>
		public static void ResizeByBounds(GameObject source, GameObject target) {
			Bounds from, to;
			if (!RendererBounds(source, out from) || !RendererBounds(target, out to)) return;
			Vector3 scale = target.transform.localScale;
			scale.x *= Ratio(from.size.x, to.size.x);
			scale.y *= Ratio(from.size.y, to.size.y);
			scale.z *= Ratio(from.size.z, to.size.z);
			target.transform.localScale = scale;
		}

		private static int GroundMask() {
			return 1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("Water");
		}

		private static bool IsPartOf(Transform part, Transform whole) {
			for (Transform t = part; t != null; t = t.parent) {
				if (t == whole) return true;
			}
			return false;
		}

		private static bool RendererBounds(GameObject gameobject, out Bounds bounds) {
			bounds = new Bounds();
			Renderer[] renderers = gameobject.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < renderers.Length; i++) {
				if (i == 0) bounds = renderers[i].bounds; else bounds.Encapsulate(renderers[i].bounds);
			}
			return renderers.Length > 0;
		}

		private static float Ratio(float wanted, float current) {
			return wanted > 0 && current > 0 ? wanted / current : 1.0f;
		}
	}
}
