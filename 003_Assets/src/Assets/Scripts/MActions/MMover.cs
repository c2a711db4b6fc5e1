/*
 * Drives an actor along a route of linked waypoints, with different placement, steering and
 * braking for each actor type. Init either keeps the actor's stored rotation when there is no
 * route, or calls StartMove to pick and place the actor at its start waypoint and then sets its
 * speed limits. Each Update checks for waypoint arrival, applies type-specific rigidbody fixes,
 * and then runs a small state machine on functionState: 0 accelerates and steers, 1 slows through
 * a coroutine, and 2 stops. Forward raycasts against the Actor and Vehicle layers scale the
 * velocity down when something is ahead. Cinema actors instead follow Bezier curves driven by the
 * actor's time and hand control back to the player camera at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.MManager;



namespace Assets.Scripts.MActions
{
	public class MMover : MonoBehaviour
	{
	public MActor _link;
	public MActorBehavior _behaviour;

	public MRouteData route;
	public MRouteData temp_route;

	public MReference.MoveDirection type;

	public MReference.MoveType _movement;

	public MWaypointManager _new_manager;
	/// <summary>
	/// -1 means no explicit start; CheckDirectionStartWaypoint uses it only when it is below
	/// route.Length and that waypoint is non-null.
	/// </summary>
	private int _start_id = -1;
	private int _current_route;
	private int _id;

	/// <summary>
	/// Current target waypoint. Null means the route is finished: arrival checks stop, and Update
	/// switches functionState to 2.
	/// </summary>
	private MWaypointData waypoint;
	private MWaypointData old_waypoint;

	/// <summary>
	/// Invoked with the waypoint's _event string when the actor enters a waypoint whose event is
	/// non-empty.
	/// </summary>
	public MMover.waypointEvent EnterEvent;

	public float accel = 5.0f;
	public float inertia = .98f;
	public float speedLimit = 65;
	public float startSpeedLimit = 50;
	public float minSpeed = 5;
	public float stopTime = 1;
	public float rotationDamping = 1.0f;
	public bool smoothRotation = true;
	private Vector3 offset = new Vector3(0, 10, 0);
	/// <summary>
	/// Used as the base of the spacing between actors that share a route in Reposition (accuracy +
	/// 20, i.e. 60 units by default).
	/// </summary>
	private float accuracy = 40.0f;
	public bool TARGET = true;
	/// <summary>
	/// Arrival distance; DetectWaypoint compares squared lengths, so 20 means within 20 units
	/// (sqrMagnitude below 400).
	/// </summary>
	public float radius = 20.0f;
	private float currentSpeed;
	/// <summary>
	/// Movement state compared as a float: 0 accelerate, 1 slow then resume, 2 stop.
	/// </summary>
	private float functionState;
	private bool accelState;
	private bool slowState;

	public Vector3 _target;
	private BoxCollider[] collider;
	public float olddistance = 0.0f;
	public float curdistance = 0.0f;
	private Quaternion tempq;
	private float headingError;
	private float tempqy;
	private Vector3 rotationto;
	private Vector3 temp;
	private Vector3 temprot;
	private Vector3 velocity;
	private Vector3 slowdown;
	private Quaternion rotation;
	public Transform Transform;
	private Vector3 positionOfTransform;
	private Vector3 direction = new Vector3(1, 1, 1);
		private Vector3 directionToWaypoint;

		private Vector3 velocitytemp;
		//ACRAFT
		private float dist;
		private float vel;
		private float ftime;
		private float time;
		int step = 2;
		private Quaternion rotation_btw;
		private Quaternion lookRot;
		private Vector3 moveTo;
		private float distanceoffset = 30;
		//CINEMA
		private Transform camera_object;
		private float tp;
		private float tr;
		//GRAVITY
		private float gravity;
		private float wdistance;
		private int start;
		private Vector3 wdifference;
		private Vector3 gravityVector;
		//VEHICLE
		private float valll;
		private RaycastHit hit;
		private Vector3 zero;
		private Vector3 castFrom;

		private Vector3 objectsize;
		private float len;
		private float wid;
		private Vector3 tempvelocity;
		private Vector3 enter_position;
		private float distance;
		private float maxdistance;
		private LayerMask layerMask;
		private int _layermask;
		private Vector3 atground;
		private Quaternion fro;

		private MWaypoint collided;

		//INVERTED BEHAVIOUR
		private int i;
		private int j;
		private string _temp_route;
		private Vector3 _temp_target;
		private float buff;
		public Vector3 oldPosition;
		private MWaypointData _temp_waypoint;

		//INERTIAL
		private GameObject _temp_gameobject;

		private Vector3 buff_position;
		public delegate void waypointEvent(string type);


		void Awake()
		{
			Transform = transform;
		}

		/// <summary>
		/// Without a route, the actor only records its position and takes the actor's stored
		/// rotation; speed limits are not randomised.
		/// </summary>
		public void Init()
		{
			if (route == null)
			{
				OldPosition();
				Transform.rotation = _link._rotation;

				return;
			}

			StartMove();

			//SPEED RANDOM

			RandomSpeedLimit();
		}

		/// <summary>
		/// The int overload of Random.Range excludes its max, so the first call gives 40 to 44 and
		/// Range(65, 65) gives 65. Type-specific values then override both. startSpeedLimit is kept
		/// equal to speedLimit in every branch.
		/// </summary>
		private void RandomSpeedLimit()
		{
			speedLimit = UnityEngine.Random.Range(40, 45);
			startSpeedLimit = speedLimit;

			if (_link._fraction != 0)
			{
				speedLimit = UnityEngine.Random.Range(65, 65);
				startSpeedLimit = speedLimit;
			}

			switch (_link._type)
			{
				case MReference.ActorType.Aircraft:
					speedLimit = 200;
					startSpeedLimit = speedLimit;
					break;

				case MReference.ActorType.Cinema:
					// Global flag that Update checks before it drives any Cinema actor.
					GameContent.Cinema = true;
					radius = 5;
					speedLimit = 150;
					startSpeedLimit = speedLimit;
					break;
				case MReference.ActorType.Submarine:
					radius = 2;
					speedLimit = 150;
					startSpeedLimit = speedLimit;
					break;

			}



		}

		/// <summary>
		/// Defaults to the first waypoint, then switches to _start_id when that index is in range
		/// and holds a waypoint.
		/// </summary>
		private void CheckDirectionStartWaypoint()
		{
			if (route._waypoints != null)
				if (route._waypoints.Count > 0)
				{
					waypoint = route._waypoints[0];
				}

			if (_start_id != -1)
			{
				if (_start_id < route.Length)
				{
					if (route._waypoints[_start_id] != null)
					{
						waypoint = route._waypoints[_start_id];
					}
				}
			}



		}

		/// <summary>
		/// Reposition moves waypoint on to the end of the actor's segment, so LookAt faces the
		/// waypoint after that one.
		/// </summary>
		private void StartPositionRotationVehicle()
		{
			MCalculator.AlignWithTheGround(gameObject);
			//POSITION
			Reposition();

			//ROTATION
			if (waypoint.Next != null)
				Transform.LookAt(waypoint.Next._position);
		}

		/// <summary>
		/// Spaces actors that share this route along it, so they do not spawn on top of each other.
		/// An actor's route is read from its first behavior's first route name. This actor's
		/// position in that list sets how far along the route it is placed. The first waypoint must
		/// have a Next.
		/// </summary>
		private void Reposition()
		{
			List<MActor> routeActors = new List<MActor>();
			string route_name = string.Empty;

			for (int i = 0; i < MMissionManager._mission.ACTORS.Count; i++)
			{
				if (MMissionManager._mission.ACTORS[i]._behaviors.Count > 0)
					route_name = MMissionManager._mission.ACTORS[i]._behaviors[0]._way._route_names[0];

				if (string.Equals(route._name, route_name))
				{
					routeActors.Add(MMissionManager._mission.ACTORS[i]);
				}
			}

			int index = 0;

			// The proximity test below has no effect. Only the index assignment matters, and it
			// gives the last matching slot for this actor.
			for (int i = 0; i < routeActors.Count; i++)
			{
				if (_link != routeActors[i])
				{
					if ((routeActors[i]._position - Transform.position).magnitude < accuracy)
					{
						if (waypoint.Next != null)
							if (waypoint.Next.Next != null)
							{

							}




					}
				}

				if (_link == routeActors[i])
				{
					index = i;
				}
			}


			// Distance between consecutive actors on the same route; the actor at index 2 starts
			// 120 units along.
			float spacing = accuracy + 20;
			MWaypointData segmentStart = waypoint;
			MWaypointData segmentEnd = waypoint.Next;


			float coveredLength = 0.0f;

			Vector3 endOnPlane;
			endOnPlane = new Vector3();
			Vector3 startOnPlane;
			startOnPlane = new Vector3();

			startOnPlane.x = segmentStart._position.x;
			startOnPlane.y = 0.0f;
			startOnPlane.z = segmentStart._position.z;

			endOnPlane.x = segmentEnd._position.x;
			endOnPlane.y = 0.0f;
			endOnPlane.z = segmentEnd._position.z;

			// Walks whole segments, measured on the XZ plane, until the target distance falls
			// inside one. Example: index 2 gives a target of 120; with segments of 100 and 80, the
			// first pass gives covered = 100; 120 is not greater than 180, so the loop stops in
			// the second segment with 20 left over.
			while (index * spacing > (endOnPlane - startOnPlane).magnitude + coveredLength)
			{
				coveredLength += (endOnPlane - startOnPlane).magnitude;
				segmentStart = segmentEnd;

				if (segmentEnd.Next != null)
				{
					segmentEnd = segmentEnd.Next;
				}
				else
				{
					// At the route end, segmentStart equals segmentEnd, so the normalized
					// direction is zero and the actor lands on the last waypoint.
					break;
				}

				startOnPlane.x = segmentStart._position.x;
				startOnPlane.y = 0.0f;
				startOnPlane.z = segmentStart._position.z;

				endOnPlane.x = segmentEnd._position.x;
				endOnPlane.y = 0.0f;
				endOnPlane.z = segmentEnd._position.z;
			}

			float leftover = index * spacing - coveredLength;
			Transform.position = segmentStart._position + (segmentEnd._position - segmentStart._position).normalized * leftover;
			// Snaps to the ground, then copies the result into the actor data so both agree before
			// the lift in AlignWithThePoint.
			Transform.position = MCalculator.RaycastToGround(Transform.position);
			_link._position = Transform.position;

			AlignWithThePoint();

			// The actor next heads for the far end of the segment it was placed on.
			waypoint = segmentEnd;
		}

		/// <summary>
		/// Lifts the actor by the height of its tallest child BoxCollider. With no colliders,
		/// maxHeight stays 0 and the position is unchanged.
		/// </summary>
		private void AlignWithThePoint()
		{
			collider = null;
			collider = gameObject.GetComponentsInChildren<BoxCollider>();

			float height = 0;
			float maxHeight = 0;

			for (int i = 0; i < collider.Length; i++)
			{
				height = collider[i].bounds.size.y;
				if (maxHeight < height)
				{
					maxHeight = height;
				}
			}

			Vector3 position = Transform.position;
			position.y = position.y + maxHeight;
			Transform.position = position;


		}

		private void StartPositionRotationSeaCraft()
		{
			Transform.position = waypoint._position;
			// Subtracting forward * -3 puts the actor 3 units ahead of the waypoint along its
			// current facing. waypoint.Next must exist.
			Transform.position = waypoint._position - Transform.forward * -3.0f;
			Transform.LookAt(waypoint.Next._position);
		}

		private void StartPositionRotationSubmarine()
		{
			Transform.position = waypoint._position;
		}

		/// <summary>
		/// Starts at the first position control point, looking at the first rotation control point.
		/// </summary>
		private void StartPositionRotationCinema()
		{
			Transform.position = route._bezierp[0].current;
			Transform.LookAt(route._bezierr[0].current);

			OldPosition();
		}

		/// <summary>
		/// Resets the actor to the accelerate state. It exits early only when both the waypoint
		/// list and the Bezier list are null.
		/// </summary>
		public void StartMove()
		{
			functionState = 0.0f;

			if (route._waypoints == null)
				if (route._bezierp == null)
					return;

			//CHECK DIRECTION
			CheckDirectionStartWaypoint();

			switch (_link._type)
			{
				case MReference.ActorType.Vehicle:
					StartPositionRotationVehicle();
					break;

				case MReference.ActorType.Seacraft:
					StartPositionRotationSeaCraft();
					break;

				case MReference.ActorType.Aircraft:
					StartPositionRotationSeaCraft();
					break;

				case MReference.ActorType.Cinema:
					StartPositionRotationCinema();
					InitPowerOfWaypoints(0.0f);
					break;

				case MReference.ActorType.Submarine:
					StartPositionRotationSubmarine();
					break;
			}

			OldPosition();
		}

		void Update()
		{
			// Called twice so an actor already inside the radius of the next waypoint as well can
			// pass two waypoints in one frame.
			DetectWaypoint();
			DetectWaypoint();
			//RECOVER OBJECTS
			buff_position.x = oldPosition.x;
			buff_position.y = oldPosition.y;
			buff_position.z = oldPosition.z;

			switch (_link._type)
			{
				case MReference.ActorType.Vehicle:

					if (rigidbody != null)
					{
						// Reapplied every frame, so vehicles keep this mass and stay off Unity
						// gravity; the downward push comes from AccellerateVehicle instead.
						rigidbody.mass = (1000);
						rigidbody.useGravity = false;
					}

					break;

				case MReference.ActorType.Seacraft:

					if (rigidbody != null)
						if (waypoint == null)
						{
							Transform.position = buff_position;
						}
					break;

				case MReference.ActorType.Submarine:

					Transform.rotation = _link._rotation;

					if (rigidbody != null)
						if (waypoint == null)
						{
							Transform.position = buff_position;
						}
					break;

			}

			if (_link != null)
				switch (_link._type)
				{
					case MReference.ActorType.Cinema:
						// The CINEMA camera holder's children are destroyed every frame the Cinema
						// actor runs.
						DeleteChildren();
						break;
				}


			// While paused, velocity is zeroed and no steering or state change happens.
			if (MMissionManager.Pause)
			{
				if (rigidbody)
				{
					rigidbody.velocity = Vector3.zero;
				}
				return;
			}

			if (GameContent.Cinema)
				switch (_link._type)
				{
					case MReference.ActorType.Cinema:
						AccellerateCinema();
						break;
				}

			if (rigidbody)
			{
				if (functionState == 0)
					Accell();

				// Each frame in state 1 starts a new Slow coroutine. Its body runs at once up to
				// the wait, so speed decays once per frame.
				if (functionState == 1)
					StartCoroutine(Slow());

				if (functionState == 2)
					Stop();

				// Checked after the state handlers, so the stop takes effect on the next frame.
				if (waypoint == null) functionState = 2;
			}
		}

		/// <summary>
		/// Swaps back from the main camera to the mission camera, clears the global cinema flag and
		/// sets the cockpit view. It then closes the first task whose name contains "Cinema" as
		/// complete. The helicopter model is hidden and shown again, then its body is hidden.
		/// </summary>
		private void StopCinema()
		{
			Camera.main.active = false;
			MMissionManager._camera.active = true;

			GameContent.Cinema = false;
			GuiManager.Instance.CameraView = CameraState.InCockpit;


			if (MMissionManager._mission != null)
			{

				MTask cinemaTask = MMissionManager._mission.TASKS.Find(task => task._name.IndexOf("Cinema") >= 0);

				if (cinemaTask != null)
				{
					cinemaTask.Close(MReference.TaskStatus.COMPLETE, 10);
				}
			}

			if (GameContent.Player != null)
			{
				GameContent.Player.GetComponent<Helicopter>().Model.Visible = false;
				GameContent.Player.GetComponent<Helicopter>().Model.Visible = true;
				GameContent.Player.GetComponent<Helicopter>().Model.ShowHelicopterBody(false);
			}
		}

		/// <summary>
		/// Triggers OnEnterWaypoint once the actor is within radius of its current waypoint.
		/// </summary>
		private void DetectWaypoint()
		{
			if (route == null)
				return;
			if (waypoint == null)
				return;

			MReference.ActorType type = _link._type;

			if (waypoint != null)
				if ((waypoint._position - Transform.position).sqrMagnitude < radius * radius)
				{
					OnEnterWaypoint(waypoint.Next);
				}


		}

		/// <summary>
		/// Steers toward temprot, which holds the current waypoint set by CurrentTempRotation. Its
		/// y is replaced with the actor's own height, so only yaw changes are aimed for.
		/// </summary>
		private void AccellerateVehicle()
		{
			temprot.y = Transform.position.y;
			rotationto = temprot - Transform.position;

			if (rotationto != Vector3.zero)
				rotation = Quaternion.LookRotation(rotationto);
			else
				rotation.z = 0;

			//POSITIONING
			rotation.z = 0;
			rotation.x = 0;

			temp.y = -5.0f;

			headingError = Quaternion.Angle(rotation, Transform.rotation);

			Transform.rotation = Quaternion.Slerp(Transform.rotation, rotation, Time.unscaledDeltaTime * rotationDamping);
			velocity = Transform.rotation * Vector3.forward * currentSpeed;
			// Speed drops by headingError/50 of itself. A 25° error halves forward speed, and 50°
			// or more is clamped by the next line to a full stop.
			slowdown = velocity * (Math.Abs(headingError) > 0 ? headingError / 50 : 0);
			if (slowdown.magnitude > velocity.magnitude) slowdown *= velocity.magnitude / slowdown.magnitude;
			velocity -= slowdown;
			// Constant downward push of 5, used in place of rigidbody gravity.
			velocity.y += temp.y;

			Transform.rigidbody.velocity = velocity;
			MoveToWaypoint();
		}

		/// <summary>
		/// Stores the offset to the current waypoint; MoveToWaypoint does nothing else.
		/// </summary>
		private void GetFaceToWaypoint()
		{
			directionToWaypoint = waypoint._position - Transform.position;

		}
		private void MoveToWaypoint()
		{
			GetFaceToWaypoint();
		}

		/// <summary>
		/// The heading error is measured on a flattened rotation, but the turn aims straight at the
		/// waypoint. It turns at half the vehicle rate.
		/// </summary>
		private void AccellerateSeacraft()
		{
			rigidbody.useGravity = false;
			rigidbody.mass = 10000;

			rotationto = waypoint._position - Transform.position;
			if (rotationto != Vector3.zero)
				rotation = Quaternion.LookRotation(rotationto);
			else
				rotation.z = 0;

			//POSITIONING
			rotation.z = 0;
			rotation.x = 0;

			headingError = Quaternion.Angle(rotation, Transform.rotation);

			rotation = Quaternion.LookRotation(temprot - Transform.position);

			// smooth rotation
			Transform.rotation = Quaternion.Slerp(Transform.rotation, rotation, Time.unscaledDeltaTime * rotationDamping * .5f);
			velocity = Transform.rotation * Vector3.forward * currentSpeed;
			slowdown = velocity * (Math.Abs(headingError) > 0 ? headingError / 50 : 0);
			if (slowdown.magnitude > velocity.magnitude) slowdown *= velocity.magnitude / slowdown.magnitude;
			velocity -= slowdown;

			Transform.rigidbody.velocity = velocity;

			// Vertical velocity is dropped so the craft stays at its current height.
			velocitytemp.x = Transform.rigidbody.velocity.x;
			velocitytemp.y = 0;
			velocitytemp.z = Transform.rigidbody.velocity.z;

			Transform.rigidbody.velocity = velocitytemp;

			OldPosition();
		}

		/// <summary>
		/// Like the seacraft, but vertical velocity is kept, so the aircraft can climb and descend
		/// toward waypoints.
		/// </summary>
		private void AccellerateAircraft()
		{
			rigidbody.useGravity = false;
			rotationto = temprot - Transform.position;
			if (rotationto != Vector3.zero)
				rotation = Quaternion.LookRotation(rotationto);
			else
				rotation.z = 0;

			//POSITIONING
			headingError = Quaternion.Angle(rotation, Transform.rotation);

			rotation = Quaternion.LookRotation(temprot - Transform.position);

			// smooth rotation
			Transform.rotation = Quaternion.Slerp(Transform.rotation, rotation, Time.unscaledDeltaTime * rotationDamping * .5f);
			velocity = Transform.rotation * Vector3.forward * currentSpeed;
			slowdown = velocity * (Math.Abs(headingError) > 0 ? headingError / 50 : 0);
			if (slowdown.magnitude > velocity.magnitude) slowdown *= velocity.magnitude / slowdown.magnitude;
			velocity -= slowdown;
			velocity.y += temp.y;


			Transform.rigidbody.velocity = velocity;
		}

		private void AccellerateSubmarine()
		{
			rigidbody.useGravity = false;

			// Below height 10 the child named "collider" becomes a trigger. This child must exist,
			// or FindChild returns null.
			if (Transform.position.y < 10)
			{
				Transform.FindChild("collider").transform.GetComponent<BoxCollider>().isTrigger = true;
			}
			else
			{
				Transform.FindChild("collider").transform.GetComponent<BoxCollider>().isTrigger = false;
			}


			// Covers 60% of the remaining offset per second, an easing approach. From 100 units
			// away with a delta time of 0.02, it moves 1.2 units.
			Transform.position = Transform.position + ((waypoint._position - Transform.position) * .6f * Time.unscaledDeltaTime);

			OldPosition();
		}


		/// <summary>
		/// Scales each quaternion component by travel time (distance over speed). Speed is floored
		/// at 1 to avoid dividing by a near-zero velocity.
		/// </summary>
		private void GetRotation(MWaypointData thiswaypoint)
		{
			rotation = Quaternion.LookRotation(thiswaypoint._position - Transform.position);
			dist = (thiswaypoint._position - Transform.position).magnitude;
			headingError = Quaternion.Angle(rotation, Transform.rotation);

			vel = velocity.magnitude;

			if (vel < 1)
				vel = 1;

			if (dist != 0)
			{
				lookRot.x = rotation.x * (dist / vel);
				lookRot.y = rotation.y * (dist / vel);
				lookRot.z = rotation.z * (dist / vel);
				lookRot.w = rotation.w * (dist / vel);
			}
		}


		private void GetVector(MWaypointData thiswaypoint)
		{
			moveTo = thiswaypoint._position - Transform.position;
		}

		private void AccellerateCinema()
		{

			rigidbody.useGravity = false;
			camera_object = gameObject.transform.Find("camera").transform.Find("CINEMA").transform;
			// Mathf.SmoothStep clamps its input, so the position curve ends at 0.9999 once
			// _link._time reaches 10.
			tp = Mathf.SmoothStep(0.0f, 0.9999f, _link._time * .1f);
			tr = MMover.Coserp(0.0f, 0.9999f, _link._time * .1f);

			Transform.position = route._bezier_position.GetPointAtTime(tp);

			if (route._bezier_rotation != null)
				Transform.LookAt(route._bezier_rotation.GetPointAtTime(tr));

			//FINALIZE//
			if (tp >= 0.9999f)
			{
				StopCinema();
			}

			if (GameContent.Player != null)
			{
				// Places the player 35 units past the curve end, along the direction from 0.9 to
				// 0.999. The LookAt is then overridden by the mission's stored player rotation.
				GameContent.Player.transform.position = route._bezier_position.GetPointAtTime(0.9999f);
				GameContent.Player.transform.position += (route._bezier_position.GetPointAtTime(0.999f) - route._bezier_position.GetPointAtTime(0.9f)).normalized * 35;

				GameContent.Player.transform.LookAt(route._bezier_position.GetPointAtTime(0.9999f) - route._bezier_position.GetPointAtTime(0.9f) + GameContent.Player.transform.position);
				GameContent.Player.transform.rotation = MMissionManager._mission.PLAYER._rotation;
			}

		}


		/// <summary>
		/// Ease-out: a value of 0.5 maps to sin(π/4) ≈ 0.707 of the way from start to end.
		/// </summary>
		public static float Sinerp(float start, float end, float value)
		{
			return Mathf.Lerp(start, end, Mathf.Sin(value * Mathf.PI * 0.5f));
		}

		/// <summary>
		/// Ease-in: a value of 0.5 maps to 1 − cos(π/4) ≈ 0.293 of the way.
		/// </summary>
		public static float Coserp(float start, float end, float value)
		{
			return Mathf.Lerp(start, end, 1.0f - Mathf.Cos(value * Mathf.PI * 0.5f));
		}

		/// <summary>
		/// Sums the remaining route segments with halving weights. For segments (10,0,0) and
		/// (0,0,10), the result is (5,0,2.5).
		/// </summary>
		private Vector3 AdditionalRotation()
		{
			Vector3 sum;
			sum = new Vector3();

			MWaypointData next = waypoint.Next;
			MWaypointData previous = waypoint;

			float weight = 1;

			while (next != null)
			{
				weight *= 0.5f;
				sum += (next._position - previous._position) * weight;
				previous = next;
				next = next.Next;
			}

			return sum;
		}

		/// <summary>
		/// Resets every waypoint's power, and gives only the second waypoint a force of 10.
		/// </summary>
		public void InitPowerOfWaypoints(float def)
		{
			if (route._waypoints == null)
				return;

			for (int i = 0; i < route._waypoints.Count; i++)
			{
				route._waypoints[i].power = def;

				if (i == 1)
				{
					route._waypoints[i].force = 10;
				}
			}
		}

		/// <summary>
		/// Attraction falls off as 1/distance, with distance floored at 1, and is added to the
		/// running gravityVector, which is not cleared here. Power rises by distance/10 and is
		/// clamped to 0..1. At 25 units, gravity adds 0.04 and power rises by 2.5, capped at 1.
		/// </summary>
		public Vector3 GravityValue()
		{
			wdifference = waypoint._position - Transform.position;
			wdistance = wdifference.magnitude;

			gravity = (1) / (wdistance < 1.0f ? 1 : wdistance);

			waypoint.power += wdistance / 10.0f;

			if (waypoint.power < 0)
				waypoint.power = 0;

			if (waypoint.power > 1)
				waypoint.power = 1;

			gravityVector += wdifference.normalized * gravity;



			return gravityVector;
		}

		/// <summary>
		/// cos(vπ/2 − π/2) equals sin(vπ/2); v = 1 gives 1.
		/// </summary>
		private float Sin(float value)
		{
			return Mathf.Cos((float)(value * Math.PI / 2 - Math.PI / 2.0));
		}

		/// <summary>
		/// Maps 0..1 onto −π..π; 0.5 gives 0.
		/// </summary>
		private float Translate1(float value)
		{
			return (float)(-Math.PI + 2 * value * Math.PI);
		}

		//  x is the input valuein the range min..max
// t is the result in the range 0..1 

	public static float SmoothStep(float x, float min, float max)
	{
		// Computes the cubic 3t² − 2t³; an x midway between min and max returns 0.5.
		x = Mathf.Clamp(x, min, max);
		float t = (x - min) / (max - min);

		return -2 * t * t * t + 3 * t * t;
	}

	public static float Hermite(float start, float end, float value)
	{
		// The same cubic applied to value, then lerped; 0.25 gives 0.15625 of the way.
		return Mathf.Lerp(start, end, value * value * (3.0f - 2.0f * value));
	}


	public void DeleteChildren()
	{
		// Children are collected first because destroying them while enumerating the Transform
		// would change the set being walked.
		List<GameObject> children = new List<GameObject>();

		foreach (Transform child in Transform.Find("camera").Find("CINEMA"))
		{
			children.Add(child.gameObject);
		}

		foreach (GameObject child in children)
		{
			DestroyImmediate(child.gameObject);
		}

	}

	/// <summary>
	/// Copies the current waypoint position as the steering target read by the Accellerate methods.
	/// </summary>
	private void CurrentTempRotation()
	{
		temprot.x = waypoint._position.x;
		temprot.y = waypoint._position.y;
		temprot.z = waypoint._position.z;
	}

	/// <summary>
	/// Steering runs only with a waypoint, a rigidbody and smoothRotation. CheckForward runs after
	/// it, so forward braking overrides the steering velocity.
	/// </summary>
	private void Accell()
	{
		if (_link == null) return;

		if (!accelState)
		{
			accelState = true;
			slowState = false;
		}

		if (waypoint != null)
			if (smoothRotation && Transform.rigidbody)
			{
				CurrentTempRotation();

				switch (_link._type)
				{
					case MReference.ActorType.Vehicle:
						AccellerateVehicle();
						break;

					case MReference.ActorType.Seacraft:
						AccellerateSeacraft();
						break;

					case MReference.ActorType.Aircraft:
						AccellerateAircraft();
						break;

					case MReference.ActorType.Submarine:
						AccellerateSubmarine();
						break;
				}

				CheckForward();
			}
		// Speed grows by accel² per frame, 25 with the default of 5. A 44 limit is therefore
		// reached on the second frame. This runs even without a waypoint.
		currentSpeed += accel * accel;

		if (currentSpeed > speedLimit) currentSpeed = speedLimit;
	}

	/// <summary>
	/// Casts forward from in front of the vehicle's ground point against the Actor and Vehicle
	/// layers. Three rays go out from the left edge, center and right edge.
	/// </summary>
	private void VehicleRaycastForward()
	{
		distance = 1000;

		layerMask = LayerMask.NameToLayer("Actor");

		_layermask = 1 << layerMask.value;
		layerMask = LayerMask.NameToLayer("Vehicle");
		// The layer index is masked to 0..31 so the shift stays within the int's bits.
		_layermask += 1 << (layerMask.value & (31));

		tempvelocity.x = Transform.rigidbody.velocity.x;
		tempvelocity.y = Transform.rigidbody.velocity.y;
		tempvelocity.z = Transform.rigidbody.velocity.z;

		temp.x = Transform.forward.x;
		temp.y = Transform.forward.y;
		temp.z = Transform.forward.z;

		temp += -0.1f * Transform.up;

		// Size, length (largest dimension) and width (smallest) come from the first child
		// BoxCollider. They are computed once and then cached.
		if (objectsize.x <= 0)
			objectsize = gameObject.GetComponentsInChildren<BoxCollider>()[0].bounds.size;

		if (len == 0)
			len = objectsize.x > objectsize.y ? (objectsize.x > objectsize.z ? objectsize.x : objectsize.z) : (objectsize.y > objectsize.z ? objectsize.y : objectsize.z);

		if (wid == 0)
			wid = objectsize.x < objectsize.y ? (objectsize.x < objectsize.z ? objectsize.x : objectsize.z) : (objectsize.y < objectsize.z ? objectsize.y : objectsize.z);
		


		atground = RaycastDown();

		// Origin is 2 up and just past the front bumper, at half the length plus 0.5.
		castFrom = atground + Transform.up * 2 + (len / 2) * Transform.forward + Transform.forward * 0.5f;

		// Each side ray is tilted 0.1 toward its side, and all three are tilted 0.1 downward.
		temp += -0.1f * Transform.right;

		Raycast(-Transform.right * wid / 2);

		temp += (0.1f) * Transform.right;

		Raycast(zero);

		temp += (0.1f) * Transform.right;

		Raycast(Transform.right * wid / 2);

		temp.x = Transform.forward.x;
		temp.y = Transform.forward.y;
		temp.z = Transform.forward.z;

		// A last straight-forward ray, starting one unit further ahead.
		Raycast(temp);

		RaycastDownAlign();

	}

	/// <summary>
	/// Seacraft version: three level rays from 2.5 past the bow. A velocity under minSpeed is then
	/// zeroed.
	/// </summary>
	private void ActorRaycastForward()
	{
		distance = 1000;

		layerMask = LayerMask.NameToLayer("Actor");

		_layermask = 1 << layerMask.value;
		layerMask = LayerMask.NameToLayer("Vehicle");
		_layermask += 1 << (layerMask.value & (31));

		tempvelocity.x = Transform.rigidbody.velocity.x;
		tempvelocity.y = Transform.rigidbody.velocity.y;
		tempvelocity.z = Transform.rigidbody.velocity.z;

		temp.x = Transform.forward.x;
		temp.y = Transform.forward.y;
		temp.z = Transform.forward.z;


		if (objectsize.x <= 0)
			objectsize = (gameObject.GetComponentsInChildren<BoxCollider>())[0].bounds.size;


		if (len == 0)
		{
			len = objectsize.x > objectsize.y ? (objectsize.x > objectsize.z ? objectsize.x : objectsize.z) : (objectsize.y > objectsize.z ? objectsize.y : objectsize.z);
		}

		if (wid == 0)
		{
			wid = objectsize.x < objectsize.y ? (objectsize.x < objectsize.z ? objectsize.x : objectsize.z) : (objectsize.y < objectsize.z ? objectsize.y : objectsize.z);
		}

		castFrom = RaycastDown() + Transform.up * 2 + (len / 2) * Transform.forward + Transform.forward * 2.5f;

		//DOWN
		Raycast(-Transform.right * wid / 2);
		Raycast(zero);
		Raycast(Transform.right * wid / 2);

		if (Transform.rigidbody.velocity.magnitude < minSpeed)
			Transform.rigidbody.velocity = Vector3.zero;

	}

	/// <summary>
	/// Uses the velocity captured before casting, so several hits never compound and the nearest
	/// hit within 2×speedLimit decides. With speedLimit 65, a hit at 65 halves the velocity.
	/// </summary>
	private void Raycast(Vector3 andFrom)
	{
		if (Physics.Raycast(castFrom + andFrom, temp, out hit, Mathf.Infinity, _layermask))
		{

			if (hit.distance < 2f * speedLimit && hit.distance < distance)
			{
				Transform.rigidbody.velocity = (hit.distance / (2 * speedLimit)) * tempvelocity;

				distance = hit.distance;
			}

		}
	}

	/// <summary>
	/// Ground point on the Water layer, searched from 10 above. If nothing is hit, the actor's own
	/// position is used.
	/// </summary>
	private Vector3 RaycastDown()
	{
		if (Physics.Raycast(Transform.position + Vector3.up * 10, Vector3.down, out hit, float.PositiveInfinity, 1 << LayerMask.NameToLayer("Water")))
		{
			return hit.point;
		}
		return Transform.position;
	}

	/// <summary>
	/// Within 50 units of water below, tilts the actor's up axis toward the surface normal at a
	/// slerp rate of 2 per second.
	/// </summary>
	private void RaycastDownAlign()
	{
		if (Physics.Raycast(Transform.position + Vector3.up * 10, Vector3.down, out hit, 50.0f, 1 << LayerMask.NameToLayer("Water")))
		{
			fro = Quaternion.FromToRotation(Transform.up, hit.normal) * Transform.rotation;
			Transform.rotation = Quaternion.Slerp(Transform.rotation, fro, Time.unscaledDeltaTime * 2.0f);
		}
	}

	/// <summary>
	/// Only vehicles and seacraft brake for obstacles; the other types move without forward checks.
	/// </summary>
	private void CheckForward()
	{
		if (_link == null) return;

		//COLLISION Fast workaround

		switch (_link._type)
		{
			case MReference.ActorType.Vehicle:
				VehicleRaycastForward();
				break;

			case MReference.ActorType.Seacraft:
				ActorRaycastForward();
				break;

		}
	}

	private void OldPosition()
	{
		oldPosition.x = Transform.position.x;
		oldPosition.y = Transform.position.y;
		oldPosition.z = Transform.position.z;
	}

	/// <summary>
	/// A pauseTime triggers slowing. An event is sent only when there are subscribers, and the
	/// "dissapear" event then destroys the actor. After advancing, BASIC stops at the route end and
	/// LOOP restarts at the first waypoint. Any other MoveType leaves waypoint null, which Update
	/// turns into state 2.
	/// </summary>
	private void OnEnterWaypoint(MWaypointData w)
	{


		if (waypoint != null)
		{
			OldPosition();

			if (waypoint.pauseTime > 0)
				functionState = 1;

			if (EnterEvent != null && !string.IsNullOrEmpty(waypoint._event))
			{
				EnterEvent(waypoint._event);
				ActorDissapear(waypoint._event);
			}

			NextWaypoint();

			if (waypoint == null)
				switch (_movement)
				{
					case MReference.MoveType.BASIC:
						functionState = 2.0f;
						break;

					case MReference.MoveType.LOOP:
						//MCASE ENDLESS LOOP
						waypoint = route._waypoints[0];
						break;
				}
		}
		old_waypoint = waypoint;
	}

	private void NextWaypoint()
	{
		if (route != null)
			waypoint = waypoint.Next;
		else
			waypoint = null;
	}





	private void ActorDissapear(string eventName)
	{
		if (string.Equals(eventName, "dissapear"))
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Submarines snap back to the position recorded on entry. Other types lose 2% of their speed
	/// per call at the default inertia, so 44 falls to 5 in about 108 frames. Speed is then held at
	/// minSpeed, and after stopTime seconds the actor goes back to accelerating.
	/// </summary>
	private IEnumerator Slow()
	{
		if (!slowState)
		{
			accelState = false;
			slowState = true;
		}

		switch (_link._type)
		{
			case MReference.ActorType.Submarine:
				Transform.position = oldPosition;
				break;

			default:
				currentSpeed *= inertia;
				velocity = Transform.rotation * Vector3.forward * currentSpeed;
				Transform.rigidbody.velocity = velocity;
				break;
		}

		CheckForward();

		if (currentSpeed <= minSpeed)
		{
			currentSpeed = minSpeed;
			yield return new WaitForSeconds(stopTime);
			functionState = 0.0f;
		}
	}

	/// <summary>
	/// Same decay as Slow, but it never leaves state 2, so speed shrinks steadily toward zero while
	/// the heading is kept.
	/// </summary>
	private void Stop()
	{
		if (!slowState)
		{
			accelState = false;
			slowState = true;
		}

		switch (_link._type)
		{
			case MReference.ActorType.Submarine:
				Transform.position = oldPosition;
				break;

			default:
				currentSpeed *= inertia;
				velocity = Transform.rotation * Vector3.forward * currentSpeed;
				Transform.rigidbody.velocity = velocity;
				break;
		}

		CheckForward();

		if (currentSpeed <= 0.0f)
		{
			currentSpeed = 0.0f;
		}
	}
}
}
