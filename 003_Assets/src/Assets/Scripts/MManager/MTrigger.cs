/*
 * The serializable state of one mission trigger, stepped by Update with the current time. While
 * ON, it watches the _triggered flag of its scene MTriggerInstance. Once TRIGGERED, it releases
 * its linked tasks a single time by enabling them and setting them to OFF. Start and Close change
 * the status and play the optional start or end dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	[Serializable]
	public class MTrigger {
		public MTriggerInstance _link;

		private bool _enabled;

		public string _id;

		public string _name;

		public Vector3 _position;

		public float _radius;

		public string _task_name;
		public string[] _task_names;

		public List<MTask> _tasks;

		public MTriggerData _data;

		public MReference.TriggerType _type;

		public MReference.TriggerStatus _status;

		public float _time;

		public float _start;

		public float _captured;

		private int i;
		private int _check;

		public int _sdialog = -1;
		public int _edialog = -1;

		/// <summary>
		/// A new trigger starts enabled, at status ON, with _start reset to 0.
		/// </summary>
		public MTrigger() {
			INIT();
		}

		public void INIT() {
			_enabled = true;
			_start = 0;

			_status = MReference.TriggerStatus.ON;
		}

		/// <summary>
		/// The status checks set _check: 1 starts the trigger, 2 completes it, 3 fails it; _check
		/// is kept from earlier frames when no check runs, except that 1 is cleared once started.
		/// </summary>
		public void Update(float time) {
			switch (_status) {
				case MReference.TriggerStatus.TRIGGERED:
					CheckCompleted(time); 
					break;
				case MReference.TriggerStatus.ON:
					CheckRules(time);
					break;
				case MReference.TriggerStatus.OFF:
					CheckStart(time); 
					break;
			}

			// Start moves the status to TRIGGERED, so the next Update goes to CheckCompleted
			// instead of checking the rules again.
			if (_check == 1) { Start(MReference.TriggerStatus.TRIGGERED, time); _check = 0; }
			if (_check == 2) Close(MReference.TriggerStatus.COMPLETE, time);
			if (_check == 3) Close(MReference.TriggerStatus.FAIL, time);
		}

		/// <summary>
		/// The _enabled flag makes the task release happen only once. After the first pass it is
		/// cleared, and later TRIGGERED updates do nothing. _tasks must be non-null here.
		/// </summary>
		private void CheckCompleted(float time) {
			if (_enabled) {
				Logger.lol(_tasks.Count);
				foreach (MTask task in _tasks) {
					Logger.lol("status changed by trigger " + task._name);
					task._enabled = true;
					task._status = MReference.TaskStatus.OFF;
				}
				_enabled = false;
			}
		}

		private void CheckStart(float time) {
		}

		public void Close(MReference.TriggerStatus status, float time) {
			_status = status;
			Logger.lol(_name + " " + _status.ToString() + " CLOSED" + time);

			OnClose();
		}

		public void Start(MReference.TriggerStatus status, float time) {
			_status = status;
			Logger.lol(_name + " " + _status.ToString() + " TRIGGERED" + time);

			OnStart();
		}

		public void Win() {
			_status = MReference.TriggerStatus.COMPLETE;
			Logger.lol(_name + " " + _status.ToString() + " WIN");

			OnClose();
		}

		public void Fail() {
			_status = MReference.TriggerStatus.FAIL;
			Logger.lol(_name + " " + _status.ToString() + " WIN");

			OnClose();
		}

		/// <summary>
		/// -1 means no dialog. This applies to both the end dialog here and the start dialog in
		/// OnStart.
		/// </summary>
		private void OnClose() {
			if (_edialog > -1) {
				MMissionManager._viewer.StartDialog(_edialog);
			}
		}

		private void OnStart() {
			if (_sdialog > -1) {
				MMissionManager._viewer.StartDialog(_sdialog);
			}
		}

		/// <summary>
		/// A trigger with no scene link counts as not triggered, and this writes 0 to _check.
		/// </summary>
		private void CheckRules(float time) {
			if (_link != null && _link._triggered) {
				_check = 1;
			}
			else _check = 0;
		}
	}
}
