/*
 * Runs in the editor and keeps the loaded mission's "Cinema" entries in step with two Bezier curve
 * objects found under a scene object named MISSION_EDITOR. On each Update, FindCamera looks up
 * CAMERA_POSITION and CAMERA_FOCUS under its Camera child. When both carry a BezierCurveManager,
 * it makes sure _mission holds a "Cinema" task, route and behavior and a "Cinema1" actor, with the
 * route pointing at the two curves' waypoint lists. CreateCinema, RenameCinema, DeleteCinema and
 * CreateCamera act on named children of a Cameras child, and CreateCamera also adds a route for
 * the curves it creates. Each public method looks MISSION_EDITOR up again before use, and
 * FindCamera and CreateCamera need _mission to be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.MActions;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Class MEditorController.
    /// </summary>
    [Serializable]
    [ExecuteInEditMode]
    public class MEditorController : MonoBehaviour
    {
        /// <summary>
        /// The trigge r_ actors
        /// </summary>
        public static List<MActor> TRIGGER_ACTORS;
        /// <summary>
        /// The _mission
        /// </summary>
        public MMission _mission;
        /// <summary>
        /// The _previous_scene
        /// </summary>
        public string _previous_scene;
        /// <summary>
        /// The _mission_load
        /// </summary>
        public string _mission_load;
        /// <summary>
        /// The _timer limit
        /// </summary>
        private float _timer_limit = 5f;
        /// <summary>
        /// The route_controller
        /// </summary>
        private MRouteConstructor route_controller;
        /// <summary>
        /// The TRIGGE r_ NAME
        /// </summary>
        public static string TRIGGER_NAME = "trigger";
        /// <summary>
        /// The TRIGGE r_ RADIUS
        /// </summary>
        public static float TRIGGER_RADIUS = 50;
        /// <summary>
        /// The CRAT e_ ROUT e_ NAME
        /// </summary>
        public static string ROUTE_NAME;
        /// <summary>
        /// The _timer
        /// </summary>
        private float _timer;
        /// <summary>
        /// The timer
        /// </summary>
        private float timer = 10f;
        /// <summary>
        /// The _camera_position
        /// </summary>
        public GameObject _camera_position;
        /// <summary>
        /// The _camera_focus
        /// </summary>
        public GameObject _camera_focus;
        /// <summary>
        /// The _mode
        /// </summary>
        public MReference.EDITOR_MODE _mode;

        /// <summary>
        /// Starts this instance.
        /// </summary>
        private void Start()
        {
        }

        /// <summary>
        /// Finds the camera.
        /// </summary>
        public void FindCamera()
        {
            // The lookup repeats on every call, so a replaced MISSION_EDITOR object is picked up.
            // The next two lines need that object to exist and to have a Camera child holding
            // CAMERA_POSITION and CAMERA_FOCUS.
            route_controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            _camera_position = route_controller.transform.Find("Camera").Find("CAMERA_POSITION").gameObject;
            _camera_focus = route_controller.transform.Find("Camera").Find("CAMERA_FOCUS").gameObject;

            BezierCurveManager _pos = null;
            BezierCurveManager _foc = null;

            if (_camera_position != null)
            {
                _pos = _camera_position.GetComponent<BezierCurveManager>();
            }

            if (_camera_focus != null)
            {
                _foc = _camera_focus.GetComponent<BezierCurveManager>();
            }

            // Both curve objects must carry a BezierCurveManager. Unity's bool conversion also
            // treats a destroyed component as false, so nothing in the mission is touched in that
            // case.
            if (_pos && _foc)
            {
                // The task is created only once, with time 0, skip set and a new empty rule. An
                // existing "Cinema" task is left exactly as it is.
                var _task = _mission.TASKS.FirstOrDefault(item => string.Equals(item._name, "Cinema"));
                if (_task == null)
                {
                    _task = new MTask();
                    _task._name = "Cinema";
                    _task._time = 0;
                    _task._skip = true;
                    _task._rule = new MRule();
                    _mission.TASKS.Add(_task);
                }

                // The route is given the curves' own waypoint list objects rather than copies, so
                // it shares them with the curves. An existing route is updated in place so that
                // repeated calls never add a second "Cinema" route.
                var _route = _mission.ROUTES.FirstOrDefault(item => string.Equals(item._name, "Cinema"));
                if (_route != null)
                {
                    _route._name = "Cinema";
                    _route._bezierp = _pos.bezier.waypointList;
                    _route._bezierr = _foc.bezier.waypointList;
                }
                else
                {
                    _route = new MRouteData();
                    _route._name = "Cinema";
                    _route._bezierp = _pos.bezier.waypointList;
                    _route._bezierr = _foc.bezier.waypointList;
                    _mission.ROUTES.Add(_route);
                }

                // Behaviors are matched by _id, not by name. A new one writes only the first slot
                // of _way._route_names, so that array must already have at least one element. An
                // existing behavior is reused unchanged.
                var _behavior = _mission.BEHAVIORS.FirstOrDefault(item => string.Equals(item._id, "Cinema"));
                if (_behavior == null)
                {
                    _behavior = new MActorBehavior();
                    _behavior._id = "Cinema";
                    _behavior._way._route_names[0] = "Cinema";
                    _mission.BEHAVIORS.Add(_behavior);
                }

                // The actor is rebound to the Cinema task and behavior on every call. The task
                // lookup inside always succeeds, because the steps above have already ensured the
                // task exists.
                var _actor = _mission.ACTORS.FirstOrDefault(item => string.Equals(item._name, "Cinema1"));
                if (_actor != null)
                {
                    _actor._name = "Cinema1";
                    var cinemaTask = _mission.TASKS.FirstOrDefault(item => string.Equals(item._name, "Cinema"));
                    if (cinemaTask != null)
                    {
                        _actor._current = cinemaTask;
                    }
                    _actor._task = "Cinema";
                    _actor._behavior = _behavior;
                }
                else
                {
                    _actor = new MActor();
                    _actor._name = "Cinema1";
                    var cinemaTask = _mission.TASKS.FirstOrDefault(item => string.Equals(item._name, "Cinema"));
                    if (cinemaTask != null)
                    {
                        _actor._current = cinemaTask;
                    }
                    _actor._task = "Cinema";
                    _actor._behavior = _behavior;
                    _mission.ACTORS.Add(_actor);
                }
            }

        }

        /// <summary>
        /// Creates the camera object.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Transform.</returns>
        private Transform CreateCameraObject(string name)
        {
            // A new empty object is made under Cameras only when no child of that name exists. If
            // the name is taken, the method returns null and CreateCinema then sets the curves'
            // parent to null, which leaves them at the scene root.
            var _trans = route_controller.transform.transform.Find("Cameras").Find(name);
            if (_trans == null)
            {
                var _object = new GameObject(name);
                _object.transform.parent = route_controller.transform.transform.Find("Cameras");
                return _object.transform;
            }

            return null;
        }
        /// <summary>
        /// Creates the cinema.
        /// </summary>
        /// <param name="name">The name.</param>
        public void CreateCinema(string name)
        {
            route_controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            var _parent = CreateCameraObject(name);
            // Loads the BezierCurve prefab from Resources at MExtension/BezierCurve and places it
            // at the origin. The "as GameObject" cast gives null if the loaded asset is not a
            // GameObject. Both camera fields are overwritten here, so they point at the new curves
            // until the next FindCamera replaces them with the ones under Camera.
            _camera_position = Instantiate(UnityEngine.Resources.Load("MExtension/BezierCurve"), Vector3.zero, Quaternion.identity) as GameObject;
            _camera_position.name = "CAMERA_POSITION";
            _camera_position.transform.parent = _parent;
            _camera_focus = Instantiate(UnityEngine.Resources.Load("MExtension/BezierCurve"), Vector3.zero, Quaternion.identity) as GameObject;
            _camera_focus.name = "CAMERA_FOCUS";
            _camera_focus.transform.parent = _parent;
        }

        /// <summary>
        /// Renames the cinema.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="to">To.</param>
        public void RenameCinema(string name, string to)
        {
            route_controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            // Only the scene object is renamed. Mission routes named after the old name keep that
            // name.
            var _trans = route_controller.transform.Find("Cameras").Find(name);
            if (_trans != null)
            {
                _trans.name = to;
            }
        }

        /// <summary>
        /// Deletes the cinema.
        /// </summary>
        /// <param name="name">The name.</param>
        public void DeleteCinema(string name)
        {
            route_controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            // The name must exist under Cameras. DestroyImmediate is needed because this runs in
            // edit mode, where Destroy cannot be used.
            var _trans = route_controller.transform.Find("Cameras").Find(name);
            DestroyImmediate(_trans.gameObject);
        }

        /// <summary>
        /// Creates the camera.
        /// </summary>
        /// <param name="name">The name.</param>
        public void CreateCamera(string name)
        {
            route_controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            // CreateCinema fills _camera_position and _camera_focus, which the checks below read.
            // The new route is added without a lookup by name, so calling this twice with the same
            // name yields two routes of that name.
            CreateCinema(name);
            BezierCurveManager _pos = null;
            BezierCurveManager _foc = null;

            if (_camera_position != null)
            {
                _pos = _camera_position.GetComponent<BezierCurveManager>();
            }

            if (_camera_focus != null)
            {
                _foc = _camera_focus.GetComponent<BezierCurveManager>();
            }

            if (_pos && _foc)
            {
                MRouteData _route = new MRouteData();

                _route._name = name;
                Logger.lol(_pos.bezier.waypointList.Count);
                // As in FindCamera, the route shares the curves' waypoint lists instead of copying
                // them.
                _route._bezierp = _pos.bezier.waypointList;
                _route._bezierr = _foc.bezier.waypointList;

                _mission.ROUTES.Add(_route);

                var _behavior = _mission.BEHAVIORS.FirstOrDefault(item => string.Equals(item._id, "Cinema"));
            }
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        private void Update()
        {
            // _timer_limit moves forward in five-second steps of real time. For example, at 7.2
            // seconds it is past the first limit of 5, so the limit becomes 12.2. Nothing else in
            // this class reads it.
            _timer = Time.realtimeSinceStartup;
            if (_timer > _timer_limit)
            {
                _timer_limit = _timer + 5;
            }

            // Because FindCamera runs on every Update, Cinema entries removed from _mission are
            // recreated the next time Update runs.
            FindCamera();

        }
        /// <summary>
        /// Refreshes the save.
        /// </summary>
        public void RefreshSave()
        {

        }

        /// <summary>
        /// Editors the mode change.
        /// </summary>
        public void EditorModeChange()
        {

            switch (_mode)
            {
                case MReference.EDITOR_MODE.CAMERA_EDITOR:
                    break;
                case MReference.EDITOR_MODE.ACTOR_EDITOR:
                    break;
                case MReference.EDITOR_MODE.ROUTE_EDITOR:
                    break;
            }

        }
    }
}
