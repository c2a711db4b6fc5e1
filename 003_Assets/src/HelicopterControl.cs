/*
 * Flies a player helicopter from a virtual joystick and device tilt, and fires its guns and
 * rockets. Start must run first: it finds the model, body and camera child transforms and spawns
 * the muzzle effects that Update later uses as shot origins. Each Update turns the inputs into a
 * damped, clamped velocity, moves and yaws the transform, then tilts the body and camera with
 * smoothed lag. Bullets and rockets alternate between the left and right muzzles. All timing uses
 * unscaled delta time, so Time.timeScale does not affect it.
 */
using System;
using UnityEngine;

public class HelicopterControl : PlayerGameObject
{
	private const float fireSpray = 0.005f;
	/// <summary>
	/// x is a per-frame sideways step, while y and z are velocities that build up across frames and
	/// are damped.
	/// </summary>
	private Vector3 force = Vector3.zero;
	/// <summary>
	/// Only y and z are clamped against these limits in Update.
	/// </summary>
	private Vector3 forceLimits;
	private float rotation;
	private Transform model = null;
	public Transform body = null;
	private Transform cameraTransform = null;
	private Quaternion bodyRotation;
	private Quaternion cameraRotation;
	/// <summary>
	/// Smoothed tilt angles for the camera; they follow the input faster (rates 2 and 4) than
	/// bodyRotationCurrent does (0.75 and 1.5).
	/// </summary>
	private Vector3 modelRotationCurrent;
	private Vector3 bodyRotationCurrent;
	private EffRocketStart effRocketLeft;
	private EffRocketStart effRocketRight;
	private EffFire effFireLeft;
	private EffFire effFireRight;
	public Joystick joy;
	public GameButton btnFire;
	public GameButton btnRocket;
	public GUIHealth guiHealth;
	/// <summary>
	/// The device acceleration read in Start, treated as neutral tilt so that the starting pose
	/// gives zero forward and yaw input.
	/// </summary>
	private Vector3 calibration;
	private float fireTimeout;
	/// <summary>
	/// Shots still owed in the current burst; each shot lowers it by one, and holding fire tops it
	/// back up to 3.
	/// </summary>
	private int fireQueue;
	private bool fireLeft;
	private float rocketTimeout;
	private bool rocketLeft;
	private float fpsTimer;

	/// <summary>
	/// Finds the camera transform itself if it is still null, so it also works before Start has
	/// run, then turns off the Camera on its "camera" child.
	/// </summary>
	public void DisableCamera()
	{
		if (cameraTransform == null)
		{
			cameraTransform = transform.FindChild("model").FindChild("cameraObject");
		}
		cameraTransform.FindChild("camera").GetComponent<Camera>().enabled = false;
	}

	private void Start()
	{

		//初始化
		EnableUserInput = true;
		init(100f, 100f, 0);
		initBullet(1f, 1000, 1000);
		initRocket(20f, 10, 10);
		calibration = Input.acceleration;
		guiHealth.text.text = ((int)health).ToString();
		model = transform.FindChild("model");
		body = model.FindChild("bodyObject");
		cameraTransform = model.FindChild("cameraObject");
		// Rest rotations are kept because Update restores them every frame before adding tilt,
		// which stops the rotations from piling up.
		bodyRotation = body.localRotation;
		cameraRotation = cameraTransform.localRotation;
		modelRotationCurrent = Vector3.zero;
		bodyRotationCurrent = Vector3.zero;
		// Each effect prefab is parented to a named mount point at zero local offset; its
		// transform later gives a shot's start position and direction.
		Transform glowPoint = body.FindChild("body").FindChild("fire_left");
		GameObject effObject = (GameObject)Instantiate(Resources.Load("Prefabs/eff bullet_start"));
		effObject.transform.parent = glowPoint;
		effObject.transform.localPosition = Vector3.zero;
		effFireLeft = effObject.GetComponent<EffFire>();
		glowPoint = body.FindChild("body").FindChild("fire_right");
		effObject = (GameObject)Instantiate(Resources.Load("Prefabs/eff bullet_start"));
		effObject.transform.parent = glowPoint;
		effObject.transform.localPosition = Vector3.zero;
		effFireRight = effObject.GetComponent<EffFire>();
		glowPoint = body.FindChild("body").FindChild("rocket_start_left");
		effObject = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_start"));
		effObject.transform.parent = glowPoint;
		effObject.transform.localPosition = Vector3.zero;
		effRocketLeft = effObject.GetComponent<EffRocketStart>();
		glowPoint = body.FindChild("body").FindChild("rocket_start_right");
		effObject = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_start"));
		effObject.transform.parent = glowPoint;
		effObject.transform.localPosition = Vector3.zero;
		effRocketRight = effObject.GetComponent<EffRocketStart>();
		rotation = 0f;
		force = Vector3.zero;
		forceLimits = new Vector3(0.01f, 2.5f, 2f);
		fireTimeout = 0f;
		rocketTimeout = 0f;
	}

