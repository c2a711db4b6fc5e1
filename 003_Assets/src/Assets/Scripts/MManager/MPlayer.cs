using System;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// Where the player's helicopter starts; with _respawn it comes back 150 m above the place it
	/// went down instead.
	/// </summary>
	[Serializable]
	public class MPlayer {
		public Vector3 _position;
		public Quaternion _rotation = Quaternion.identity;
		public bool _respawn;
	}
}
