/*
 * Flies a homing rocket at 300 units per second toward a target transform, turning gradually, and
 * destroys it after 15 seconds of unscaled time. A static list pairs rockets with IRCM decoys by
 * target helicopter id. Init sends a new rocket straight to a waiting decoy for its target if one
 * exists, otherwise registers it; SetIRCM redirects a registered rocket when a decoy arrives. Each
 * pairing removes both from their lists, so one decoy draws one rocket.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class RocketWithAutoAimingVideo : UnityBehaviour
{
    private Transform targetTransform;
    private float lifeTime;
    private int helicopterTargetId;
    private bool isInitialized;

    /// <summary>
    /// Holds only rockets not yet drawn to a decoy; entries leave on diversion, expiry or
    /// RemoveRocket.
    /// </summary>
    private static readonly List<RocketWithAutoAimingVideo> ActiveRockets = new List<RocketWithAutoAimingVideo>();

    public int Id { get; private set; }

    public void Init(Vector3 position, Transform target, int rocketId, int targetId)
    {
        Transform.position = position;
        targetTransform = target;
        Id = rocketId;
        helicopterTargetId = targetId;
        lifeTime = 15f;
        IRCMVideo irCMVideo = IRCMVideo.ActiveIRCM.Find((IRCMVideo m) => m.OwnerId == targetId);
        if (irCMVideo != null)
        {
            targetTransform = irCMVideo.transform;
            IRCMVideo.ActiveIRCM.Remove(irCMVideo);
        }
        else
        {
            ActiveRockets.Add(this);
        }
        isInitialized = true;
    }

    protected override void Update()
    {
        if (isInitialized)
        {
            // Without a target the rocket stops moving, but its lifetime still runs out.
            if (targetTransform != null)
            {
                Vector3 toTarget = (targetTransform.position - Transform.position).normalized;
                Vector3 direction = (Transform.forward * 300f).normalized;
                // Adds a unit vector toward the target scaled by 1.5 per second, then
                // renormalizes; at 60 fps each frame adds 0.025.
                direction += (toTarget - direction).normalized * Time.unscaledDeltaTime * 1.5f;
                Transform.forward = direction.normalized;
                Transform.Translate(300f * Vector3.forward * Time.unscaledDeltaTime, Space.Self);
            }
            lifeTime -= Time.unscaledDeltaTime;
            if (lifeTime <= 0f)
            {
                ActiveRockets.Remove(this);
                DestroyObject(gameObject);
            }
        }
    }

    public static void SetIRCM(IRCMVideo ircm)
    {
        // Takes the first registered rocket aimed at this decoy's owner; with none, both lists
        // stay unchanged.
        RocketWithAutoAimingVideo rocketWithAutoAimingVideo = ActiveRockets.Find((RocketWithAutoAimingVideo r) => r.helicopterTargetId == ircm.OwnerId);
        if (rocketWithAutoAimingVideo != null)
        {
            rocketWithAutoAimingVideo.targetTransform = ircm.transform;
            ActiveRockets.Remove(rocketWithAutoAimingVideo);
            IRCMVideo.ActiveIRCM.Remove(ircm);
        }
    }

    public static void RemoveRocket(int rocketId)
    {
        // Rockets already diverted are no longer listed, so this finds and destroys nothing for
        // them.
        RocketWithAutoAimingVideo rocketWithAutoAimingVideo = ActiveRockets.Find((RocketWithAutoAimingVideo r) => r.Id == rocketId);
        if (rocketWithAutoAimingVideo != null)
        {
            ActiveRockets.Remove(rocketWithAutoAimingVideo);
            Object.DestroyObject(rocketWithAutoAimingVideo.gameObject);
        }
    }
}
