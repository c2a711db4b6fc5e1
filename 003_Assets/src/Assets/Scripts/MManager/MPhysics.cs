using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// Layers for the scripted missions' line-of-sight tests.
	/// </summary>
	public static class MPhysics {
		/// <summary>
		/// What a bot's sight ray may meet: units (actors, helicopters, vehicles, special objects)
		/// and the water, which hides what lies below it.
		/// </summary>
		public static int GetEnemyLayer() {
			return 1 << LayerMask.NameToLayer("Actor")
				| 1 << LayerMask.NameToLayer("Helicopter")
				| 1 << LayerMask.NameToLayer("Vehicle")
				| 1 << LayerMask.NameToLayer("Special")
				| 1 << LayerMask.NameToLayer("Water");
		}
	}
}
