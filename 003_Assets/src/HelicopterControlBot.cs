/*
 * Flies a computer-controlled helicopter through a three-state machine: Find wanders between
 * random waypoints, Attack chases and shoots an enemy, and Death spins down. Each Update first
 * lets the current state's method set four axis values, then runs the same flight model as the
 * player helicopter, with lower speed limits and slower body tilt, and fires only while in Attack.
 * makeDamage and OnCollisionEnter also change state: damage from another team starts Attack,
 * health at zero or below starts Death, and a crash on layer 4 either destroys the bot or sends it
 * back to Find with a new waypoint.
 */
using System;
using UnityEngine;

public class HelicopterControlBot : PlayerGameObject
{
	private const float fireSpray = 0.005f;
	/// <summary>
	/// Set from outside; while it is null the bot never enters Attack, and updateAttack drops back
	/// to Find.
	/// </summary>
	public Transform enemy = null;
	/// <summary>
	/// The point the bot steers toward: a random waypoint in Find, or the enemy's position in
	/// Attack.
	/// </summary>
	public Vector3 pointTarget;
	private float axisForward;
	private float axisHorizontal;
	private float axisRotation;
	private float axisVertical;
	private Transform body;
	private Quaternion bodyRotation;
	private Vector3 bodyRotationCurrent;
	private HelicopterBotState botState;
	private EffFire effFireLeft;
	private EffFire effFireRight;
	private EffRocketStart effRocketLeft;
	private EffRocketStart effRocketRight;
	private bool fireLeft;
	private int fireQueue;
	private float fireTimeout;
	private Vector3 force;
	private Vector3 forceLimits;
	private bool isFire;
	private bool isRocket;
	/// <summary>
	/// The enemy position last seen with a clear line of sight; when the enemy is lost it becomes
	/// the waypoint, but only once lastEnemyPosSetted is true.
	/// </summary>
	private Vector3 lastEnemyPos;
	private bool lastEnemyPosSetted;
	private Transform model;
	private Vector3 modelRotationCurrent;
	private bool rocketLeft;
	private float rocketTimeout;
	private float rotation;
	private GameObject smokeDeath;

	/// <summary>
	/// Death starts only once, because the state check stops a second smoke effect from spawning.
	/// While health stays above zero, a hit from another team switches to Attack; owner is
	/// dereferenced only on that path.
	/// </summary>
	public override void makeDamage(float damage, PlayerGameObject owner)
	{
		health -= damage;
		if (health <= 0f)
		{
			if (botState != HelicopterBotState.Death)
			{
				botState = HelicopterBotState.Death;
				smokeDeath = (GameObject)Instantiate(Resources.Load("Prefabs/heli_smoke"));
				smokeDeath.transform.parent = transform;
				smokeDeath.transform.localPosition = Vector3.zero;
			}
		}
		else if (owner.getTeam() != team)
		{
			botState = HelicopterBotState.Attack;
		}
	}

	/// <summary>
	/// A hit on layer 4 during Death spawns an explosion at the body, detaches the smoke and stops
	/// it emitting so its particles outlive the bot, then destroys the bot. In any other state it
	/// returns to Find with a fresh waypoint.
	/// </summary>
	private void OnCollisionEnter(Collision collisionInfo)
	{
		if (collisionInfo.gameObject.layer == 4)
		{
			if (botState == HelicopterBotState.Death)
			{
				GameObject explosion = (GameObject)Instantiate(Resources.Load("Prefabs/rocket_kill"));
				explosion.transform.position = body.position;
				smokeDeath.transform.parent = null;
				smokeDeath.particleEmitter.emit = false;
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				botState = HelicopterBotState.Find;
				updateTarget();
			}
		}
	}

	private void Start()
	{
		init(100f, 100f, 1);
		initBullet(1f, 1000, 1000);
		initRocket(20f, 10, 10);
		model = transform.FindChild("model");
		body = model.FindChild("bodyObject");
		bodyRotation = body.localRotation;
		modelRotationCurrent = Vector3.zero;
		bodyRotationCurrent = Vector3.zero;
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
		// Tighter limits than the player's (1.5 vertical and 0.5 forward), so the bot flies
		// slower.
		forceLimits = new Vector3(0.005f, 1.5f, 0.5f);
		fireTimeout = 0f;
		rocketTimeout = 0f;
		// Starting the target at its own position makes the first updateControl see a distance
		// under 0.75 and pick a real waypoint.
		pointTarget = transform.position;
		isFire = false;
		isRocket = false;
		lastEnemyPosSetted = false;
		botState = HelicopterBotState.Find;
	}

