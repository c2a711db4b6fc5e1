/*
 * Moves a rescue figure through a small run state machine driven by Update. Start enters StartRun,
 * which faces the target and switches to Run. Run moves toward the target and, within 16 units,
 * raises ReachedTarget and switches to StopRun. StopRun slows down and after one second resets to
 * the starting position. Die switches to Fall, which plays the fall animation and destroys the
 * object six seconds later.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(Animation))]
public class ResqueMan
{
    public enum AnimationType
    {
        Stop = 0,
        StarWalk = 1,
        Walk = 2,
        StopWalk = 3,
        StartRun = 4,
        Run = 5,
        StopRun = 6,
        Fall = 7,
        TurnLeft = 8,
        TurnRight = 9,
    }

    /// <summary>
    /// Units per second in Run; StopRun moves at half this.
    /// </summary>
    private float speed = 16f;
    private GameObject manObject;
    private Transform manObjectTransform;

    /// <summary>
    /// Captured in the constructor; Reset and the no-argument Update go back here.
    /// </summary>
    private Vector3 initialPosition = Vector3.zero;
    private float runStartTime;
    private float runStopTime;
    private bool isDead;
    private AnimationType curAnimation;

    public event EventHandler ReachedTarget;

    /// <summary>
    /// Create resque man
    /// </summary>
    /// <param name="man">Resqueman object</param>
    public ResqueMan(GameObject man)
    {
        manObject = man;
        initialPosition = man.transform.position;
        manObjectTransform = manObject.transform;
        manObject.animation.Sample();
    }

    /// <summary>
    /// Advances one frame of the state machine toward target. Stop and any other state do nothing
    /// here.
    /// </summary>
    public void Update(Vector3 target)
    {
        Vector3 direction = Vector3.zero;

        switch (curAnimation)
        {
            case AnimationType.StartRun:
                manObjectTransform.LookAt(new Vector3(target.x, manObjectTransform.position.y, target.z));
                manObject.animation.CrossFade("run_start");
                // Run waits 0.2 seconds from this time before moving, so the start clip can play.
                runStartTime = Time.time;
                curAnimation = AnimationType.Run;
                break;

            case AnimationType.Run:
                if (Time.time - runStartTime < 0.2f)
                {
                    break;
                }
                manObjectTransform.LookAt(new Vector3(target.x, manObjectTransform.position.y, target.z));
                direction = (target - manObjectTransform.position);
                // Flattened so the figure only moves horizontally.
                direction.y = 0;
                manObjectTransform.position += direction.normalized * speed * Time.unscaledDeltaTime;
                manObject.animation.CrossFade("run");
                Vector3 offset = manObjectTransform.position - target;
                offset.y = 0;
                // 256 is 16 squared, so this means within 16 units on the ground plane.
                if (offset.sqrMagnitude < 256)
                {
                    if (ReachedTarget != null)
                    {
                        // The sender is the boxed target position and the event args are null.
                        ReachedTarget(target, null);
                    }
                    curAnimation = AnimationType.StopRun;
                    runStopTime = Time.time;
                }
                break;
      
            case AnimationType.StopRun:
                direction = (target - manObjectTransform.position);
                direction.y = 0;
                manObjectTransform.position += direction.normalized * speed * Time.unscaledDeltaTime / 2;
                manObject.animation.Stop("run");
                manObject.animation.CrossFade("run_stop");
                // One second after reaching the target the figure snaps back to its start.
                if (Time.time - runStopTime > 1)
                {
                    Reset();
                }
                break;
            case AnimationType.Fall:
                manObject.animation.Stop();
                manObject.animation.Play("fall");
                // Switching to Stop makes this case run once; the object is destroyed 6 seconds
                // later.
                curAnimation = AnimationType.Stop;
                UnityEngine.Object.Destroy(manObject, 6);
                break;

            default:
                break;
        }
    }

    public void Update()
    {
        // Runs the figure back toward where it was created.
        Update(initialPosition);
    }

    public void Reset()
    {
        manObjectTransform.position = initialPosition;
        runStartTime = 0;
        curAnimation = AnimationType.Stop;
        manObject.animation.Stop();
    }

    public void Start()
    {
        curAnimation = ResqueMan.AnimationType.StartRun;
    }

    /// <summary>
    /// Start resque man from point
    /// </summary>
    /// <param name="startPoint">Start point</param>
    public void Start(Vector3 startPoint)
    {
        manObjectTransform.position = startPoint;
        curAnimation = ResqueMan.AnimationType.StartRun;
    }

    /// <summary>
    /// Returns true if is started
    /// </summary>
    public bool isStarted()
    {
        return curAnimation != ResqueMan.AnimationType.Stop;
    }

    public void Die()
    {
        // Later calls are ignored.
        if(isDead)
        {
            return;
        }
        isDead = true;
        // A figure already stopping at its target resets instead of falling.
        if (curAnimation == AnimationType.StopRun)
        {
            Reset();
        }
        else
        {
            curAnimation = AnimationType.Fall;
        }
    }
}
