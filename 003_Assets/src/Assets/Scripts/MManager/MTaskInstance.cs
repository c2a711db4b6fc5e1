/*
 * A scene component that holds one mission task's state: its status, timing, rules and dialog
 * hooks. Close, Win and Fail set a final status and then play the end dialog. CheckTask opens the
 * task by moving it to CREATE, recording the start time and playing the start dialog. With
 * ExecuteInEditMode, the component also runs in the editor.
 */
using Assets.Scripts.MActions;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.MManager {
	[ExecuteInEditMode]
	public class MTaskInstance : MonoBehaviour {
		public MTaskConstructor _parent;

		public MTask _root;

		public GameObject _gameObject;

		public string _id;

		public string _name;

		public string _task_name;

		public MTask _task;
		public ArrayList _targets;

		public bool _skip;

		public bool _show;

		public bool _important;

		public bool _display;

		public MReference.TaskType _type;

		public MReference.TaskStatus _status;

		public MReference.TaskStatus _old_status;

		public float _time;

		public float _start;

		/// <summary>
		/// -1 means no dialog. Any value of 0 or more is passed to the viewer's StartDialog as a
		/// dialog index.
		/// </summary>
		public int _sdialog = -1;
		public int _edialog = -1;

		public ArrayList _rules;
		public ArrayList _rulesnames;

		public int _activator;
		public int _activator_start;

		public int _captured;

		public float _max_health;

		private int i;
		private MRule _rule;
		private int _check;

		public void Start() {
			
		}

		/// <summary>
		/// Reports true only when _activator has come back to exactly _activator_start.
		/// </summary>
		private bool Activated() {
			Logger.lol(_activator + "  " + _activator_start);
			if (_activator == _activator_start) return true;
			return false;
		}

		public void Close(MReference.TaskStatus status, float time) {
			_status = status;
			Logger.lol(_name + " " + _status.ToString() + " CLOSED" + time);

			OnClose();
		}

		public void Win() {
			_status = MReference.TaskStatus.COMPLETE;
			Logger.lol(_name + " " + _status.ToString() + " WIN");

			OnClose();
		}

		public void Fail() {
			_status = MReference.TaskStatus.FAIL;
			Logger.lol(_name + " " + _status.ToString() + " WIN");

			OnClose();
		}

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
		/// A negative _time makes the task wait for _task to reach COMPLETE or FAIL instead of
		/// waiting for a clock time. Otherwise the task opens once time passes _time while the
		/// status is OFF. For example, with _time = 5 and status OFF, a call at time 5.1 sets
		/// _start = 5.1 and the status to CREATE. Later calls then skip, because the status is no
		/// longer OFF. Since _status defaults to ON, it must be set to OFF before the timed branch
		/// can fire.
		/// </summary>
		private void CheckTask(float time) {
			if (_time < 0) {
				if (_task._status == MReference.TaskStatus.COMPLETE || _task._status == MReference.TaskStatus.FAIL) {
					_start = time;
					_status = MReference.TaskStatus.CREATE;
					OnStart();
				}
				return;
			}

			if (time > _time && _status == MReference.TaskStatus.OFF) {
				_start = time;
				_status = MReference.TaskStatus.CREATE;
				Logger.lol(_name + " " + _status);
				OnStart();
			}
		}
	}
}
