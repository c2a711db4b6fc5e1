/*
 * Moves a scene actor along waypoint routes and Bezier paths, and defines the small route and
 * point components that build those paths. In Init, MMoverExtended reads the actor type from _link
 * and lets _conductor place the object at its first waypoint or curve point. It then picks a speed
 * limiter, and each frame it advances the conductor and runs the Accel, Slow or Stop step chosen
 * by _state. For Cinema actors it moves the object along the route's position curve and aims it at
 * the rotation curve; at the curve's end it restores the mission camera, closes a matching task
 * and asks for the next route. MRoute keeps a doubly linked chain of MWaypoint children, finds its
 * ends and renumbers them in chain order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using Assets.Scripts.MManager;

/// <summary>
/// Мувер обьекта - обрабатывает движения и скорость
/// прослеживает повороты
/// 
/// расширяет возможности путей, добавляет кривые безье для движения
/// и добавляет поворот по вектору, а не по комоненте, таким образом
/// есть возможность делать плавные развороты. 
/// Самое примечательное, что присоединяя любой route таким образом, 
/// что бы не было резкого разворота (он может возникнуть при переходе после отработки bezier route)
/// во время движения в случае плавного поворота, будет отрабатываться разворот в точку нового route или waypoint 
/// 
/// хотя, по идее, мувер может работать и без компоненты путей, т.к он использует только позицию мувера
/// </summary>
namespace Assets.Scripts.MActions
{
	#region MMOVER

/// <summary>
/// _link must be set before Init runs. _conductor may be null: the object then only takes the
/// actor's rotation, and every Update returns at once.
/// </summary>
public class MMoverExtended : MonoBehaviour
{
	public MActor _link;
	public MActorBehavior _behaviour;

	#region SPEED

	public float accel = 5.0f;
	public float inertia = 0.98f;
	public MSpeedLimiter _limiter;
	#endregion SPEED

	#region MOVEMENT 
	public MWaypointManager _conductor;
	/// <summary>
	/// Written only by OldPosition, once the object has been placed. Later frames read it back in
	/// place of the live transform.
	/// </summary>
	private Vector3 _save; //сохраняем позицию обьекта, для того, что бы мы всегда знали его позицию

	private Vector3 buff_position;
	private MReference.MoveState _state;
	public MReference.MoveType _movement;

	/// <summary>
	/// Камера для кинематографического облёта
	/// </summary>
	private Transform camera_object;
	/// <summary>
	/// Curve parameters for the position and rotation Bezier curves. They are recomputed each
	/// cinema frame and zeroed by ResetBezierMovement.
	/// </summary>
	private float tp;
	private float tr;

	private bool smoothRotation = false;
	private Vector3 temprot;

	private float stopTime;
	private Quaternion rotation;
	private Vector3 rotationto;
	private Vector3 temp;
	private float headingError;

	private float rotationDamping;
	Vector3 velocity;
	Vector3 slowdown;

	/// <summary>
	/// Range of the curve parameter, set by MoveDirection: 0 to 0.9999 going forward, 0.9999 to 0
	/// in reverse.
	/// </summary>
	float curveStart, curveEnd;
	public MReference.MoveDirection _direction;
	#endregion MOVEMENT 
	#region MOVERMETHODS
		void Start ()
		{
			this.Init();
		}

		/// <summary>
		/// With a conductor the order matters: StartPosition places and saves the object,
		/// MoveDirection sets the curve range, and RandomSpeedLimit replaces any limiter already
		/// assigned.
		/// </summary>
		public void Init()
		{


			if (_conductor == null)
			{
				this.transform.rotation = _link._rotation;
			    OldPosition();
				return;
			}

			StartPosition(); //первоначально установка позиции

			MoveDirection(MReference.MoveDirection.FORWARD);

			RandomSpeedLimit();
		}

		//узкий метод
		private void StartPosition ()
		{
			_conductor.Start(_save, _state, _movement);

			if(_conductor.route != null)
			{
                // The route's duration is overridden from the behaviour's way table when its name
                // is listed there.
                SetTimeToBezierRoute(_conductor.route);
			}

			switch (_link._type)
			{
				case MReference.ActorType.Seacraft:
					StartPositionRotationSeaCraft();
				break;
				case MReference.ActorType.Submarine:
					// Submarine and Cinema actors change the conductor's radius before placement;
					// Aircraft leaves it as it is.
					_conductor.radius = 2;
					StartPositionRotationSubmarine();
				break;
				case MReference.ActorType.Aircraft:
					
				break;
				case MReference.ActorType.Cinema:
					// Setting the global cinema flag here makes Update run AccellerateCinema from
					// the first frame.
					GameContent.Cinema = true;
					_conductor.radius = 5;
					StartPositionRotationCinema();
				break;
			}

			// Captures the placed position as the reference that Slow, Stop and Update put back.
			OldPosition();
		}

		private void StartPositionRotationSeaCraft()
		{
			// Subtracting forward times -3 moves the object 3 units ahead of the waypoint along
			// its current facing; it then turns toward the next waypoint.
			this.transform.position = _conductor.waypoint._position - this.transform.forward*(-3);
			this.transform.LookAt(_conductor.waypoint.Next._position);
		}

		private void StartPositionRotationSubmarine()
		{
            this.transform.position = _conductor.waypoint._position;
		}

		private void StartPositionRotationCinema()
		{
			// The cinema object starts on the first position control point and faces the first
			// rotation control point.
			this.transform.position = _conductor.route._bezierp[0].current;
			this.transform.LookAt(_conductor.route._bezierr[0].current);
		}

		/// <summary>
		/// Limits follow fixed rules: 40 and 45 for fraction 0, otherwise 60 and 65. Because the
		/// switch runs last, its cases win, so an Aircraft gets 200 whatever its fraction.
		/// </summary>
		private void RandomSpeedLimit()
		{
			_limiter = new MSpeedLimiter(40, 45);

			if (_link._fraction != 0)
				_limiter = new MSpeedLimiter(60, 65);	

			switch (_link._type)
			{
				case MReference.ActorType.Aircraft:
					_limiter = new MSpeedLimiter(200);
				break;
				case MReference.ActorType.Cinema:
					_limiter = new MSpeedLimiter(150);
					break;
				case MReference.ActorType.Submarine:
					_limiter = new MSpeedLimiter(150);
				break;
			}
		}

		/// <summary>
		/// Per frame: advance the conductor, refresh buff_position from _save, apply per-type
		/// physics settings and clear cinema camera children, then stop under pause before any
		/// motion step runs.
		/// </summary>
		void Update () 
		{
            if (_conductor == null) return;
            _conductor.Update();

			this.BufPosition();

			switch (_link._type)
	        {
	        	case MReference.ActorType.Vehicle:
                        if(this.rigidbody != null)
                        {
                            this.rigidbody.mass = 1000;
                            this.rigidbody.useGravity = true;
                        }
                	 break;
                case MReference.ActorType.Seacraft:
                    if(this.rigidbody != null && _conductor.waypoint == null)
                    {
                        // With no current waypoint, a seacraft that has a rigidbody is pinned back
                        // to the saved position each frame.
                        this.transform.position = buff_position;
					}
					break;
				case MReference.ActorType.Submarine:
                 	    // The submarine's rotation is reset to the actor's rotation every frame,
                 	    // whatever its state.
                 	    this.transform.rotation = _link._rotation;
                        if(this.rigidbody != null && _conductor.waypoint == null)
                        {
							this.transform.position = buff_position;
						}
					break;
			}

            switch(_link._type)
            {
                // Cinema actors destroy every child of camera/CINEMA each frame, before the pause
                // check.
                case MReference.ActorType.Cinema: DeleteChildren(); break;
                default: break;
            }

			if(MMissionManager.Pause)
            {
                // Under pause the rigidbody's velocity is zeroed and no motion step runs.
                if(rigidbody)rigidbody.velocity = Vector3.zero;
                return;
            }

            // Runs only while the global cinema flag is set; StopCinema clears it.
            if(GameContent.Cinema)switch(_link._type)
            {
                case MReference.ActorType.Cinema: AccellerateCinema(); break;
                default: break;
            }
            UpdateState();
		}

        void UpdateState()
		{
			switch (_state)
			{
				// Slow returns an IEnumerator and is run through StartCoroutine.
				// A new run of Slow starts each frame while the state stays Slow.
				case MReference.MoveState.Accel: Accell(); break;
				case MReference.MoveState.Slow: StartCoroutine(Slow()); break;
				case MReference.MoveState.Stop: Stop(); break;
				default: break;
			}
		}

		/// <summary>
		/// Submarines are held at _save and other actors stop through the limiter. Once the limiter
		/// reports minimum speed, the coroutine waits stopTime seconds and switches _state back to
		/// Accel.
		/// </summary>
		IEnumerator Slow ()
		{
			switch (_link._type)
			{
				case MReference.ActorType.Submarine: this.transform.position = _save; break;
				default: _limiter.Stop(); break;
			}

			if (_limiter.IsMinSpeed())
			{
				yield return new WaitForSeconds(stopTime);
				_state = MReference.MoveState.Accel;
			}
		}

		/// <summary>
		/// Steering runs only when there is a current waypoint, smoothRotation is set and a
		/// rigidbody is present. Speed(accel) is called on every Accel frame either way.
		/// </summary>
		private void Accell ()
		{
			if (_link == null) return;

			if (_conductor.waypoint != null && smoothRotation)
            if(transform.rigidbody)
			{

				CurrentTempRotation();

				switch (_link._type) 
				{
					case MReference.ActorType.Vehicle: AccellerateVehicle(); break;
				}
			}

			_limiter.Speed(accel);
		}

		private void AccellerateVehicle ()
		{
			// Putting the target at the object's own height keeps the look direction horizontal.
			temprot.y = transform.position.y;

			rotationto = temprot - transform.position;

			if (rotationto != Vector3.zero) 
			{
				rotation = Quaternion.LookRotation (rotationto);
			} 

			else 
			{
				rotation.z = 0.0f;
			}

			rotation.z = 0.0f;
			rotation.x = 0.0f;

			temp.y = -5.0f;

			headingError = Quaternion.Angle (rotation, this.transform.rotation);

			// Unscaled delta time keeps this turn independent of Time.timeScale.
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, rotation, Time.unscaledDeltaTime * rotationDamping);

			velocity = this.transform.rotation * Vector3.forward * _limiter.currentSpeed;

			// The slowdown grows with the heading error. At 25 degrees off it is half of velocity;
			// at 60 degrees it would be 1.2 times velocity, so the clamp below caps it and
			// velocity drops to zero before the vertical term.
			slowdown = velocity * (Math.Abs(headingError) > 0.0f ? headingError / 50.0f : 0.0f);

			if (slowdown.magnitude > velocity.magnitude)
				slowdown *= velocity.magnitude / slowdown.magnitude;
			
			velocity -= slowdown;
			// A constant -5 is added to the vertical component of velocity.
			velocity.y += temp.y;
		}

		/// <summary>
		/// Same first step as Slow, but with no wait, so _state stays Stop until something else
		/// changes it.
		/// </summary>
		private void Stop ()
		{
			switch (_link._type)
			{
				case MReference.ActorType.Submarine: this.transform.position = _save; break;
				default: _limiter.Stop(); break;
			}
		}

		#region BEZIERROUTE

		/// <summary>
		/// Zeroing tp, tr and the actor's time restarts a route from its start. It does nothing
		/// when there is no route.
		/// </summary>
		private void ResetBezierMovement()
		{
			if(_conductor.route == null) return;

			this.tp = 0.0f;
			this.tr = 0.0f;
			
			_link._time = 0.0f;
		}

		/// <summary>
		/// Switches from the mission camera to the CINEMA camera in third-person view.
		/// camera_object is only assigned inside AccellerateCinema, so it must have run once before
		/// this.
		/// </summary>
		private void EnableCameraView()
		{
			if(_conductor.route == null) return;

			MMissionManager._camera.active = false;
			GameContent.Cinema = true;
			camera_object.GetComponent<Camera> ().active = true;

            GuiManager.Instance.CameraView = CameraState.ThirdPerson;
            GameContent.Player.GetComponent<Helicopter>().Model.Visible = false;
            GameContent.Player.GetComponent<Helicopter>().Model.ShowHelicopterBody(true);
		}

		/// <summary>
		/// Подгоняем время под bezier route
		/// </summary>
		/// <param name="route">Route.</param>
        private void SetTimeToBezierRoute(MRouteData route)
        {
            // Applied only when the times and names arrays have the same length. Example: names
            // {A, B} with times {10, 20} gives route B a time of 20; if a name is listed twice,
            // the later time wins.
            if (_behaviour._way._times.Length == _behaviour._way._route_names.Length)
            {
                for (int i = 0; i < _behaviour._way._route_names.Length; i++)
                {
                    if (string.Equals(_behaviour._way._route_names[i], route._name))
                        route._time = _behaviour._way._times[i];
                }
		    }
		}
		#endregion

		#region MEXPOSEDMETHODS

		/// <summary>
		/// Advances the conductor to its next route. If one exists, its time is set, the curve
		/// progress is reset and the cinema view turns on; if none is left, nothing else happens.
		/// </summary>
		public void EnableCamera()
		{
            _conductor.NextRoute(false);

			if(_conductor.route != null)
			{
                SetTimeToBezierRoute(_conductor.route);
				ResetBezierMovement();
				EnableCameraView();
			}
		}

		/// <summary>
		/// Same as EnableCamera, but the route is chosen by name instead of being the next one.
		/// </summary>
		public void EnableCameraByRoute(string route_name)
		{
	 		_conductor.SetRoute(route_name);
			if(_conductor.route != null)
			{
                SetTimeToBezierRoute(_conductor.route);
				ResetBezierMovement();
				EnableCameraView();
			}
		}

		//направление пути
		public void MoveDirection(MReference.MoveDirection dir)
		{
			_direction = dir;

			switch (_direction)
			{
				case MReference.MoveDirection.FORWARD: curveStart = 0.0f; curveEnd = 0.9999f; break;
				case MReference.MoveDirection.REVERSE: curveStart = 0.9999f; curveEnd = 0.0f; break;
			}
		}
		#endregion MEXPOSEDMETHODS

		//метод выбирает движение по растоянию между безье курвами
		//самая важная часть
		private void AccellerateCinema ()
		{
			// Both parameters come from the same ratio of actor time to route time, eased
			// differently. At ratio 0.5 going forward, SmoothStep gives 0.5 for position, while
			// Coserp gives 0.9999 times (1 - cos(pi/4)), about 0.293, so the look target lags
			// behind the position.
			if(_conductor.route == null) return;
            rigidbody.useGravity = false;
			// Needs a child path camera/CINEMA under this object; it is looked up again every
			// frame.
			camera_object = gameObject.transform.Find("camera").transform.Find("CINEMA").transform;

			this.tp = Mathf.SmoothStep (curveStart, curveEnd, _link._time / _conductor.route._time);
			this.tr = Coserp (curveStart, curveEnd, _link._time / _conductor.route._time);

			this.transform.position = _conductor.route._bezier_position.GetPointAtTime(this.tp, false);

			if(_conductor.route._bezier_rotation != null)
				this.transform.LookAt(_conductor.route._bezier_rotation.GetPointAtTime(this.tr, false));

			// End detection compares curveEnd against the same constants MoveDirection assigns, 0.0f and
			// 0.9999f. Changing those constants in one place only means StopCinema is never
			// reached.
			if ((curveEnd == 0.0f && tp <= curveEnd) || (curveEnd == 0.9999f && tp >= curveEnd))
				if (GameContent.Cinema)
					StopCinema();
			
			// StopCinema calls EnableCamera, which can replace or clear the route, so it is
			// checked again here.
			if(_conductor.route == null) return;
			if (GameContent.Player != null && MMissionManager.Intro)
			{
				// During an intro, the player is placed 35 units beyond the curve's end, along the
				// direction of its last stretch from 0.9 to 0.999. It is then given the mission's
				// stored player rotation.
				GameContent.Player.transform.position = _conductor.route._bezier_position.GetPointAtTime(0.9999f);
				GameContent.Player.transform.position += (_conductor.route._bezier_position.GetPointAtTime(0.999f) - _conductor.route._bezier_position.GetPointAtTime(0.9f)).normalized*35.0f;
				GameContent.Player.transform.LookAt(_conductor.route._bezier_position.GetPointAtTime(0.9999f) - _conductor.route._bezier_position.GetPointAtTime(0.9f) + GameContent.Player.transform.position);
				GameContent.Player.transform.rotation = MMissionManager._mission.PLAYER._rotation;
			}
		}

		/// <summary>
		/// Hands control back to the cockpit camera and clears the cinema and intro flags. It
		/// closes the first task whose name contains "Cinema" as complete, passing 10.0f, then
		/// calls EnableCamera so that a following route, if any, starts.
		/// </summary>
		private void StopCinema()
		{			
			Camera.main.active = false;
			MMissionManager._camera.active = true; 
			GameContent.Cinema = false;

			MMissionManager.Intro = false;

            GuiManager.Instance.CameraView = CameraState.InCockpit;

			if(MMissionManager._mission != null)
			{
				MTask task = MMissionManager._mission.TASKS.Find(delegate(MTask item) { return item._name.IndexOf("Cinema") >= 0; });
				if(task != null)
					task.Close(MReference.TaskStatus.COMPLETE, 10.0f);
			}

            GameContent.Player.GetComponent<Helicopter>().Model.Visible = false;
            GameContent.Player.GetComponent<Helicopter>().Model.Visible = true;
            GameContent.Player.GetComponent<Helicopter>().Model.ShowHelicopterBody(false);

            EnableCamera();
		}
		/// <summary>
		/// Children are gathered into a list first and destroyed afterwards, so the transform being
		/// enumerated is not changed during the loop.
		/// </summary>
		public void DeleteChildren()
		{
			List<GameObject> toDelete = new List<GameObject>();
			foreach (Transform child in transform.Find("camera").Find("CINEMA"))
				toDelete.Add(child.gameObject);
			
			
			foreach (GameObject child in toDelete)
				DestroyImmediate(child.gameObject);
		}

		#region STATIC
		/// <summary>
		/// Eases out: a value of 0.5 gives sin(pi/4), about 0.707 of the way from start to end.
		/// </summary>
		public static float Sinerp(float start, float end, float value)
	 	{
	    	return Mathf.Lerp(start, end, Mathf.Sin(value * Mathf.PI * 0.5f));
	 	}
 
 		/// <summary>
 		/// Eases in: a value of 0.5 gives 1 - cos(pi/4), about 0.293 of the way, and a value of 1
 		/// reaches end.
 		/// </summary>
 		public static float Coserp(float start, float end, float value)
	 	{
	   		return Mathf.Lerp(start, end, 1.0f - Mathf.Cos(value * Mathf.PI * 0.5f));
	 	}
		#endregion STATIC
		#endregion MOVERMETHODS

		#region MOVEROLDPOSITION
		//сохраняем старую позицию модели
		private void OldPosition()
		{
			_save.x = this.transform.position.x;
			_save.y = this.transform.position.y;
			_save.z = this.transform.position.z;
		}

		#region SEACRAFTFUCKINGROTATION
		/// <summary>
        /// Поворот корабля - для поворота вертолетов и подлодок по точкам
		/// </summary>
        private void CurrentTempRotation()
		{
			// Copies the current waypoint's position into temprot, which AccellerateVehicle then
			// flattens to the object's own height.
			temprot.x = _conductor.waypoint._position.x;
			temprot.y = _conductor.waypoint._position.y;
			temprot.z = _conductor.waypoint._position.z;
		}
		#endregion SEACRAFTFUCKINGROTATION

		#region BUFPOSITION
        /// <summary>
        /// Сохраняем позицию, и возвращаем её обратно - отменяем гравитацию, физически невозможно сделать условие c waypoint
        /// for Assets.Scripts.MActions
        /// </summary>
		private void BufPosition()
		{
			// Copied each frame, so buff_position always equals the position last saved by
			// OldPosition.
			buff_position.x = _save.x;
			buff_position.y = _save.y;
			buff_position.z = _save.z;
		}
		#endregion BUFPOSITION

		#endregion MOVEROLDPOSITION
    }
	#endregion MMOVER

	#region MPOINT

	[ExecuteInEditMode]
    public class MPoint : MonoBehaviour
    {
        public MRouteConstructor _link;
        public GameObject _gameObject;
        public float road;
        public bool _show;

        float addOffset = 100;

        void Start()
        {
            
        }

        /// <summary>
        /// Returns the unit vector pointing from b to a, or Vector3.forward when either object is
        /// missing or destroyed.
        /// </summary>
        Vector3 getDirection(GameObject a, GameObject b)
        {
            if (a && b)
            {
                Vector3 direction = a.transform.position - b.transform.position;
                direction.Normalize();
                return direction;
            }
            else return Vector3.forward;
        }
    }
	#endregion MPOINT

	#region MPOINTROTATION

	[ExecuteInEditMode]
    public class MPointRotation : MonoBehaviour
    {
        public MRouteConstructor _link;
        public GameObject _gameObject;
        public float road;

        float addOffset = 100;

        void Start()
        {
            
        }

        /// <summary>
        /// Same rule as in MPoint: the unit vector from b to a, otherwise Vector3.forward.
        /// </summary>
        Vector3 getDirection(GameObject a, GameObject b)
        {
            if (a && b)
            {
                Vector3 direction = a.transform.position - b.transform.position;
                direction.Normalize();
                return direction;
            }
            else return Vector3.forward;
        }
    }
	#endregion MPOINTROTATION

	#region MROUTE

	/// <summary>
    /// Вставляем в качестве дочернего объекта, далее - console
    /// </summary>
    [ExecuteInEditMode]
    public class MRoute : MonoBehaviour
    {
        public MRoute Next;
        public MRoute Prev;

        public MReference.MoveDirection TypeNext;
        public MReference.MoveDirection TypePrev;

        public MWaypoint begin;
        public MWaypoint end;

        public List<MWaypoint> _waypoints;

        public Color _color = Color.yellow;

        public bool visible;

        /// <summary>
        /// The Length setter only logs a warning above this value; a longer length is still stored.
        /// </summary>
        public static int MAX_LENGTH = 200;

        public int length;
        public int Length
        {
            get { return length; }
            set
            {
                if (value > MAX_LENGTH)
                    Debug.LogWarning("Warning - Spline length greater than max spline length");
                length = value;
            }
        }

        /// <summary>
        /// Fills only the ends that are missing. begin becomes a child with no Prev and end a child
        /// with no Next; with several candidates, the last one in GetComponentsInChildren order
        /// wins. Returns true if at least one end is set.
        /// </summary>
        public bool Find()
        {
            MWaypoint[] waypoints = GetComponentsInChildren<MWaypoint>();
            if (!begin)
            {
                foreach (MWaypoint point in waypoints)
                {
                    if (!point.Prev)
                    {
                        begin = point;
                    }
                }
            }

            if (!end)
            {
                foreach (MWaypoint point in waypoints)
                {
                    if (!point.Next)
                    {
                        end = point;
                    }
                }
            }

            return (begin || end);
        }

        /// <summary>
        /// Walks the Next links from begin, numbering the waypoints 0, 1, 2 and so on and renaming
        /// each one to its number. Waypoints that can't be reached from begin keep their old ids.
        /// Returns false when there is no begin.
        /// </summary>
        public bool RefreshOrder()
        {
            if (begin != null)
            {
                int i = 0;
                begin._id = i++;
                begin.transform.name = begin._id.ToString();

                for (MWaypoint point = begin.Next; point != null; point = point.Next)
                {
                    point._id = i;
                    point.transform.name = point._id.ToString();
                    i++;
                }
                return true;
            }

            return false;
        }

        MWaypoint temp;

        /// <summary>
        /// Steps index times along Next from begin. Index 2 gives begin.Next.Next; an index past
        /// the end, or a route with no begin, gives null; a negative index returns begin.
        /// </summary>
        public MWaypoint this[int index]
        {
            get
            {
                if (begin)
                {
                    temp = begin;
                }
                else
                {
                    temp = null;
                }

                if (temp)
                {
                    while (temp != null && index-- > 0)
                        temp = temp.Next;
                }

                return temp;
            }
        }

        /// <summary>
        /// Increases Length, takes the vertex as an end if it lacks a Next or a Prev, then refills
        /// the ends and renumbers. The vertex's Next and Prev links must already be set, because
        /// nothing here links it.
        /// </summary>
        public void AddVert(MWaypoint vert)
        {
            Length += 1;

            if (!vert.Next)
                end = vert;

            if (!vert.Prev)
                begin = vert;

            Find();
            RefreshOrder();
        }
    }
	#endregion MROUTE
}
