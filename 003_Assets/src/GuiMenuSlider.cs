/*
 * Wraps an IMGUI scroll view whose position is kept in screen pixels and clamped to the content
 * size, converting to and from unscaled units through DeviceMultipliers. BeginSlider builds the
 * scaled visible and content rects and opens the view; the caller draws content, and EndSlider
 * closes it. Positions are set directly, through the unscaled Move methods, or by Update, which
 * drags the content with one touch and lets it glide with decaying speed after release. Every
 * setter and Update end in FixScrollPosition, which keeps both axes between zero and content size
 * minus visible size.
 */
using System;
using ExitGames.Client.Photon;
using UnityEngine;
using Random = UnityEngine.Random;

public class GuiMenuSlider
{
    private const float InertiaDuration = 0.75f; // Lower is shorter

    private Rect containerRect;
    private bool isMoving;
    private float maxScrollSpeedX;
    private float maxScrollSpeedY;
    /// <summary>
    /// Chooses which DeviceMultipliers factor converts between scaled and unscaled positions on
    /// each axis.
    /// </summary>
    private ScaleType scaleTypeOfVisibleRect;
    /// <summary>
    /// Scroll offset in screen pixels, in the form GUI.BeginScrollView takes and returns it.
    /// </summary>
    private Vector2 scrollPosition;
    private GuiMenuSliderType sliderType;
    private Vector2 tempVector2ForCalculatingSqrt;
    private float timeTouchPhaseEnded;
    private Rect visibleRect;

    private Vector2 scrollPositionTouchStart = Vector2.zero; // Position in touch coordinates
    private Vector2 scrollPositionSliderStart = Vector2.zero; // Position in the scroll coordinates for slider
    /// <summary>
    /// Drag velocity in screen pixels per second, reused as inertia after the finger lifts.
    /// </summary>
    private Vector2 scrollSpeed;

    // ##############################

    public bool IsPointVisibleVerticale(int yNotScaled)
    {
        // The visible height is converted to unscaled units with the same factor as
        // ScrollPositionYNotScaled, so both sides of the test are comparable. The range is
        // half-open, so a point at exactly top plus height counts as outside.
        int visibleHeightNotScaled = (int) (visibleRect.height /
                                            (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndHeight ||
                                             scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                                                 ? DeviceMultipliers.VerticalMultiplier
                                                 : DeviceMultipliers.SizeMultiplier));
        return yNotScaled >= ScrollPositionYNotScaled && yNotScaled < ScrollPositionYNotScaled + visibleHeightNotScaled;
    }

    /// <summary>
    /// Counts a rect as visible when its first row (y) or its last row (y + height - 1) is in view.
    /// </summary>
    public bool IsRectVisibleVerticale(int yNotScaled, int heightNotScaled)
    {
        return (IsPointVisibleVerticale(yNotScaled + heightNotScaled - 1) || IsPointVisibleVerticale(yNotScaled));
    }

    // ##############################

    public Rect VisibleRect
    {
        get { return (visibleRect); }
    }

    public int ContainerHeightNotScaled
    {
        get
        {
            // Divides a height by the vertical multiplier and tests the height scale types,
            // like ScrollPositionYNotScaled.
            return (int) (containerRect.height /
                          (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndHeight ||
                           scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                               ? DeviceMultipliers.VerticalMultiplier
                               : DeviceMultipliers.SizeMultiplier));
        }
    }

    public bool IsMoving
    {
        get { return (isMoving); }
    }

    public bool IsOnTheBottomEdge
    {
        get { return (scrollPosition.y >= (containerRect.height - visibleRect.height)); }
    }

    public bool IsOnTheLeftEdge
    {
        // The exact comparison works because FixScrollPosition writes 0.0f when clamping.
        get { return (scrollPosition.x == 0.0f); }
    }

    public bool IsOnTheRightEdge
    {
        get { return (scrollPosition.x >= (containerRect.width - visibleRect.width)); }
    }

    public bool IsOnTheUpperEdge
    {
        get { return (scrollPosition.y == 0.0f); }
    }


    public bool IsTouched { get; private set; }

    public int MaxScrollPositionY
    {
        get { return ((int) (containerRect.height - visibleRect.height)); }
    }


    public Vector2 ScrollPosition
    {
        get { return (scrollPosition); }
        set
        {
            scrollPosition = value;
            FixScrollPosition();
        }
    }

    public int ScrollPositionX
    {
        get { return ((int) scrollPosition.x); }
        set
        {
            scrollPosition.x = value;
            FixScrollPosition();
        }
    }

