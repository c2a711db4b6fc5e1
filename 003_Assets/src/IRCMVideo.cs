/*
 * Moves a spawned object sideways and downward each frame and destroys it after ten seconds. Init
 * sets the start point 8 units below the given position, randomizes both speeds, derives a
 * sideways direction from the forward vector, and registers the object in ActiveIRCM. Callers can
 * rank entries with GetSquaredDistanceTo and remove one with Hit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IRCMVideo : UnityBehaviour
{
    private const float MaxLifeTime = 10f;

	private float lifeTime;

	/// <summary>
	/// Holds each initialized instance until Hit or lifetime expiry removes it.
	/// </summary>
	public static List<IRCMVideo> ActiveIRCM = new List<IRCMVideo>();

    public float DirSpeed =0.12f;
    public float DownSpeed = 1.0f;
    public float RandomDirFactor = 0.1f;

	public int OwnerId { get; private set; }

	public Vector3 Position
	{
		get
		{
		    return goTransform.position;
		}
	}

	public bool IsInited
	{
		get
		{
			return isInited;
		}
	}

	private Vector3 directionForward;

	private Transform goTransform;
	private Transform trailTransform;
	private Transform heliTransform;

	private bool died;

	private Vector3 randTrail;

	private Vector3 direction;
	
	private bool isInited = false;

	public void Init(Vector3 position, Vector3 forward, int ownerId, bool right = false)
	{
		OwnerId = ownerId;
		position.y -= 8;
        // Random.value lies in 0..1, so with the defaults DirSpeed ends in 0.12..0.22 and
        // DownSpeed in 1.0..1.1.
        DirSpeed += UnityEngine.Random.value * RandomDirFactor;
        DownSpeed += UnityEngine.Random.value * RandomDirFactor;
		directionForward = forward;

		goTransform = gameObject.transform;
		goTransform.position = position;
		trailTransform = goTransform.GetChild(0).transform;

		// For forward (0,0,1) this branch gives (1,0,0) and the other (-1,0,0); a forward parallel
		// to up gives zero, leaving only the fall.
		if (!right)
		{
			direction = Vector3.Cross(Vector3.up, directionForward).normalized;
		}
		else
		{
			direction = Vector3.Cross(directionForward, Vector3.up).normalized;
		}

		Move(2f);


		isInited = true;

        ActiveIRCM.Add(this);
	}

	public void Hit()
	{
		ActiveIRCM.Remove(this);
		DestroyThis();
	}

	public float GetSquaredDistanceTo(Vector3 point)
	{
		// float.MaxValue before Init or after the transform is gone, so such entries rank last.
		if (isInited && goTransform != null)
		{
			return (goTransform.position - point).sqrMagnitude;
		}

		return Single.MaxValue;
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
		    ActiveIRCM.Remove(this);
			DestroyThis();
		}
	}

	private void Move(float power = 1)
	{
		if (died)
		{
			return;
		}

		if (!isInited)
		{
			return;
		}
        
		// Sideways speed falls linearly to zero over the lifetime while fall speed grows; at
		// lifeTime 5 with base speeds one frame adds direction*0.6 plus down*5.
		goTransform.position += ((direction * (MaxLifeTime - lifeTime) * DirSpeed + Vector3.down * lifeTime * DownSpeed) * power);
		randTrail.x = UnityEngine.Random.value;
		randTrail.z = UnityEngine.Random.value;
		trailTransform.position = goTransform.position + randTrail * lifeTime;
	}

	private void Die()
	{
		died = true;
	}

	private void DestroyThis()
	{
		Destroy(gameObject);
	}
}
