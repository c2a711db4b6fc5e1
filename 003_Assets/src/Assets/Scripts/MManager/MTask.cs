/*
 * Runs one mission task as a status machine, driven by repeated Update calls with the current
 * time. A task starts OFF. It moves to CREATE once it is enabled, its optional predecessor task
 * has closed and the time passes _time. CREATE spawns its actors and switches to ON. While ON, the
 * task asks its rule each tick and closes as COMPLETE or FAIL on the result. Starting plays the
 * sound, start dialog and camera route through MMissionManager's shared objects, and closing plays
 * the end dialog.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.MManager {
	[Serializable]
	public class MTask {
		public MTask _root;
		public string _id;
		public string _name;
		public bool _enabled;
		public string _task_name;
		public string _trigger_name;
		public MTask _task;
		public MTrigger _trigger;
		public string _route;
		/// <summary>
		/// A value of -1 means no dialog; OnStart and OnClose only start dialogs at index 0 or
		/// above.
		/// </summary>
		public int _sdialog = -1;
		public int _edialog = -1;
		public ArrayList _targets;
		public bool _skip;
		public bool _show;
		public bool _important;
		public string _sound_name;
		public string _sound;
		public bool _display;
		
		public MReference.TaskType _type;
		public MReference.TaskStatus _status;
		public MReference.TaskStatus _old_status;

		public float _time;
		public float _start;

		public ArrayList _actors;
		public MRule _rule;
		public string _rule_name;
		public int _option;
		public int _rule_option;
		
		public int _activator;
		public int _activator_start;
		public int _captured;

		public float _max_health;

		private int trig;
		private int i;
		
		/// <summary>
		/// Last rule result; only CheckRules writes it, and Update closes the task when it is 1 or
		/// 3.
		/// </summary>
		private int _check;
		/// <summary>
		/// Set once the predecessor has closed, so CheckTask stops waiting on it and goes on to the
		/// time check.
		/// </summary>
		private bool _task_checked = false;
		
		public MTask() {
			INIT();
		}

		private bool Activated() {
			if (_activator == _activator_start) {
				return true;
			}
			return false;
		}
		
		public void INIT() {
			_start = 0;
			_status = MReference.TaskStatus.OFF;
		}

		public void Update(float time) {

			switch (_type)
			{
				case MReference.TaskType.WAITING:
					return;
				case MReference.TaskType.ACTIVE:
					if (!Activated())
					{
						return;
					}
					break;
			}
			
			_old_status = _status;

			switch (_status)
			{
				case MReference.TaskStatus.COMPLETE:
					return;
				case MReference.TaskStatus.FAIL:
					return;
				case MReference.TaskStatus.CREATE:
					CheckActors();
					break;
				case MReference.TaskStatus.ON:
					CheckRules(time);
					CheckTrigger();
					break;
				case MReference.TaskStatus.OFF:
					CheckTask(time);
					break;
			}

			if (_check == 1) {
				Close(MReference.TaskStatus.COMPLETE, time);
			}
			if (_check == 3) {
				Close(MReference.TaskStatus.FAIL, time);
			}
		}

		private void CheckTrigger() {
			if (_trigger == null) {
				return;
			}
			
			MReference.TriggerStatus status = _trigger._status;

			if (status != MReference.TriggerStatus.TRIGGERED) {
				return;
			}
			
			_status = MReference.TaskStatus.ON;
		}
		
		public void Close(MReference.TaskStatus status, float time) {
			_status = status;
			OnClose();
		}

		public void Win() {
			_status = MReference.TaskStatus.COMPLETE;
			OnClose();
		}
		
		public void Fail() {
			_status = MReference.TaskStatus.FAIL;
			OnClose();
		}

		private void OnClose() {
			if (_edialog > -1) {
				MMissionManager._viewer.StartDialog(_edialog);
			}
		}

		private void OnStart() {
			AudioEvent audioEvent = AudioEvent.YouWin;
			// An empty _sound leaves YouWin, whose name differs from _sound, so nothing plays; a
			// name that is not an AudioEvent member makes Enum.Parse throw.
			if (!string.IsNullOrEmpty(_sound)) {
				audioEvent = (AudioEvent) Enum.Parse(typeof(AudioEvent), _sound);
			}
			if (String.Equals(audioEvent.ToString(), _sound)) {
				AudioManager.Play(audioEvent, 1, 1);
			}
			if (_sdialog > -1) {
				MMissionManager._viewer.StartDialog(_sdialog);
			}
			if (_route != null) {
				MMissionManager._camera_mover.EnableCameraByRoute(_route);
			}
		}
		
		private int CheckRules(float time)
		{
			// With no rule, _check stays 1, so the task completes on its first ON tick.
			_check = 1;
			if (_rule != null) {
				// Rule time is measured from _start, when the task began, not from the absolute
				// clock.
				_check = _rule.Update(time-_start, this);
			}
			return _check;
		}

		private void CheckTask(float time)
		{
			if (!_enabled) {
			    return;
			}
			
			// A closed predecessor starts this task's clock and effects now, but the task stays
			// OFF until a later call passes the _time check.
			if (_task != null && !_task_checked) {
				if (_task._status == MReference.TaskStatus.COMPLETE || _task._status == MReference.TaskStatus.FAIL) {
					_start = time;
					_task_checked = true;
					_status = MReference.TaskStatus.OFF;
					OnStart();
				}
				return;
			}
			
			// _time is compared with absolute time: with _time 10, a time of 12 moves an OFF task
			// to CREATE, and a task without a predecessor starts here.
			if (time > _time) {
				if (_status == MReference.TaskStatus.OFF) {
					_status = MReference.TaskStatus.CREATE;
					if (_task == null) {
						_start = time;
						OnStart();
					}
				}
			}
		}

		private void CheckActors() {
			if (_actors != null)
			{
				foreach (MActor _actor in _actors)
				{
					if(!_actor._skip) {
						// Health is split across all actors, skipped ones included: 300 max health
						// over 3 actors gives each spawned actor 100.
						MMissionManager._creator.CreateGameObject(_actor, false, _max_health/_actors.Count);
					}
				}
			}
			else
			{
				_status = MReference.TaskStatus.OFF;
			}
			// The task ends up ON whether or not it had actors.
			_status = MReference.TaskStatus.ON;
		}
	}
}