    public int ScrollPositionXNotScaled
    {
        get
        {
            // Divides by the horizontal multiplier only for scale types that scale width,
            // otherwise by SizeMultiplier, and truncates. MoveToHorizontalPosition multiplies by
            // the same factor, so a round trip can drop the fraction: a scaled x of 100 with a
            // factor of 1.5 reads as 66.
            return ((int) (scrollPosition.x /
                          (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndWidth ||
                           scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                               ? DeviceMultipliers.HorizontalMultiplier
                               : DeviceMultipliers.SizeMultiplier)));
        }
        set { MoveToHorizontalPosition(value); }
    }

    public int ScrollPositionY
    {
        get { return ((int) scrollPosition.y); }
        set
        {
            scrollPosition.y = value;
            FixScrollPosition();
        }
    }

    public int ScrollPositionYNotScaled
    {
        get
        {
            return ((int) (scrollPosition.y /
                          (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndHeight ||
                           scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                               ? DeviceMultipliers.VerticalMultiplier
                               : DeviceMultipliers.SizeMultiplier)));
        }
    }

    public int VisibleScrollPositionYMax
    {
        get { return ((int) (scrollPosition.y + visibleRect.height)); }
    }

    public int VisibleScrollPositionYMin
    {
        get { return ((int) scrollPosition.y); }
    }

    // ##############################

    public void BeginSlider(int left, int top, int visibleWidth, int visibleHeight, int visibleLeftFromNotScaleX, int visibleTopFromNotScaleY,
                            int leftOffset, int topOffset, int width, int height,
                            GuiMenuSliderType type = GuiMenuSliderType.Vertical, ScaleType scaleTypeOfVisibleRect = ScaleType.ScalePosition, ScaleType scaleTypeOfContentRect = ScaleType.ScalePosition)
    {
        sliderType = type;
        this.scaleTypeOfVisibleRect = scaleTypeOfVisibleRect;
        // The visible rect is scaled from its own reference origin. The content rect uses origin
        // 0, 0 because it is laid out in scroll-view coordinates.
        visibleRect = new Rect(RectHelper.CreateScaledRect(scaleTypeOfVisibleRect, left, top,
            visibleWidth, visibleHeight,
            visibleLeftFromNotScaleX, visibleTopFromNotScaleY));
        containerRect = new Rect(RectHelper.CreateScaledRect(scaleTypeOfContentRect, leftOffset, topOffset,
            width, height,
            0, 0));

        // BeginScrollView returns the position after IMGUI handles its own scroll input, so the
        // stored value is replaced. It is not passed through FixScrollPosition here.
        scrollPosition = GUI.BeginScrollView(visibleRect, scrollPosition, containerRect);
    }

    public void DrawVerticalScrollBar(int left, int top, int height, int leftNotScaleFrom, int topNotScaleFrom)
    {
        // No scrollable range means no bar, and returning here also keeps the division below from
        // dividing by zero.
        if (MaxScrollPositionY <= 0)
        {
            return;
        }

        // Draw slider
        Texture sliderBack = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
        var sliderBackRect = RectHelper.CreateScaledRect(scaleTypeOfVisibleRect, left, top, 5, height,
            leftNotScaleFrom, topNotScaleFrom);
        GUI.DrawTexture(sliderBackRect, sliderBack);

        // Draw slider
        Texture sliderHint = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuScrollHint"];
        int hintVerticalMaxRange = height - sliderHint.height;
        // Places the hint proportionally along the track using integer maths. For example, height
        // 200, hint height 40 and scroll 50 of 100 give 160 * 50 / 100 = 80.
        int hintVerticalPosition = hintVerticalMaxRange * ScrollPositionY / MaxScrollPositionY;
        var scrollHintRect = RectHelper.CreateScaledRect(scaleTypeOfVisibleRect, left, top + hintVerticalPosition,
            sliderHint.width, sliderHint.height, leftNotScaleFrom, topNotScaleFrom);
        GUI.DrawTexture(scrollHintRect, sliderHint);
    }

    public void EndSlider()
    {
        GUI.EndScrollView();
    }


    public void Reset()
    {
        ScrollPositionX = 0;
        ScrollPositionY = 0;
    }

    public void MoveToTheBottom()
    {
        ScrollPositionX = 0;
        ScrollPositionY = MaxScrollPositionY;
    }


    public bool IsTouchInSlider(Touch touch)
    {
        return (IsTouchInRect(touch, visibleRect));
    }

    [Obsolete("This method is obsolete; use method MoveToHorizontalPosition instead")]
    public void MoveHorizontal(int delta)
    {
        scrollPosition.x += delta;

        FixScrollPosition();
    }

