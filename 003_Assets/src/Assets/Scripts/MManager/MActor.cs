using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// One unit of a mission script and, once MCreator has made it, its scene object. The name is
	/// the actor type and model number ("Vehicle2"), which pick the prefab from MGameObjects.
	/// </summary>
	[Serializable]
	public class MActor {
		public string _name;
		public string _uname;
		public string _task;
		public MTask _current;
		public int _fraction;
		public MReference.ActorType _type;
		public GameObject _prefab;
		public GameObject _gameobject;

		public Vector3 _position;
		public Quaternion _rotation = Quaternion.identity;
		public Vector3 _scale;
		public float _offset;
		public int _health;

		// A holder carries the units whose _holder names it and releases copies of them.
		public bool _holds;
		public string _holder;
		public List<MActor> _actors;

		public string _namebehavior;
		public MActorBehavior _behavior;
		public List<MActorBehavior> _behaviors = new List<MActorBehavior>();

		public bool _skip;
		public bool _cinema;
		public bool _boss;
		public int _die;

		// "" until made, then "created"; "died" once destroyed.
		public string _state = string.Empty;
		// Seconds since the actor was made (or its camera flight restarted).
		public float _time;

		/// <summary>
		/// A fresh actor from this one as template: the same data, no scene object, not yet made.
		/// </summary>
		public MActor Copy() {
			MActor copy = (MActor)MemberwiseClone();
			copy._gameobject = null;
			copy._state = string.Empty;
			copy._time = 0;
			return copy;
		}
	}
}
