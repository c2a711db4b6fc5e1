using System;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// A point of a Bezier camera curve with its two handles, all in world space: left shapes the
	/// segment that ends here, right the one that starts here.
	/// </summary>
	[Serializable]
	public class MBezierWaypoint {
		public Vector3 left;
		public Vector3 right;
		public Vector3 current;
	}
}