    [Obsolete("This method is obsolete; use method MoveToVerticalPosition instead")]
    public void MoveVertical(int delta)
    {
        scrollPosition.y += delta;

        FixScrollPosition();
    }

    /// <summary>
    /// Converts an unscaled position to screen pixels with the factor that ScrollPositionXNotScaled
    /// divides by, then clamps.
    /// </summary>
    public void MoveToHorizontalPosition(int newHorizontalPosition)
    {
        scrollPosition.x = newHorizontalPosition *
                           (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndWidth ||
                            scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                               ? DeviceMultipliers.HorizontalMultiplier
                               : DeviceMultipliers.SizeMultiplier);

        FixScrollPosition();
    }

    public void MoveToVerticalPosition(int newVerticalPosition)
    {
        scrollPosition.y = newVerticalPosition *
                           (scaleTypeOfVisibleRect == ScaleType.ScalePositionAndHeight ||
                            scaleTypeOfVisibleRect == ScaleType.ScalePositionAndSize
                               ? DeviceMultipliers.VerticalMultiplier
                               : DeviceMultipliers.SizeMultiplier);

        FixScrollPosition();
    }

    /// <summary>
    /// Reads touches directly and scales by Time.unscaledDeltaTime, so it is meant to run once per
    /// frame, separately from the GUI calls. IsTouched stays true with any touch, including two or
    /// more, and such multi-touch frames change the position only by clamping.
    /// </summary>
    public void Update()
    {
        IsTouched = true;

        int touchCount = Input.touchCount;

        if (touchCount == 1)
        {
            // isMoving is reported only for frames in which the finger actually moved inside the
            // view.
            isMoving = false;

            // One touch

            Touch touch = Input.GetTouch(0);

            // Only touches inside the visible rect drive the slider.
            if (IsTouchInRect(touch, visibleRect))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    scrollPositionTouchStart = touch.position;
                    scrollPositionSliderStart = scrollPosition;
                    scrollSpeed = Vector2.zero;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    isMoving = true;

                    Vector2 oldScrollPosition = scrollPosition;

                    // Position is measured from the anchors taken at Began, not accumulated per
                    // frame. X moves opposite to the finger. Y moves with it, because touch y
                    // grows upward while GUI y grows downward, so dragging up scrolls further down
                    // the content.
                    scrollPosition.x = scrollPositionSliderStart.x - (touch.position.x - scrollPositionTouchStart.x);
                    scrollPosition.y = scrollPositionSliderStart.y + (touch.position.y - scrollPositionTouchStart.y);

                    // Speed is the mean of the previous speed and this frame's velocity, so recent
                    // frames weigh most.
                    scrollSpeed = (scrollSpeed + (scrollPosition - oldScrollPosition) / Time.unscaledDeltaTime) * 0.5f;
                    timeTouchPhaseEnded = Time.time;
                }
            }
        }

        if (touchCount == 0)
        {
            // No touches

            IsTouched = false;
            isMoving = false;

            if (scrollSpeed != Vector2.zero)
            {
                // Inertia: the content glides by the stored speed, and the speed decays by 3 * dt
                // each frame, about 5% per frame at 60 frames per second, until its magnitude
                // drops under 0.01.
                scrollPosition += scrollSpeed * Time.unscaledDeltaTime;
                scrollSpeed = scrollSpeed * (1f - 3f * Time.unscaledDeltaTime);

                if (scrollSpeed.magnitude < 0.01)
                {
                    scrollSpeed = Vector2.zero;
                }
            }
        }

        // Clamping last keeps drag and inertia inside the content, since those steps write
        // scrollPosition directly.
        FixScrollPosition();
    }


    // ##############################

    private static bool IsTouchInRect(Touch touch, Rect rect)
    {
        return (RectHelper.IsTouchInRect(touch, rect));
    }

    /// <summary>
    /// Clamps each axis to the range from zero to content size minus visible size. The upper bound
    /// is applied second, so when the content is smaller than the view it wins and the position
    /// ends negative.
    /// </summary>
    private void FixScrollPosition()
    {
        if (scrollPosition.x < 0.0f)
        {
            scrollPosition.x = 0.0f;
        }

        if (scrollPosition.x > containerRect.width - visibleRect.width)
        {
            scrollPosition.x = containerRect.width - visibleRect.width;
        }


        if (scrollPosition.y < 0.0f)
        {
            scrollPosition.y = 0.0f;
        }

        if (scrollPosition.y > containerRect.height - visibleRect.height)
        {
            scrollPosition.y = containerRect.height - visibleRect.height;
        }
    }
}
