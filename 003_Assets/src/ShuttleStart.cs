/*
 * Launches a shuttle once the shared game content reports a LeftTime below 30. At launch it
 * enables the exhaust particle object, turns on the ground effects if HD effects are set, destroys
 * a static collision object and plays a launch sound. After that, each frame first waits
 * ShuttleDelayStart seconds of unscaled time. It then moves the object straight up in world space,
 * adds ShuttleAccel to the speed and stretches the exhaust to match. Ground effects end above
 * height 1000, everything stops above 5000, and a looping fly sound starts once the launch clip
 * has had time to finish.
 */
using UnityEngine;
using Assets.Scripts;

public class ShuttleStart : UnityBehaviour 
{
    public GameObject ParticleSystemObject;

    public GameObject[] StationarParticleSystemObjects;

    public float ShuttleSpeed;

    public float ShuttleAccel;

    public float ShuttleDelayStart;
    
    public bool PlayAudio;

    public GameObject StaticCollisionObject;

    /// <summary>
    /// Unscaled seconds since launch, compared against both ShuttleDelayStart and the launch clip's
    /// length.
    /// </summary>
    private float ShuttleIgnitionTime;

    private ParticleSystem ps;
    private ParticleSystemRenderer pr;


    /// <summary>
    /// Set once at launch so ShuttleLaucnh runs a single time and Update switches to driving
    /// movement.
    /// </summary>
    private bool ShuttleLaunched;
    /// <summary>
    /// Ensures StartPlayLoop for the fly sound is called only once.
    /// </summary>
    private bool LoopedClipStartPlay;
    /// <summary>
    /// True while ground effects are active; it is cleared when they are stopped above height 1000.
    /// </summary>
    private bool StationarEffectRun;

    void Update ()
    {
        // Both guards skip the frame until the shared game state and player rating exist.
        if (GameContent.Instance == null)
            return;

        if (GameContent.Instance.PlayersRating == null)
            return;

        if (GameContent.Instance.PlayersRating.LeftTime < 30 && !ShuttleLaunched)
            ShuttleLaucnh();

        if (ShuttleLaunched)
            UpdateShuttleMovement();
    }

    void ShuttleLaucnh()
    {
        if (!ParticleSystemObject.active)
        {
            ParticleSystemObject.active = true;
        }

        // These components are cached here and reused every frame by the movement and stop code.
        ps = ParticleSystemObject.GetComponent<ParticleSystem>();
        pr = ParticleSystemObject.GetComponent<ParticleSystemRenderer>();
            

        ShuttleLaunched = true;

        // Ground effects are enabled only with HD effects on; a null entry ends the loop, so later
        // entries stay inactive.
        if( Profile.ProfileData.HdEffects)
        foreach (var effect in StationarParticleSystemObjects)
        {
            if(effect == null)
                break;
            effect.active = true;
            StationarEffectRun = true;
        }
        
        Destroy(StaticCollisionObject);

        if (PlayAudio)
            AudioManager.Play(AudioEvent.ShuttleLaunch, Transform.position, 6000f);
    }

    void ShuttleStop()
    {
        ShuttleAccel = 0;
        ShuttleSpeed = 0;
        ps.Stop();
        // Disabling the component stops Update, so no movement or audio checks run after this.
        enabled = false;

        // The delay equal to startLifetime lets particles that were already emitted fade out
        // before the object is removed.
        Destroy(ParticleSystemObject, ps.startLifetime);
        if (PlayAudio)
            AudioManager.StopPlayLoop(AudioEvent.ShuttleFly);
    }

    void UpdateShuttleMovement()
    {
        // Unscaled time keeps the delay and the audio timing unaffected by Time.timeScale.
        ShuttleIgnitionTime += Time.unscaledDeltaTime;
        if (ShuttleIgnitionTime > ShuttleDelayStart)
        {
            if (ps != null)
            {
                if (!ps.isPlaying)
                    ps.Play();
            }

            Transform.Translate(Vector3.up * ShuttleSpeed * Time.unscaledDeltaTime, Space.World);

            // Acceleration is added once per frame, not per second. For example, with speed 10 and
            // accel 1, successive frames move at 10, 11, 12 units per second.
            ShuttleSpeed += ShuttleAccel;

            // Exhaust length on z follows the current speed, while x and y stay at 10.
            ParticleSystemObject.transform.localScale = new Vector3(10f, 10f,ShuttleSpeed);

            if (Transform.position.y > 5000)
            {
                ShuttleStop();
            }
        }

        if (StationarEffectRun)
        {
            if (Transform.position.y > 1000f)
            {
                // Each effect that has a ParticleSystem is stopped and destroyed after its
                // particle lifetime; effects without one are left as they are.
                foreach (GameObject effect in StationarParticleSystemObjects)
                {
                    var particles = effect.GetComponent<ParticleSystem>();
                    if (particles != null)
                    {
                        particles.Stop();
                        Destroy(effect, particles.startLifetime);
                        StationarEffectRun = false;
                    }

                }
            }

            
        }

        if (PlayAudio)
        {
            // The loop starts once ignition time passes the launch clip length. For example, a 4 s
            // clip starts the loop just after 4 s.
            if (!LoopedClipStartPlay && AudioSources.Instance.Sources[AudioManager.AudioSrc.ShuttleLaunch].length < ShuttleIgnitionTime)
            {
                AudioManager.StartPlayLoop(AudioEvent.ShuttleFly, 1f, true, 7);
                LoopedClipStartPlay = true;
            }
        }
    }
}
