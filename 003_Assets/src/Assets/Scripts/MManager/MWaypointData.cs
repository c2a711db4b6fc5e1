using System;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// A point of a route. A mover that reaches it raises its event ("drop", "exit", "dissapear")
	/// and heads for Next.
	/// </summary>
	[Serializable]
	public class MWaypointData {
		public int _id;
		public Vector3 _position;
		public string _event;
		public float pauseTime;
		public float power;
		public float force;

		[NonSerialized]
		public MWaypointData Next;
	}
}
