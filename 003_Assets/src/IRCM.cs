/*
 * Moves a short-lived object launched from a helicopter. Init places it 8 units below the given
 * point and aims it sideways (left or right) with some backward drift and random upward drift.
 * Each frame it moves along a sideways push that weakens over its life and a downward pull that
 * grows, while a child trail jitters more and more. It ends after 10 s or on Hit by raising
 * OnIRCMDestroy, which Init links to IRCMManager. Nothing moves until Init has run.
 */
using UnityEngine;

public class IRCM : UnityBehaviour
{
	public delegate void DestroyDelegate(IRCM ircm);

	private const float MaxLifeTime = 10f;

	private float lifeTime;

	private Vector3 directionForward;

	private Transform goTransform;

	private Transform trailTransform;

	private Transform heliTransform;

	private bool died;

	private Vector3 randTrail;

	private Vector3 direction;

	public float dirSpeed = 0.12f;

	public float downSpeed = 1f;

	public float randomDirFactor = 0.1f;

	private int parentId = -1;

	private bool isInited;

	public int UniqueId { get; private set; }

	public int ParentId => parentId;

	public Vector3 Position => goTransform.position;

	public bool IsInited => isInited;

	public event DestroyDelegate OnIRCMDestroy;

	public void Init(int helicopterId, Vector3 position, Vector3 vectorUp, Vector3 heliForward, float heliSpeed, int uid, bool right = false)
	{
		position.y -= 8f;
		// A random bonus per instance stops the objects from moving in step with each other.
		dirSpeed += UnityEngine.Random.value * randomDirFactor;
		downSpeed += UnityEngine.Random.value * randomDirFactor;
		UniqueId = uid;
		parentId = helicopterId;
		directionForward = heliForward;
		goTransform = base.gameObject.transform;
		goTransform.position = position;
		trailTransform = goTransform.GetChild(0).transform;
		Helicopter helicopter = PlayerFactory.GetHelicopter(parentId);
		if (helicopter != null)
		{
			heliTransform = helicopter.Transform;
		}
		if (right)
		{
			// The order of the cross product chooses the side, so right flips the direction.
			direction = Vector3.Cross(directionForward, vectorUp).normalized;
		}
		else
		{
			direction = Vector3.Cross(vectorUp, directionForward).normalized;
		}
		// Half the helicopter's speed is taken off along its forward axis, and then a random
		// upward part up to 1 is added.
		direction -= heliForward.normalized * heliSpeed / 2f;
		direction += vectorUp.normalized * UnityEngine.Random.value;
		OnIRCMDestroy += IRCMManager.OnIRCMDestroy;
		// The first step is doubled to push the object away from its launch point.
		Move(2f);
		isInited = true;
	}

	public void Hit()
	{
		DestroyThis();
	}

	/// <summary>
	/// Returns float.MaxValue before Init or after the transform is gone, so such an instance
	/// counts as farthest away.
	/// </summary>
	public float GetSquaredDistanceTo(Vector3 point)
	{
		if ((bool)goTransform && isInited)
		{
			return (goTransform.position - point).sqrMagnitude;
		}
		return float.MaxValue;
	}

	protected override void Update()
	{
		if (!isInited)
		{
			return;
		}
		Move();
		lifeTime += Time.unscaledDeltaTime;
		if (lifeTime > MaxLifeTime)
		{
			DestroyThis();
		}
	}

	private void Move(float power = 1f)
	{
		if (!died && isInited)
		{
			// Moves by a fixed amount each frame, not scaled by time. E.g. dirSpeed 0.12 and
			// lifeTime 5 give direction×0.6 plus down×5×downSpeed, and the sideways part reaches
			// zero at 10 s.
			goTransform.position += (direction * (MaxLifeTime - lifeTime) * dirSpeed + Vector3.down * lifeTime * downSpeed) * power;
			randTrail.x = UnityEngine.Random.value;
			randTrail.z = UnityEngine.Random.value;
			trailTransform.position = goTransform.position + randTrail * lifeTime;
			if ((bool)heliTransform)
			{
				// 2500 is 50 squared, so the object is handed to IRCMManager.RemoveIRCM once it is
				// more than 50 units from its helicopter.
				if (GetSquaredDistanceTo(heliTransform.position) > 2500f)
				{
					IRCMManager.RemoveIRCM(this);
				}
			}
			else
			{
				// If the helicopter was not found earlier, the lookup is tried again each frame.
				Helicopter helicopter = PlayerFactory.GetHelicopter(parentId);
				if (helicopter != null)
				{
					heliTransform = helicopter.Transform;
				}
			}
		}
	}

	private void Die()
	{
		died = true;
	}

	/// <summary>
	/// Raises the destroy event before destroying the game object.
	/// </summary>
	private void DestroyThis()
	{
		if (this.OnIRCMDestroy != null)
		{
			this.OnIRCMDestroy(this);
		}
		Object.Destroy(base.gameObject);
	}
}
