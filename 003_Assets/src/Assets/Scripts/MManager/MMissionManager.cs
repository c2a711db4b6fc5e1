using System.Collections.Generic;
using Assets.Scripts.MActions;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// The mission extension (prefab MExtension/MMISSIONEXTENSION, with the MGameObjects prefab
	/// libraries beside it). Init reads the named mission script, then every frame the triggers and
	/// tasks run on the mission clock, and the first important task to close ends the mission through
	/// MissionManagerMain: won when it completes, lost when it fails.
	/// </summary>
	public class MMissionManager : MonoBehaviour {
		// Where the mission scripts lie among the resources, as text named after the mission.
		public static string SCRIPTS_PATH = "MExtension/Missions/";

		public static MMission _mission;
		public static MCreator _creator;
		public static MViewer _viewer;
		public static Camera _camera;
		public static MMoverExtended _camera_mover;
		public static bool Pause;
		public static bool Intro;

		public MissionManager _chaosmanager;

		private static float _time;
		private MissionManagerMain _link;

		public void Init(MissionManagerMain link, string name, ComplexityDegree complexity) {
			_link = link;
			_time = 0;
			Pause = false;
			Intro = false;
			_camera = Camera.main;
			_camera_mover = null;
			MCalculator.Complexity = complexity;

			TextAsset script = (TextAsset)UnityEngine.Resources.Load(SCRIPTS_PATH + name, typeof(TextAsset));
			if (script != null) {
				_mission = MMissionReader.Read(script.text, GetComponent<MGameObjects>());
			}
			else {
				Debug.LogError("Mission script " + SCRIPTS_PATH + name + " is missing");
				_mission = new MMission();
			}

			_viewer = new MViewer(_mission.DIALOG);
			_creator = new MCreator(link, _chaosmanager);

			foreach (MTrigger trigger in _mission.TRIGGERS) {
				_creator.CreateTriggerObject(trigger);
			}

			// A mission with an intro camera leaves the loading screen when the camera is made
			// (MCreator); one without starts in the player's view at the tap.
			if (!_mission.ACTORS.Exists(delegate(MActor actor) { return actor._type == MReference.ActorType.Cinema && actor._prefab != null; })) {
				GuiManager.Instance.Calibrate();
				GameContent.Instance.DeactivateGui();
			}
		}

		void Update() {
			if (_mission == null || Pause) return;

			_time += Time.deltaTime;

			for (int i = 0; i < _mission.TRIGGERS.Count; i++) {
				_mission.TRIGGERS[i].Update(_time);
			}
			for (int i = 0; i < _mission.TASKS.Count; i++) {
				_mission.TASKS[i].Update(_time);
			}
			_viewer.Update();

			CheckMission();
		}

		void OnGUI() {
			if (_viewer != null) _viewer.OnGUI();
		}

		void OnDestroy() {
			// The mission ends with its level; actors left behind must not reach the next one.
			if (_link != null) {
				_mission = null;
				_creator = null;
				_camera_mover = null;
			}
		}

		/// <summary>
		/// A failed important task loses the mission before a completed one wins it.
		/// </summary>
		private void CheckMission() {
			if (MissionManagerMain.END) return;

			foreach (MTask task in _mission.TASKS) {
				if (task._important && task._status == MReference.TaskStatus.FAIL) {
					_link.FAIL();
					return;
				}
			}
			foreach (MTask task in _mission.TASKS) {
				if (task._important && task._status == MReference.TaskStatus.COMPLETE) {
					_link.WIN();
					return;
				}
			}
		}

		public static MTask GetTask(string name) {
			if (_mission == null || name == null) return null;
			return _mission.TASKS.Find(delegate(MTask task) { return task._name == name; });
		}

		/// <summary>
		/// Closes the named task with the status, whatever it had.
		/// </summary>
		public static void ChangeTask(string name, MReference.TaskStatus status) {
			MTask task = GetTask(name);
			if (task != null) {
				task.Close(status, _time);
			}
		}

		public static void SetTaskType(MTask task, MReference.TaskType type) {
			if (task != null) {
				task._type = type;
			}
		}

		public static MRouteData GetRoute(string name) {
			if (_mission == null || name == null) return null;
			return _mission.ROUTES.Find(delegate(MRouteData route) { return route._name == name; });
		}

		/// <summary>
		/// The named routes in the given order; unknown names are left out.
		/// </summary>
		public static List<MRouteData> GetRoutes(string[] names) {
			List<MRouteData> routes = new List<MRouteData>();
			if (names == null) return routes;
			foreach (string name in names) {
				MRouteData route = GetRoute(name);
				if (route != null) routes.Add(route);
			}
			return routes;
		}
	}
}
