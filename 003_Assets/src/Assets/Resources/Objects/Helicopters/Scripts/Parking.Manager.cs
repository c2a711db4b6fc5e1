/*
 * Drives the parking-sensor display from helicopter state on each Update call: while the
 * helicopter drives backward, a sphere cast behind it sets the sensor distance, and otherwise the
 * sensor is hidden.
 */
using UnityEngine;

using Assets.Scripts.Utils;

namespace Assets.Resources.Objects.Helicopters.Scripts {
	public static class ParkingManager {

		// Public.

		public static void Update(Helicopter helicopter) {
			// Show parktronic if helicopter is in back mode.
			if (helicopter.IsDrivingBack) {
				RaycastHit hit;
				Ray ray = new Ray(helicopter.Transform.position - helicopter.Transform.forward.normalized * 20, -helicopter.Transform.forward);
				// The ray starts 20 units behind the transform and points backward; radius 10,
				// range 200, limited to the given layer mask.
				bool hasObstacle = Physics.SphereCast(ray, 10, out hit, 200, (int)LayerBitMask.Water);

				if (hasObstacle) {
					// Example: a hit at 80 gives 1 - 0.4 = 0.6; hits at 200 or more give 0.
					GuiManager.Instance.SetParktronicDistance(1 - Mathf.Min(Mathf.RoundToInt(hit.distance) * 0.005f, 1));
				}
				else {
					GuiManager.Instance.ShowParktronic(false);
				}
			}
			else {
				GuiManager.Instance.ShowParktronic(false);
			}
		}
	}
}