	private void Update()
	{
		// The state methods only set the axis fields; the shared code below turns them into
		// motion.
		switch (botState)
		{
		case HelicopterBotState.Find:
			updateControl();
			break;
		case HelicopterBotState.Attack:
			updateAttack();
			break;
		case HelicopterBotState.Death:
			updateDeath();
			break;
		}
		// The player's response curve again: below 1 the value is squared with its sign kept, so
		// the Death spin of 5 passes through unchanged.
		if (Mathf.Abs(axisForward) < 1f)
		{
			axisForward = axisForward * axisForward * Mathf.Sign(axisForward);
		}
		if (Mathf.Abs(axisRotation) < 1f)
		{
			axisRotation = axisRotation * axisRotation * Mathf.Sign(axisRotation);
		}
		force.x = 0.5f * axisHorizontal * Time.unscaledDeltaTime;
		force.y += 0.75f * axisVertical * Time.unscaledDeltaTime;
		force.z += 1.5f * axisForward * Time.unscaledDeltaTime;
		rotation = 30f * axisRotation * Time.unscaledDeltaTime;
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
		Vector3 translation = new Vector3(force.x, force.y * Time.unscaledDeltaTime, force.z * Time.unscaledDeltaTime);
		transform.Translate(translation);
		transform.Rotate(Vector3.up, rotation);
		body.localRotation = bodyRotation;
		modelRotationCurrent.z += (15f * (force.z / forceLimits.z) - modelRotationCurrent.z) * 2f * Time.unscaledDeltaTime;
		modelRotationCurrent.x += (25f * axisHorizontal - modelRotationCurrent.x) * 4f * Time.unscaledDeltaTime;
		modelRotationCurrent.y += (axisRotation - modelRotationCurrent.y) * 4f * Time.unscaledDeltaTime;
		bodyRotationCurrent.z += (15f * (force.z / forceLimits.z) - bodyRotationCurrent.z) * 0.5f * Time.unscaledDeltaTime;
		bodyRotationCurrent.x += (25f * axisHorizontal - bodyRotationCurrent.x) * 1f * Time.unscaledDeltaTime;
		bodyRotationCurrent.y += (axisRotation - bodyRotationCurrent.y) * 1f * Time.unscaledDeltaTime;
		body.Rotate(Vector3.right, bodyRotationCurrent.z);
		body.Rotate(Vector3.forward, -bodyRotationCurrent.x);
		body.Rotate(Vector3.up, 10f * bodyRotationCurrent.y);
		body.Rotate(Vector3.forward, -20f * bodyRotationCurrent.y);
		// Find and Death end here, so only Attack fires.
		if (botState != HelicopterBotState.Attack)
		{
			return;
		}
		fireTimeout += Time.unscaledDeltaTime;
		// The bot fires half as often as the player (every 0.1 s); isFire refills a three-shot
		// burst in the same way.
		if (fireTimeout >= 0.1f)
		{
			if (isFire && fireQueue < 3)
			{
				fireQueue = 3;
			}
			if (fireQueue > 0)
			{
				fireQueue--;
				fireTimeout = 0f;
				effFireLeft.Shoot();
				effFireRight.Shoot();
				if (fireLeft)
				{
					GameObject bullet = (GameObject)Instantiate(Resources.Load("Prefabs/bullet"));
					bullet.transform.position = effFireLeft.transform.position;
					// Each bullet aims at a point 0.1 below the enemy's position, measured from
					// its own muzzle, plus the same small random spread.
					bullet.transform.forward = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effFireLeft.transform.position);
					bullet.rigidbody.velocity = (Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effFireLeft.transform.position) + UnityEngine.Random.onUnitSphere * fireSpray) * 10f;
					bullet.GetComponent<BulletWeapon>().init(this, damageBullet);
					bullet.constantForce.force = Vector3.down * 0.4f;
				}
				else
				{
					GameObject bullet = (GameObject)Instantiate(Resources.Load("Prefabs/bullet"));
					bullet.transform.position = effFireRight.transform.position;
					bullet.transform.forward = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effFireRight.transform.position);
					bullet.rigidbody.velocity = (Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effFireRight.transform.position) + UnityEngine.Random.onUnitSphere * fireSpray) * 10f;
					bullet.GetComponent<BulletWeapon>().init(this, damageBullet);
					bullet.constantForce.force = Vector3.down * 0.4f;
				}
				fireLeft = !fireLeft;
			}
		}
		rocketTimeout += Time.unscaledDeltaTime;
		// Rockets leave at most every 2.5 s while isRocket is set, alternating sides and aimed
		// like the bullets at speed 6.
		if (!(rocketTimeout >= 2.5f) || !isRocket)
		{
			return;
		}
		rocketTimeout = 0f;
		if (rocketLeft)
		{
			effRocketLeft.Shoot();
			GameObject rocket = (GameObject)Instantiate(Resources.Load("Prefabs/rocket_smoke"));
			rocket.transform.position = effRocketLeft.transform.position;
			rocket.transform.forward = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effRocketLeft.transform.position);
			rocket.rigidbody.velocity = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effRocketLeft.transform.position) * 6f;
			rocket.GetComponent<RocketWeapon>().init(this, damageRocket);
		}
		else
		{
			effRocketRight.Shoot();
			GameObject rocket = (GameObject)Instantiate(Resources.Load("Prefabs/rocket_smoke"));
			rocket.transform.position = effRocketRight.transform.position;
			rocket.transform.forward = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effRocketRight.transform.position);
			rocket.rigidbody.velocity = Vector3.Normalize(enemy.position - Vector3.up * 0.1f - effRocketRight.transform.position) * 6f;
			rocket.GetComponent<RocketWeapon>().init(this, damageRocket);
		}
		rocketLeft = !rocketLeft;
	}

	/// <summary>
	/// Steers toward the enemy on the horizontal plane. Attack drops back to Find when the enemy is
	/// gone, farther than 10, at an angle over 170 degrees, or hidden by a raycast hit.
	/// </summary>
	private void updateAttack()
	{
		if (enemy == null)
		{
			botState = HelicopterBotState.Find;
			return;
		}
		pointTarget = enemy.position;
		Vector3 position = transform.position;
		Vector3 forward = transform.forward.normalized;
		Vector3 right = transform.right.normalized;
		Vector3 flatToTarget = pointTarget - position;
		// Climbs or descends at a fixed 0.3 to match the target's height.
		if (pointTarget.y > position.y)
		{
			axisVertical = 0.3f;
		}
		else
		{
			axisVertical = -0.3f;
		}
		forward.y = 0f;
		right.y = 0f;
		flatToTarget.y = 0f;
		// Angles are measured with the y part removed, so they only compare headings on the
		// horizontal plane.
		float angle = Vector3.Angle(forward, flatToTarget);
		float rightAngle = Vector3.Angle(right, flatToTarget);
		// Beyond 3 units it closes in and inside 3 it backs off, scaled by facing: angle 45° gives
		// ±0.25, and angle 180° flips the sign.
		if ((pointTarget - position).magnitude > 3f)
		{
			axisForward = (1f - angle / 90f) * 0.5f;
		}
		else
		{
			axisForward = -(1f - angle / 90f) * 0.5f;
		}
		// A right-axis angle over 90° means the target is on the left, so yaw is negative; e.g.
		// angle 90° gives a magnitude of 2.
		if (rightAngle > 90f)
		{
			axisRotation = -4f * angle / 180f;
		}
		else
		{
			axisRotation = 4f * angle / 180f;
		}
		// -flatToTarget points from the enemy to the bot, so this checks which side of the enemy's
		// right axis the bot is on and sets the strafe direction.
		float enemyRightAngle = Vector3.Angle(enemy.right, -flatToTarget);
		if (enemyRightAngle > 90f)
		{
			axisHorizontal = (1f - angle / 90f) * 0.3f;
		}
		else
		{
			axisHorizontal = -(1f - angle / 90f) * 0.3f;
		}
		float maxAngle = 170f;
		float maxDistance = 10f;
		Vector3 toTarget = pointTarget - transform.position;
		// Out of range or nearly behind: the bot falls back to Find, but there is no return here,
		// so the line-of-sight test below still runs.
		if (toTarget.magnitude > maxDistance || Vector3.Angle(toTarget, transform.forward) > maxAngle)
		{
			if (lastEnemyPosSetted)
			{
				pointTarget = lastEnemyPos;
			}
			botState = HelicopterBotState.Find;
			isFire = false;
			isRocket = false;
		}
		toTarget = pointTarget - body.position;
		Ray ray = new Ray(body.position, toTarget);
		// Casts against all layers up to 0.5 short of the target, with a floor of 0.5; anything in
		// between counts as lost sight.
		if (Physics.Raycast(ray, Mathf.Max(0.5f, toTarget.magnitude - 0.5f)))
		{
			if (lastEnemyPosSetted)
			{
				pointTarget = lastEnemyPos;
			}
			botState = HelicopterBotState.Find;
			isFire = false;
			isRocket = false;
			return;
		}
		lastEnemyPos = pointTarget;
		lastEnemyPosSetted = true;
		// This angle is in 3D, height included; the bot opens fire only when the enemy is within
		// 15° of its nose.
		angle = Vector3.Angle(transform.forward.normalized, pointTarget - position);
		if (angle < 15f)
		{
			isFire = true;
			isRocket = true;
		}
		else
		{
			isFire = false;
			isRocket = false;
		}
	}

	/// <summary>
	/// Find state: steers toward pointTarget and switches to Attack when an enemy comes close and
	/// in front.
	/// </summary>
	private void updateControl()
	{
		// Closer than 0.75 counts as reaching the waypoint, so a new one is picked.
		if ((pointTarget - transform.position).magnitude < 0.75f)
		{
			updateTarget();
		}
		Vector3 position = transform.position;
		Vector3 forward = transform.forward.normalized;
		Vector3 right = transform.right.normalized;
		Vector3 flatToTarget = pointTarget - position;
		if (pointTarget.y > position.y)
		{
			axisVertical = 0.3f;
		}
		else
		{
			axisVertical = -0.3f;
		}
		forward.y = 0f;
		right.y = 0f;
		flatToTarget.y = 0f;
		float angle = Vector3.Angle(forward, flatToTarget);
		float rightAngle = Vector3.Angle(right, flatToTarget);
		// Always drives forward while facing the waypoint; a waypoint more than 90° off gives
		// negative drive, and it turns harder here (factor 5) than in Attack.
		axisForward = (1f - angle / 90f) * 0.5f;
		if (rightAngle > 90f)
		{
			axisRotation = -5f * angle / 180f;
		}
		else
		{
			axisRotation = 5f * angle / 180f;
		}
		Vector3 toTarget = pointTarget - body.position;
		Ray ray = new Ray(body.position, toTarget);
		// Mask 16 is layer 4 only; anything on it within 0.5 toward the target makes the bot
		// choose another waypoint.
		if (Physics.Raycast(ray, out var _, 0.5f, 16))
		{
			updateTarget();
		}
		float maxAngle = 90f;
		float maxDistance = 5f;
		if (enemy == null)
		{
			return;
		}
		toTarget = enemy.position - transform.position;
		// An enemy closer than 5 and less than 90° off the nose starts Attack.
		if (toTarget.magnitude < maxDistance && Vector3.Angle(toTarget, transform.forward) < maxAngle)
		{
			botState = HelicopterBotState.Attack;
		}
	}

	/// <summary>
	/// Death state: no forward or sideways input, a steady descent and a fixed spin, until a layer
	/// 4 collision destroys the bot.
	/// </summary>
	private void updateDeath()
	{
		axisForward = 0f;
		axisHorizontal = 0f;
		axisVertical = -1.5f;
		axisRotation = 5f;
	}

	/// <summary>
	/// Picks a random waypoint offset along the body's own axes: right -2 to 10, forward -12 to 8,
	/// up 0.5 to 2. A radius-1 sphere cast on layer 4 over at most 3 units checks it. After 50
	/// blocked tries, the loop breaks on the 51st candidate before checking it, so that point is
	/// kept even if it is blocked.
	/// </summary>
	private void updateTarget()
	{
		int tries = 0;
		bool isClear = false;
		Vector3 direction;
		Ray ray;
		do
		{
			direction = body.right * UnityEngine.Random.Range(-2f, 10f) + body.forward * UnityEngine.Random.Range(-12f, 8f) + body.up * UnityEngine.Random.Range(0.5f, 2f);
			pointTarget = direction + body.position;
			ray = new Ray(body.position, direction);
			tries++;
			if (tries > 50)
			{
				break;
			}
			isClear = true;
			if (Physics.SphereCast(ray, 1f, Mathf.Min(direction.magnitude, 3f), 16))
			{
				isClear = false;
			}
		}
		while (!isClear);
	}
}
