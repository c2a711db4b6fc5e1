using System;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// The routes of a behavior in the order they are driven, with the time a camera flight takes on
	/// each (matched by index), the direction and what happens at a route's end.
	/// </summary>
	[Serializable]
	public class MWay {
		public string[] _route_names = new string[1];
		public float[] _times = new float[0];
		public MReference.MoveDirection _direction;
		public MReference.MoveType _movement;
	}
}
