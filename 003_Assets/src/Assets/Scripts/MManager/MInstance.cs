using System;
using Assets.Scripts.MActions;
using GameEngine.Data;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// Put by MCreator on the scene object of each actor it makes: links the object to its actor,
	/// runs the actor's clock and marks the actor "died" when the object is destroyed or, for a
	/// helicopter, shot down (a scripted bot does not come back).
	/// </summary>
	public class MInstance : MonoBehaviour {
		public MActor _link;
		public float _health;
		public int _id;
		public Team _fraction;

		public MHolder holder;
		public MMover mov;
		public MMoverExtended move;

		private Helicopter _helicopter;

		void Start() {
			_helicopter = GetComponent<Helicopter>();
			if (_helicopter != null) {
				_helicopter.HelicopterDied += OnHelicopterDied;
			}
		}

		void Update() {
			if (_link != null && !MMissionManager.Pause) {
				_link._time += Time.deltaTime;
			}
		}

		private void OnHelicopterDied(object sender, EventArgs e) {
			_helicopter.IsNeedToRespawn = false;
			if (_link != null) _link._state = "died";
		}

		void OnDestroy() {
			if (_helicopter != null) {
				_helicopter.HelicopterDied -= OnHelicopterDied;
			}
			if (_link != null) _link._state = "died";
		}
	}
}
