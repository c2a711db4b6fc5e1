/*
 * Places an MTrigger in the scene as a sphere trigger collider whose radius comes from the linked
 * trigger. It tracks which MInstance actors are inside. For a TRIGGER type, the first listed actor
 * to enter sets the link's status to TRIGGERED. For TRIGGER_ALL, that happens only once every
 * listed actor has entered. Either way the collider is then disabled. Every frame it copies its
 * position into the link, and in the editor it draws the radius as a gizmo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	[Serializable]
	[ExecuteInEditMode()]
	public class MTriggerInstance : MonoBehaviour {
		public MTrigger _link;
		float cleaner;
		float cleanafter = 2.0f;

		MissionObject cal;
		HelicopterAI hel;

		public bool _triggered;
		public bool _completed;

		SphereCollider _collider;

		/// <summary>
		/// One slot per name in _actors_names, set to 1 once that actor has entered. Slots are
		/// never cleared on exit, so TRIGGER_ALL counts actors that entered at any time, not actors
		/// currently inside.
		/// </summary>
		int[] COUNTER;
		int COUNTER_ENTER;
		float COUNTER_CAPTURED;

		int CURRENTFRACTION;
		int TARGETFRACTION;

		MInstance instance;
		GameObject go;
		List<MInstance> _actors;

		public MTriggerInstance() {}

		void Start() {
			INIT();
		}

		/// <summary>
		/// _link must be assigned before Start runs, since its radius and data are read here. An
		/// existing SphereCollider is reused, and one is added only if none exists.
		/// </summary>
		public void INIT() {

			this.COUNTER_ENTER = 0;

			this._collider = gameObject.GetComponent<SphereCollider>();
			if (this._collider == null) this._collider = gameObject.AddComponent<SphereCollider>();

			if (_collider) {
				_collider.radius = _link._radius;
				_collider.isTrigger = true;
			}

			_actors = new List<MInstance>();

			// COUNTER is allocated only when the link has data with a names array.
			if (_link._data != null && _link._data._actors_names != null) {
				this.COUNTER = new int[_link._data._actors_names.Length];
			}
		}

		void Update() {
			if (_link == null) return;

			_link._position = transform.position;
		}

		void OnTriggerEnter(Collider other) {
			// Only objects on the "Actor", "Helicopter" or "Vehicle" layers are handled. Every
			// other layer is ignored.
			if (other.gameObject.layer == LayerMask.NameToLayer("Actor") || other.gameObject.layer == LayerMask.NameToLayer("Helicopter") || other.gameObject.layer == LayerMask.NameToLayer("Vehicle")) {
				// Collisions often come from a child collider, so the root object is searched and
				// the first MInstance in its hierarchy stands for the whole actor.
				go = getParent(other.gameObject).gameObject;

				instance = (go.GetComponentsInChildren<MInstance>().Length > 0) ? go.GetComponentsInChildren<MInstance>()[0] : null;
				// Tracking happens before the type switch, so FLAG and CAPTURE triggers still
				// record actors but never change status here.
				Add(instance);
				if (instance != null) {
					switch (_link._type) {
						case MReference.TriggerType.TRIGGER_ALL:
							CheckEnteredAll(instance._link);
							break;
						case MReference.TriggerType.TRIGGER: 
							CheckEntered(instance._link); 
							break;
					}
				}
			}
		}

		/// <summary>
		/// A single matching name is enough to trigger. Matching is an exact, case-sensitive string
		/// comparison against the actor's _uname.
		/// </summary>
		private void CheckEntered(MActor actor) {
			if (_link._data != null && _link._data._actors_names != null) {
				for (int i = 0; i < _link._data._actors_names.Length; i++) {
					if (String.Equals(_link._data._actors_names[i], actor._uname)) {
						OnTrigger(MReference.TriggerStatus.TRIGGERED);
						_collider.enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// The count is rebuilt from scratch on each entry. For example, with three names where A
		/// and B have already entered, C entering makes the count 3, which equals the length, so
		/// the trigger fires. Unlike CheckEntered, this assumes _data, its names and COUNTER all
		/// exist.
		/// </summary>
		private void CheckEnteredAll(MActor actor) {
			COUNTER_ENTER = 0;
			Logger.lol(_link._data._actors_names.Length);
			for (int i = 0; i < _link._data._actors_names.Length; i++) {
				if (String.Equals(_link._data._actors_names[i], actor._uname)) {
					COUNTER[i] = 1;
				}
			}

			for (int i = 0; i < COUNTER.Length; i++) {
				if (COUNTER[i] == 1) {
					COUNTER_ENTER++;
				}
			}

			if (COUNTER_ENTER == _link._data._actors_names.Length) {
				OnTrigger(MReference.TriggerStatus.TRIGGERED);
				_collider.enabled = false;
			}
		}

		private void CheckCaptured(MActor actor) {
			for (int x = 0; x < _link._data._actors_names.Length; x++) {
				for (int i = 0; i < _actors.Count; i++) {
				}
			}

			if (COUNTER_CAPTURED >= 1) {
				OnTrigger(MReference.TriggerStatus.COMPLETE);
			}
		}

		/// <summary>
		/// This writes the status directly instead of going through MTrigger.Start, so the
		/// trigger's start dialog is not played on this path.
		/// </summary>
		private void OnTrigger(MReference.TriggerStatus status) {
			_link._status = status;
		}

		void OnTriggerStay(Collider other) {
			switch (_link._type) {
				case MReference.TriggerType.TRIGGER:
					break;
				case MReference.TriggerType.TRIGGER_ALL:
					break;
			}
		}

		/// <summary>
		/// Exits are not filtered by layer. Removing an instance that was never added changes
		/// nothing.
		/// </summary>
		void OnTriggerExit(Collider other) {
			go = getParent(other.gameObject).gameObject;

			instance = (go.GetComponentsInChildren<MInstance>().Length > 0) ? go.GetComponentsInChildren<MInstance>()[0] : null;
			Remove(instance);
		}

		void Add(MInstance instance) {
			if (instance != null) {
				// The reference check keeps one entry per actor even when several of its colliders
				// enter.
				if (_actors.Find(item => item == instance) == null) _actors.Add(instance);
			}
		}

		void Remove(MInstance instance) {
			if (instance != null) _actors.Remove(instance);
		}

		/// <summary>
		/// Climbs to the topmost transform. An object with no parent returns its own transform.
		/// </summary>
		Transform getParent(GameObject go) {
			Transform transform = go.transform;
			while (transform.parent != null) {
				transform = transform.parent;
			}
			return transform;
		}

		void OnDrawGizmos() {
			if (_link == null) return;

			Matrix4x4 previousMatrix = Gizmos.matrix;
			// Puts the gizmo origin at this object's position, so the sphere is drawn at the
			// origin of the new matrix. The previous matrix is restored afterwards so other gizmo
			// drawing is unaffected.
			Gizmos.matrix = Matrix4x4.TRS(transform.position, Quaternion.FromToRotation(Vector3.forward, Vector3.up), Vector3.one);
			Gizmos.DrawSphere(Vector3.zero, _link._radius);
			Gizmos.matrix = previousMatrix;
		}
	}
}