    public bool EnableUserInput { get; set; }

    private void Update()
	{
		if (EnableUserInput)
		{
			ShowFps();
			float axisHorizontal = joy.position.x;
			float axisVertical = joy.position.y;
			// Tilt relative to the calibration becomes forward and yaw input, with gains of 2 and
			// 2.5.
			float axisForward = (Input.acceleration - calibration).x * 2f;
			float axisRotation = -(Input.acceleration - calibration).y * 2.5f;
			// Below magnitude 1 the input is squared with its sign kept, which gives finer control
			// near neutral, e.g. 0.5 → 0.25 and -0.5 → -0.25; from 1 upward it stays linear.
			if (Mathf.Abs(axisForward) < 1f)
			{
				axisForward = axisForward * axisForward * Mathf.Sign(axisForward);
			}
			if (Mathf.Abs(axisRotation) < 1f)
			{
				axisRotation = axisRotation * axisRotation * Mathf.Sign(axisRotation);
			}
			// force.x is set rather than added to, so sideways motion stops as soon as the
			// joystick is centred.
			force.x = 0.5f * axisHorizontal * Time.unscaledDeltaTime;
			force.y += 0.75f * axisVertical * Time.unscaledDeltaTime;
			force.z += 1.5f * axisForward * Time.unscaledDeltaTime;
			rotation = 30f * axisRotation * Time.unscaledDeltaTime;
			// Frame-rate-scaled damping: at dt 0.02, y is multiplied by 0.96 and z by 0.99 each
			// frame.
			force.y = force.y * (1f - 2f * Time.unscaledDeltaTime);
			force.z = force.z * (1f - 0.5f * Time.unscaledDeltaTime);
			if (Mathf.Abs(force.y) > forceLimits.y)
			{
				force.y = Mathf.Sign(force.y) * forceLimits.y;
			}
			if (Mathf.Abs(force.z) > forceLimits.z)
			{
				force.z = Mathf.Sign(force.z) * forceLimits.z;
			}
			// y and z are velocities and are scaled by dt again here, while x already holds a
			// step; Translate moves along the helicopter's local axes.
			Vector3 translation = new Vector3(force.x, force.y * Time.unscaledDeltaTime, force.z * Time.unscaledDeltaTime);
			transform.Translate(translation);
			transform.Rotate(Vector3.up, rotation);
			// Resetting to the rest rotation before the Rotate calls below keeps the tilt absolute
			// instead of cumulative.
			body.localRotation = bodyRotation;
			cameraTransform.localRotation = cameraRotation;
			// Exponential approach toward 15° times the share of top forward speed, e.g. force.z 1
			// of limit 2 gives a target of 7.5°.
			modelRotationCurrent.z += (15f * (force.z / forceLimits.z) - modelRotationCurrent.z) * 2f * Time.unscaledDeltaTime;
			modelRotationCurrent.x += (25f * axisHorizontal - modelRotationCurrent.x) * 4f * Time.unscaledDeltaTime;
			modelRotationCurrent.y += (axisRotation - modelRotationCurrent.y) * 4f * Time.unscaledDeltaTime;
			bodyRotationCurrent.z += (15f * (force.z / forceLimits.z) - bodyRotationCurrent.z) * 0.75f * Time.unscaledDeltaTime;
			bodyRotationCurrent.x += (25f * axisHorizontal - bodyRotationCurrent.x) * 1.5f * Time.unscaledDeltaTime;
			bodyRotationCurrent.y += (axisRotation - bodyRotationCurrent.y) * 1.5f * Time.unscaledDeltaTime;
			body.Rotate(Vector3.right, bodyRotationCurrent.z);
			body.Rotate(Vector3.forward, -bodyRotationCurrent.x);
			body.Rotate(Vector3.up, 10f * bodyRotationCurrent.y);
			body.Rotate(Vector3.forward, -20f * bodyRotationCurrent.y);
			cameraTransform.Rotate(Vector3.right, modelRotationCurrent.z);
			cameraTransform.Rotate(Vector3.forward, -modelRotationCurrent.x);
			cameraTransform.Rotate(Vector3.up, -10f * modelRotationCurrent.y);
			cameraTransform.Rotate(Vector3.forward, -20f * modelRotationCurrent.y);
			// fireTimeout is reset only when a shot is fired, so it keeps growing while idle and
			// the first shot after a pause leaves at once.
			fireTimeout += Time.unscaledDeltaTime;
			if (fireTimeout >= 0.05f)
			{
				// A tap refills the queue to 3, so it gives three shots 0.05 s apart; holding
				// keeps refilling it, so fire is continuous.
				if (btnFire.isTouch && fireQueue < 3)
				{
					fireQueue = 3;
				}
				// In the editor the Fire1 axis also triggers fire.
				if (Application.isEditor && Input.GetAxis("Fire1") > 0f && fireQueue < 3)
				{
					fireQueue = 3;
				}
				if (fireQueue > 0)
				{
					fireQueue--;
					fireTimeout = 0f;
					effFireLeft.Shoot();
					effFireRight.Shoot();
					// Both muzzle flashes play, but only one bullet is spawned, taking turns
					// between the left and right muzzles through fireLeft.
					GameObject bullet = (GameObject)Instantiate(Resources.Load("Prefabs/eff bullet"));
					if (fireLeft)
					{
						bullet.transform.position = effFireLeft.transform.position;
						bullet.transform.forward = effFireLeft.transform.forward;
						// The random unit-sphere offset scaled by fireSpray adds a slight spread.
						bullet.rigidbody.velocity = (effFireLeft.transform.forward + UnityEngine.Random.onUnitSphere * fireSpray) * 10f;
					}
					else
					{
						bullet.transform.position = effFireRight.transform.position;
						bullet.transform.forward = effFireRight.transform.forward;
						bullet.rigidbody.velocity = (effFireRight.transform.forward + UnityEngine.Random.onUnitSphere * fireSpray) * 10f;
					}
					// The bullet is given this shooter and damageBullet; a constant 0.4 downward
					// force makes it drop along its path.
					bullet.GetComponent<BulletWeapon>().init(this, damageBullet);
					bullet.constantForce.force = Vector3.down * 0.4f;
					fireLeft = !fireLeft;
				}
			}
			rocketTimeout += Time.unscaledDeltaTime;
			// Holding the rocket button fires one rocket every 0.5 s, alternating sides, launched
			// along the mount's right axis at speed 6.
			if (rocketTimeout >= 0.5f && btnRocket.isTouch)
			{
				rocketTimeout = 0f;
				if (rocketLeft)
				{
					effRocketLeft.Shoot();
					GameObject rocket = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket"));
					rocket.transform.position = effRocketLeft.transform.position;
					rocket.transform.forward = effRocketLeft.transform.right;
					rocket.rigidbody.velocity = effRocketLeft.transform.right * 6f;
					rocket.GetComponent<RocketWeapon>().init(this, damageRocket);
				}
				else
				{
					effRocketRight.Shoot();
					GameObject rocket = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket"));
					rocket.transform.position = effRocketRight.transform.position;
					rocket.transform.forward = effRocketRight.transform.right;
					rocket.rigidbody.velocity = effRocketRight.transform.right * 6f;
					rocket.GetComponent<RocketWeapon>().init(this, damageRocket);
				}
				rocketLeft = !rocketLeft;
			}
		}
	}

	/// <summary>
	/// Every 0.5 s writes the rounded frame rate (1 / smoothDeltaTime, e.g. 0.0167 → 59) into the
	/// same label that Start filled with health.
	/// </summary>
	private void ShowFps()
	{
		fpsTimer -= Time.unscaledDeltaTime;
		if (fpsTimer < 0f)
		{
			fpsTimer = 0.5f;
			guiHealth.text.text = ((int)(1f / Time.smoothDeltaTime)).ToString();
		}
	}

	private void OnGUI()
	{
	}

	/// <summary>
	/// Takes damage off health and destroys the helicopter at zero or below; the owner argument is
	/// not read.
	/// </summary>
	public override void makeDamage(float damage, PlayerGameObject owner)
	{
		health -= damage;
		if (health <= 0f)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	/// <summary>
	/// Destroys the game object of any collider that enters this trigger.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		UnityEngine.Object.Destroy(other.gameObject);
	}
}
