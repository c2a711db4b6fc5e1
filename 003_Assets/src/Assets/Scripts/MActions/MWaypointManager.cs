using System.Collections.Generic;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Leads a mover along its routes: the route it is on and the waypoint it heads for. A waypoint
    /// within radius is passed; at a route's end a LOOP movement starts the route again.
    /// </summary>
    public class MWaypointManager
    {
        public List<MRouteData> routes;
        public MRouteData route;
        public MWaypointData waypoint;
        public float radius = 20.0f;

        private Transform _transform;
        private MReference.MoveType _movement;
        private int _index;

        public MWaypointManager(Transform transform)
        {
            _transform = transform;
            routes = new List<MRouteData>();
        }

        /// <summary>
        /// Puts the mover on the first of its routes. The position and state are the mover's own at
        /// its start; the conductor follows the transform from then on.
        /// </summary>
        public void Start(Vector3 position, MReference.MoveState state, MReference.MoveType movement)
        {
            _movement = movement;
            _index = 0;
            Follow(routes.Count > 0 ? routes[0] : null);
        }

        public void Update()
        {
            if (waypoint == null || _transform == null) return;

            if ((waypoint._position - _transform.position).sqrMagnitude < radius * radius)
            {
                waypoint = waypoint.Next;
                if (waypoint == null && _movement == MReference.MoveType.LOOP && route._waypoints.Count > 0)
                {
                    waypoint = route._waypoints[0];
                }
            }
        }

        /// <summary>
        /// Moves on to the next route; after the last one, to none, or with loop back to the first.
        /// </summary>
        public void NextRoute(bool loop)
        {
            _index++;
            if (_index >= routes.Count)
            {
                _index = 0;
                if (!loop || routes.Count == 0)
                {
                    Follow(null);
                    return;
                }
            }
            Follow(routes[_index]);
        }

        /// <summary>
        /// Switches to the named route, one of the mover's or else any of the mission's.
        /// </summary>
        public void SetRoute(string name)
        {
            MRouteData found = routes.Find(delegate(MRouteData r) { return r._name == name; });
            if (found == null) found = MMissionManager.GetRoute(name);
            _index = routes.IndexOf(found);
            Follow(found);
        }

        private void Follow(MRouteData next)
        {
            route = next;
            waypoint = route != null && route._waypoints != null && route._waypoints.Count > 0 ? route._waypoints[0] : null;
        }
    }
}
