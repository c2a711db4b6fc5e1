/*
 * Holds an integer id paired with a Transform.
 */
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts {
	public class IDGameObject {

		public int _id;
		public Transform _obj;

		public IDGameObject(int id, Transform obj) {
			_id = id;
			_obj = obj;
		}
	}
}
