/*
 * Keeps a snow particle system near the main camera, offset along the player's helicopter up and
 * forward axes by localPosition, and scales its playback with the helicopter's speed.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Snow : UnityBehaviour 
{
	#region MonoMembers

    private bool Hooked;

    private Helicopter Mine;

    private Transform CamTrans;

    private ParticleSystem Snowing;

    public Vector3 localPosition;

	// Use this for initialization
	protected override void Start()
	{
        InitHelicopter();
        Snowing = gameObject.GetComponent<ParticleSystem>();
        CamTrans = Camera.main.transform;
	}
	
	// Update is called once per frame
	void Update()
	{
        // Until a helicopter is found, each frame retries the lookup and skips positioning.
        if(!Hooked)
        {
            InitHelicopter();
            return;
        }
        Transform.position = CamTrans.position + Mine.Transform.up * localPosition.y + Mine.Transform.forward * localPosition.z;
        // Playback runs at Speed/50 but never below 1; for example, speed 100 gives 2.
        Snowing.playbackSpeed = Mine.Speed / 50.0f < 1 ? 1 : Mine.Speed / 50.0f;
	}
    #endregion

    void InitHelicopter()
    {
        Mine = PlayerFactory.GetMineHelicopter();
        if(Mine != null)
        {
            Hooked = true;
            // Once found, the helicopter also becomes the snow object's parent.
            gameObject.transform.parent = Mine.transform;
        }
    }
}
