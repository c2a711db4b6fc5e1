using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// A route of a mission script: waypoints for units, or two Bezier curves for a camera flight
	/// (the camera's position and the point it looks at).
	/// </summary>
	[Serializable]
	public class MRouteData {
		public string _name;
		public string _task_name;
		public List<MWaypointData> _waypoints = new List<MWaypointData>();
		public List<MBezierWaypoint> _bezierp = new List<MBezierWaypoint>();
		public List<MBezierWaypoint> _bezierr = new List<MBezierWaypoint>();
		// Seconds a camera flight along the curves takes; a behavior's times override it.
		public float _time = 10.0f;

		[NonSerialized]
		private BezierCurve _position_curve;
		[NonSerialized]
		private BezierCurve _rotation_curve;

		public int Length {
			get { return _waypoints != null ? _waypoints.Count : 0; }
		}

		public BezierCurve _bezier_position {
			get { return Curve(_bezierp, ref _position_curve); }
		}

		public BezierCurve _bezier_rotation {
			get { return Curve(_bezierr, ref _rotation_curve); }
		}

		/// <summary>
		/// The curve over the given points, rebuilt when the editor has pointed the route at another
		/// list; null without points.
		/// </summary>
		private static BezierCurve Curve(List<MBezierWaypoint> points, ref BezierCurve curve) {
			if (points == null || points.Count == 0) return null;
			if (curve == null || curve.waypointList != points) curve = new BezierCurve(points);
			return curve;
		}
	}
}
