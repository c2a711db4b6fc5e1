/*
 * Turns short touch swipes into helicopter commands, and raises events for the four straight
 * directions. The owner must set Enabled and call Update every frame. Update records where and
 * when each finger went down, unless it started inside one of the two circles that CheckZone
 * excludes. When that finger ends or is cancelled, Update checks whether the move was quick and
 * long enough. If so, it picks the first of eight direction entries that matches and runs its
 * behavior. Each behavior steers the player's helicopter through PlayerFactory and empties its
 * energy, or switches helicopter when none exists.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

internal class GuiSlideAnalyser
{
    /// <summary>
    /// Longest time in seconds, from touch start to touch end, that still counts as a slide.
    /// </summary>
    private const float SlideTime = 0.5f;
    /// <summary>
    /// Shortest distance in pixels for a slide. It is set once in the constructor from the screen
    /// size at that moment.
    /// </summary>
    private float minSlideDistance;
    /// <summary>
    /// Holds one record per finger id. A record stays after its touch ends and is overwritten the
    /// next time that finger begins a touch.
    /// </summary>
    private List<TouchEvent> touches = new List<TouchEvent>();
    private List<SlideEvent> slides;
    public bool Enabled;

    public event EventHandler SlideLeft;
    public event EventHandler SlideRight;
    public event EventHandler SlideDown;
    public event EventHandler SlideUp;

    public GuiSlideAnalyser()
    {
        // For example, a 1920x1080 screen gives 1080/8 = 135 pixels.
        minSlideDistance = Mathf.Min(Screen.width, Screen.height)/8f;

        // Order matters because Update stops at the first match. Cardinal and diagonal vectors are
        // 45 degrees apart, and any direction within 22.5 degrees of an entry has a dot product of
        // at least cos 22.5 ≈ 0.924, above the 0.9 threshold. So every direction matches some
        // entry, and near the boundaries the cardinal entries, listed first, win.
        slides = new List<SlideEvent>
        {
            new SlideEvent {Vector = -Vector2.right, Behavior = () =>
                {
                    SlideLeftAction();
                    if (SlideLeft != null)
                        SlideLeft(this, new EventArgs());
                }},
            new SlideEvent {Vector = Vector2.right, Behavior = () =>
                {
                    SlideRightAction();
                    if (SlideRight != null)
                        SlideRight(this, new EventArgs());
                }},
            new SlideEvent {Vector = -Vector2.up, Behavior = () =>
                {
                    SlideDownAction();
                    if (SlideDown != null)
                        SlideDown(this, new EventArgs());
                }},
            new SlideEvent {Vector = Vector2.up, Behavior = () =>
                {
                    SlideUpAction();
                    if (SlideUp != null)
                        SlideUp(this, new EventArgs());
                }},
            new SlideEvent {Vector = (Vector2.up + Vector2.right).normalized, Behavior = () =>
                {
                    SlideUpAction();
                    SlideRightAction();
                }},
            new SlideEvent {Vector = (Vector2.up - Vector2.right).normalized, Behavior = () =>
                {
                    SlideUpAction();
                    SlideLeftAction();
                }},
            new SlideEvent {Vector = (-Vector2.up - Vector2.right).normalized, Behavior = () =>
                {
                    SlideDownAction();
                    SlideLeftAction();
                }},
            new SlideEvent {Vector = (-Vector2.up + Vector2.right).normalized, Behavior = () =>
                {
                    SlideDownAction();
                    SlideRightAction();
                }}
        };
    }

    /// <summary>
    /// Each action sets Energy to 0, so a following slide waits until the energy is full again (see
    /// the check in Update).
    /// </summary>
    private void SlideUpAction()
    {
        var heli = PlayerFactory.GetMineHelicopter();
        if (heli != null)
        {
            heli.PhysicsControlAxis.CalmSpeed = 3;
            heli.PhysicsControlAxis.Vertical = 10;
            heli.HelicopterInfo.Energy = 0;
        }
    }

    private void SlideDownAction()
    {
        var heli = PlayerFactory.GetMineHelicopter();
        if (heli != null)
        {
            var landed = false;
            RaycastHit hit;
            // Casts down up to 75 units against layer 4 only, so the descent speed depends on how
            // far below that layer's surface lies.
            if (Physics.Raycast(heli.Model.Body.position, Vector3.down, out hit, 75, 1 << 4))
            {
                heli.PhysicsControlAxis.CalmSpeed = 3;
                // The speed scales with the height. A hit at 75 units gives -7, and one at 37.5
                // units gives -3.5. With no hit in range the speed is a fixed -10.
                heli.PhysicsControlAxis.Vertical = -hit.distance*7/75;
                heli.HelicopterInfo.Energy = 0;
                landed = true;
            }
            if (!landed)
            {
                heli.PhysicsControlAxis.CalmSpeed = 3;
                heli.PhysicsControlAxis.Vertical = -10;
                heli.HelicopterInfo.Energy = 0;
            }
        }
    }

    private void SlideRightAction()
    {
        var heli = PlayerFactory.GetMineHelicopter();
        if (heli != null)
        {
            heli.PhysicsControlAxis.CalmSpeed = 3;
            // Turn strength is inversely proportional to MaxSpeed. For example, a MaxSpeed of 320
            // gives 10. With no helicopter, a right slide calls ChangeHelicopter(false) and a left
            // slide calls ChangeHelicopter(true).
            heli.PhysicsControlAxis.Rotation = 3200/heli.HelicopterInfo.MaxSpeed;
            heli.HelicopterInfo.Energy = 0;
        }
        else
            MissionDescriptionVideo.ChangeHelicopter(false);
    }

    private void SlideLeftAction()
    {
        var heli = PlayerFactory.GetMineHelicopter();
        if (heli != null)
        {
            heli.PhysicsControlAxis.CalmSpeed = 3;
            heli.PhysicsControlAxis.Rotation = -3200/heli.HelicopterInfo.MaxSpeed;
            heli.HelicopterInfo.Energy = 0;
        }
        else
            MissionDescriptionVideo.ChangeHelicopter(true);
    }

    public void Update()
    {
        if (!Enabled)
            return;
        // Each touch phase is handled independently per finger, so several fingers can slide at
        // once.
        foreach (var touch in Input.touches)
            switch (touch.phase)
            {
                case TouchPhase.Began:
                    if (!CheckZone(touch.position))
                        continue;

                    var fingerId = touch.fingerId;
                    // A finger seen before reuses its record, so at most one record exists per
                    // finger id.
                    var recordedTouch = touches.Find(t => t.FingerId == fingerId);
                    if (recordedTouch != null)
                    {
                        recordedTouch.StartTime = Time.time;
                        recordedTouch.Position = touch.position;
                    }
                    else
                    {
                        var newTouch = new TouchEvent
                        {
                            FingerId = touch.fingerId,
                            StartTime = Time.time,
                            Position = touch.position,
                        };
                        touches.Add(newTouch);
                    }
                    break;
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    fingerId = touch.fingerId;
                    // A slide needs a record for this finger, at most SlideTime seconds elapsed,
                    // and a straight-line distance above minSlideDistance. Only the start and end
                    // points count, not the path between them.
                    var touchEvent = touches.Find(t => t.FingerId == fingerId);
                    if (touchEvent != null)
                        if (Time.time - touchEvent.StartTime <= SlideTime)
                            if (Vector2.Distance(touchEvent.Position, touch.position) > minSlideDistance)
                            {
                                var direction = (touch.position - touchEvent.Position).normalized;
                                foreach (var slideEvent in slides)
                                    if (CompareVectors(direction, slideEvent.Vector))
                                    {
                                        var heli = PlayerFactory.GetMineHelicopter();
                                        if (heli != null)
                                        {
                                            var hInfo = heli.HelicopterInfo;
                                            // While a helicopter exists, a slide acts only when
                                            // Energy is within 0.01 of MaxEnergy. Otherwise the
                                            // gesture is ignored, though it still stops the
                                            // search.
                                            if (Mathf.Abs(hInfo.Energy - hInfo.MaxEnergy) < 0.01f)
                                                slideEvent.Behavior();
                                        }
                                        else
                                            slideEvent.Behavior();
                                        break;
                                    }
                            }
                    break;
            }
    }

    private static bool CheckZone(Vector2 point)
    {
        // Rejects touches that begin in either of two circles. In screen pixels with the origin at
        // the bottom left, these are a circle in the lower-left corner and a circle centred on the
        // lower-right corner. On 1920x1080 the first has centre (270,270) and radius 270. The
        // second has centre (1920,0) and radius 540, so a touch at (1800,100), about 156 away, is
        // rejected.
        var sliderCenter = new Vector2(Screen.height*.25f, Screen.height*.25f);
        var sliderRadius = Screen.height*.25f;
        var volumeCenter = new Vector2(Screen.width, 0);
        var volumeRadius = Screen.height*.5f;

        if (Vector2.Distance(point, sliderCenter) < sliderRadius)
            return false;

        if (Vector2.Distance(point, volumeCenter) < volumeRadius)
            return false;

        return true;
    }

    private static bool CompareVectors(Vector2 a, Vector2 b)
    {
        // A dot product of two unit vectors above 0.9 means an angle under about 26 degrees.
        if (Vector2.Dot(a, b) > 0.9f)
            return true;

        return false;
    }

    private class TouchEvent
    {
        public float StartTime;
        public Vector2 Position;
        public int FingerId;
    }

    private class SlideEvent
    {
        public Vector2 Vector;
        public SlideBehavior Behavior;
    }

    private delegate void SlideBehavior();
}
