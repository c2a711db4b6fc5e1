/*
 * Turns a horizontal GuiMenuSlider into a paged carousel. The content is dragged with the mouse or
 * with one touch, then snapped to the nearest multiple of ItemFullWidth over half a second of
 * unscaled time. A row of page dots drawn under it jumps to a page when pressed. Each frame,
 * Update runs the snap first and then reads input, unless the pointer is over the dots or a
 * dot-triggered snap is still running. Drawing goes BeginSlider, then the caller's content, then
 * EndSlider, which closes the scroll view and draws the dots. Positions handled here are unscaled,
 * and GuiMenuSlider converts them to screen pixels and clamps them.
 */
using System;
using System.Linq;

using UnityEngine;

using Irrelevant.Assets.Scripts.GuiMenu;

namespace Assets.Scripts.GuiMenu
{
    public class GuiMenuSliderWithPaging
    {
        #region Properties

        /// <summary>
        /// Reference origin passed to RectHelper.CreateScaledRect for both the dot hit area and the
        /// dots themselves.
        /// </summary>
        private readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
        private readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

        /// <summary>
        /// Duration of the snap animation in seconds. MagnetSlider interpolates over it, and
        /// UpdateSlider treats reaching it as the snap being finished.
        /// </summary>
        private readonly float TimeToMagnet = 0.5f;

        /// <summary>
        /// Snap animation state: the time since the snap started and the unscaled position it
        /// started from. OnTouchEnded resets both on every drag frame, so a snap starts from
        /// wherever the drag left the content.
        /// </summary>
        private float timeAfterSliderMagnetingStarted = 0f;
        private int positionXStartedMagnet = 0;

        /// <summary>
        /// When false, Update ignores drag input. ChangePageTo clears it when a jump needs a snap,
        /// and UpdateSlider sets it again once TimeToMagnet has elapsed.
        /// </summary>
        private bool isUpdate = true;
        /// <summary>
        /// Drag tracking shared by mouse and touch. isBeginTouch marks a held mouse button, and
        /// touchBeginX is the pointer x of the previous frame, so each delta is per frame.
        /// touchSpeedX is a smoothed horizontal speed in pixels per second, which
        /// GetPositionToMagnet reads to pick the snap direction.
        /// </summary>
        private bool isBeginTouch;
        private float touchBeginX;
        private float touchSpeedX;

        /// <summary>
        /// Latched wrap-around flags: once a drag passes either end, the position is pinned to the
        /// opposite end for the rest of that drag. The mouse path clears them on press and the
        /// touch path on TouchPhase.Ended.
        /// </summary>
        private bool goToFirstItem = false;
        private bool goToLastItem = false;

        private bool showPaging = true;

        private readonly GuiMenuSlider Slider = new GuiMenuSlider();

        /// <summary>
        /// Gets or sets the pages count.
        /// </summary>
        /// <value>
        /// The pages count.
        /// </value>
        public int PagesCount { get; set; }

        /// <summary>
        /// Width of one page in unscaled units; page i starts at i * ItemFullWidth. It must be
        /// non-zero before Update or EndSlider runs, because the snap target and the page index
        /// divide by it.
        /// </summary>
        public int ItemFullWidth { get; set; }

        public int ScrollPositionXNotScaled
        {
            get { return Slider.ScrollPositionXNotScaled; }
            set { Slider.ScrollPositionXNotScaled = value; }
        }

        public bool ShowPaging
        {
            get { return showPaging; }
            set
            {
                showPaging = value;
            }
        }

        #endregion

        #region Method Declaration

        public void Update()
        {
            // The snap runs before input is read, so the isUpdate check below already sees a snap
            // that finished this frame.
            UpdateSlider();

            // On standalone - Select page to switch
            if (IsPagingClicked(PagesCount, LeftNotScaleFrom, TopNotScaleFrom) ||
                !isUpdate)
            {
                // Skipping input while the pointer is over the dots keeps a dot press from also
                // being read as a drag.
                return;
            }

            // Else - Calculate scroll

            if (!Version.IsMobileOs)
            {
                UpdateMouseForScroll();
            }
            else
            {
                UpdateTouchForScroll();
            }
        }

        /// <summary>
        /// Returns to page zero and re-enables drag input. touchSpeedX and the wrap flags keep
        /// their values.
        /// </summary>
        public void Reset()
        {
            Slider.Reset();
            timeAfterSliderMagnetingStarted = 0f;
            positionXStartedMagnet = 0;
            Slider.MoveToHorizontalPosition(0);
            isUpdate = true;
        }

        /// <summary>
        /// Opens the scroll view through GuiMenuSlider.BeginSlider and stores the paging values
        /// used by the snap and the dots. Call it before drawing the page content, and pair it with
        /// EndSlider.
        /// </summary>
        public void BeginSlider(int left, int top, int visibleWidth, int visibleHeight,
                                int visibleLeftFromNotScaleX, int visibleTopFromNotScaleY,
                                int leftOffset, int topOffset, int width, int height, GuiMenuSliderType type,
                                ScaleType scaleTypeOfVisibleRect, ScaleType scaleTypeOfContentRect, int pagesCount, int itemFullWidth)
        {
            Slider.BeginSlider(left,
                               top,
                               visibleWidth,
                               visibleHeight,
                               visibleLeftFromNotScaleX,
                               visibleTopFromNotScaleY,
                               leftOffset,
                               topOffset,
                               width,
                               height,
                               type,
                               scaleTypeOfVisibleRect,
                               scaleTypeOfContentRect);

            PagesCount = pagesCount;
            ItemFullWidth = itemFullWidth;
        }

        public void EndSlider()
        {
            Slider.EndSlider();

            // A single page gets no dots. Zero pages passes this test but draws nothing, because
            // DrawPagings loops PagesCount times.
            if (showPaging && PagesCount != 1)
                DrawPagings();
        }

        /// <summary>
        /// Restarts the snap from the current position. Both drag paths call it on every move
        /// frame, so the snap begins from wherever the pointer last left the content.
        /// </summary>
        private void OnTouchEnded()
        {
            timeAfterSliderMagnetingStarted = 0f;
            positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
        }

        private void UpdateMouseForScroll()
        {
            if (Input.GetMouseButton(0))
            {
                if (isBeginTouch)
                {
                    float deltaX = Input.mousePosition.x - touchBeginX;

                    touchBeginX = Input.mousePosition.x;

                    // Exponential smoothing toward this frame's speed deltaX / dt with weight 5 *
                    // dt. At 60 frames per second, about 8% of the gap is closed each frame.
                    touchSpeedX += (deltaX / Time.unscaledDeltaTime - touchSpeedX) * Time.unscaledDeltaTime * 5;

                    // Converts screen pixels to unscaled units, so the content moves as far as the
                    // pointer does on screen.
                    float scaleReverted = 1 / DeviceMultipliers.SizeMultiplier;
                    // A drag right (positive deltaX) lowers the position, moving content with the
                    // pointer.
                    int newPosition = Slider.ScrollPositionXNotScaled - (int)(deltaX * scaleReverted);

                    // Dragging past page zero wraps to the last page. For example, with
                    // ItemFullWidth 300 and 4 pages, a position of -5 becomes 900.
                    if (newPosition < 0 || goToLastItem)
                    {
                        newPosition = ItemFullWidth * (PagesCount - 1);
                        goToLastItem = true;
                    }

                    // Dragging past the last page wraps to page zero. A position set to the last
                    // page just above equals the limit rather than exceeding it, so it does not
                    // wrap again; if both flags are latched, page zero wins.
                    if (newPosition > ItemFullWidth * (PagesCount - 1) || goToFirstItem)
                    {
                        newPosition = 0;
                        goToFirstItem = true;
                    }

                    Slider.MoveToHorizontalPosition(newPosition);

                    OnTouchEnded();
                }
                else
                {
                    // The first frame of a press only records the anchor and clears the speed and
                    // wrap flags, so movement starts on the next frame.
                    touchBeginX = Input.mousePosition.x;
                    isBeginTouch = true;
                    touchSpeedX = 0f;
                    goToFirstItem = false;
                    goToLastItem = false;
                }
            }
            else
            {
                // While the button is up, the snap also advances here, in addition to the call in
                // UpdateSlider at the start of Update.
                MagnetSlider();
                isBeginTouch = false;
            }
        }

        /// <summary>
        /// Mirrors the mouse path for exactly one touch. With two or more touches, it neither drags
        /// nor runs this snap step.
        /// </summary>
        private void UpdateTouchForScroll()
        {
            int touchCount = Input.touchCount;

            if (touchCount == 1)
            {
                Touch touch = Input.GetTouch(0);

                // Began only anchors x and clears the speed. The wrap flags stay as the last Ended
                // left them.
                if (touch.phase == TouchPhase.Began)
                {
                    touchBeginX = touch.position.x;
                    touchSpeedX = 0f;
                }

                if (touch.phase == TouchPhase.Moved)
                {
                    float deltaX = touch.position.x - touchBeginX;

                    touchBeginX = touch.position.x;

                    touchSpeedX += (deltaX / Time.unscaledDeltaTime - touchSpeedX) * Time.unscaledDeltaTime * 5;

                    float scaleReverted = 1 / DeviceMultipliers.SizeMultiplier;
                    int newPosition = Slider.ScrollPositionXNotScaled - (int)(deltaX * scaleReverted);

                    if (newPosition < 0 || goToLastItem)
                    {
                        newPosition = ItemFullWidth * (PagesCount - 1);
                        goToLastItem = true;
                    }

                    if (newPosition > ItemFullWidth * (PagesCount - 1) || goToFirstItem)
                    {
                        newPosition = 0;
                        goToFirstItem = true;
                    }

                    Slider.MoveToHorizontalPosition(newPosition);

                    OnTouchEnded();
                }

                if (touch.phase == TouchPhase.Ended)
                {
                    goToFirstItem = false;
                    goToLastItem = false;
                }
            }

            if (touchCount == 0)
            {
                MagnetSlider();
            }
        }

        /// <summary>
        /// Advances the snap each frame. Once TimeToMagnet has elapsed, it re-enables drag input
        /// and clears the speed, so the next snap target is picked by plain rounding.
        /// </summary>
        private void UpdateSlider()
        {
            MagnetSlider();

            if (Mathf.Abs(positionXStartedMagnet - GetPositionToMagnet()) < 1f)
            {
                positionXStartedMagnet = GetPositionToMagnet();
            }

            if (timeAfterSliderMagnetingStarted >= TimeToMagnet)
            {
                isUpdate = true;
                touchSpeedX = 0f;
            }
        }

        /// <summary>
        /// Picks the page boundary to snap to from the current position and the drag speed. Below
        /// 100 pixels per second it rounds to the nearest page; faster rightward drags (positive
        /// speed) floor to the lower page, and leftward ones ceil. With ItemFullWidth 300 and
        /// position 420: slow gives 300, speed 200 gives 300, and speed -200 gives 600.
        /// </summary>
        private int GetPositionToMagnet()
        {
            if (Mathf.Abs(touchSpeedX) < 100f)
            {
                return Mathf.RoundToInt(Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
            }
            else
            {
                if (touchSpeedX > 0)
                {
                    return Mathf.FloorToInt(Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
                }

                return Mathf.CeilToInt(Slider.ScrollPositionXNotScaled / (float)ItemFullWidth) * ItemFullWidth;
            }
        }

        /// <summary>
        /// Moves linearly from positionXStartedMagnet toward the snap target over TimeToMagnet.
        /// Mathf.Lerp clamps the fraction at 1, so the last step lands on the target. Nothing
        /// happens once the timer has run out or the start already equals the target.
        /// </summary>
        private void MagnetSlider()
        {
            if (timeAfterSliderMagnetingStarted < TimeToMagnet &&
               positionXStartedMagnet != GetPositionToMagnet())
            {
                timeAfterSliderMagnetingStarted += Time.unscaledDeltaTime;
                var magnetingScrollPosition = (int)Mathf.Lerp(positionXStartedMagnet,
                                                              GetPositionToMagnet(),
                                                              timeAfterSliderMagnetingStarted / TimeToMagnet);
                Slider.MoveToHorizontalPosition(magnetingScrollPosition);
            }
        }

        /// <summary>
        /// Dot button callback; objects[0] holds the page index as a boxed int. It jumps to 0.45 of
        /// a page short of the target, on the side of the current page, and lets the snap animate
        /// the rest. Example: ItemFullWidth 300, current page 0 and index 2 give 300 * 1.55 = 465,
        /// which rounds to page 2, so the snap runs from 465 to 600.
        /// </summary>
        private void ChangePageTo(object[] objects)
        {
            int index = (int)objects[0];

            int delta = GetCurrentPageIndex() - index;

            Slider.MoveToHorizontalPosition((int)(ItemFullWidth * (index + (delta < 0 ? -0.45f : (delta > 0 ? 0.45f : 0.0f)))));
            // Zero speed makes GetPositionToMagnet round to the nearest page, which the 0.45
            // offset relies on.
            touchSpeedX = 0;

            // Blocks drag input, when a snap is needed, until UpdateSlider sees the snap has finished.
            positionXStartedMagnet = Slider.ScrollPositionXNotScaled;
            isUpdate = positionXStartedMagnet == GetPositionToMagnet();
            timeAfterSliderMagnetingStarted = 0f;
        }

        /// <summary>
        /// On standalone builds, tests whether the mouse is over the whole dot row; no button state
        /// is read. The area's left edge is 466 minus 30 for each two extra pages, so 5 pages give
        /// 466 - 2 * 30 = 406. Its width is two texture widths plus 30 units per page.
        /// </summary>
        public static bool IsPagingClicked(int pages, int leftNotScaleFrom, int topNotScaleFrom)
        {
            if (!Version.IsStandalone)
                return false;

            var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoPagingYes"];
            int pagesLeftNotScaled = 466 - ((pages - 1) / 2) * 30;
            int pagesOriginY = 563;
            Rect completedPagesWidget = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                                    pagesLeftNotScaled,
                                                                    pagesOriginY,
                                                                    texture.width * 2 + (30 * pages),
                                                                    texture.height * 2,
                                                                    leftNotScaleFrom,
                                                                    topNotScaleFrom);
            // Input.mousePosition has its origin at the bottom left, while GUI rects start at the
            // top left, so y is flipped.
            var localMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            return completedPagesWidget.Contains(localMousePosition);
        }

        /// <summary>
        /// Draws one dot per page and highlights the page the snap is heading to.
        /// </summary>
        public void DrawPagings()
        {
            for (int i = 0; i < PagesCount; i++)
            {
                DrawPaging(i);
            }
        }

        private void DrawPaging(int index)
        {
            DrawPagingItem(ChangePageTo, index, PagesCount, GetCurrentPageIndex(), LeftNotScaleFrom, TopNotScaleFrom);
        }

        /// <summary>
        /// Draws dot number index out of pages, 30 units apart. The row is centred by shifting it
        /// left 30 units per two extra pages: for 3 pages, index 2 sits at 473 - 30 + 60 = 503. The
        /// current page uses the Yes texture. The button rect reaches 0.35 of the texture size
        /// above and left of the dot, and is 1.8 times as wide and 2.5 times as high.
        /// </summary>
        public static void DrawPagingItem(Delegates.DelegateWithManyParameters onButtonClick, int index, int pages, int current, int leftNotScaleFrom, int topNotScaleFrom)
        {
            int pageLeftNotScaled = 473 - ((pages - 1) / 2) * 30 + 30 * index;
            int pagesOriginY = 572;
            bool isCurrentPage = current == index;
            var texture = isCurrentPage
                          ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoPagingYes"]
                          : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoPagingNo"];

                // Standalone uses the origin that IsPagingClicked tests. It draws the dot texture
                // after the button, so the dot is painted over it; elsewhere the button is drawn
                // last.
                if (Version.IsStandalone)
                {
                    pageLeftNotScaled = 466 - ((pages - 1) / 2) * 30 + 30 * index;
                    pagesOriginY = 563;

                    Rect buttonRectangle = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                   pageLeftNotScaled - (int)(texture.width * 0.35),
                                   pagesOriginY - (int)(texture.height * 0.35),
                                   (int)(texture.width * 1.8),
                                   (int)(texture.height * 2.5),
                                   leftNotScaleFrom,
                                   topNotScaleFrom);

                    GotoPageButton(onButtonClick, index, texture, buttonRectangle);

                    Rect pageTextureRectangle = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                       pageLeftNotScaled,
                                       pagesOriginY,
                                       (int)(texture.width * 1.1),
                                       (int)(texture.height * 1.1),
                                       leftNotScaleFrom,
                                       topNotScaleFrom);

                    GUI.DrawTexture(pageTextureRectangle, texture);
                }
                else
                {
                    Rect pageTextureRectangle = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                       pageLeftNotScaled,
                                       pagesOriginY,
                                       (int)(texture.width * 1.1),
                                       (int)(texture.height * 1.1),
                                       leftNotScaleFrom,
                                       topNotScaleFrom);

                    GUI.DrawTexture(pageTextureRectangle, texture);

                    Rect buttonRectangle = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                       pageLeftNotScaled - (int)(texture.width * 0.35),
                                       pagesOriginY - (int)(texture.height * 0.35),
                                       (int)(texture.width * 1.8),
                                       (int)(texture.height * 2.5),
                                       leftNotScaleFrom,
                                       topNotScaleFrom);

                    GotoPageButton(onButtonClick, index, texture, buttonRectangle);
                }
        }

        /// <summary>
        /// Derives the page from the snap target rather than the raw position, so during a fast
        /// drag the highlighted dot already shows the page the slider will settle on.
        /// </summary>
        private int GetCurrentPageIndex()
        {
            return GetPositionToMagnet() / ItemFullWidth;
        }

        private static void GotoPageButton(Delegates.DelegateWithManyParameters onButtonClick, int index, Texture texture, Rect rect)
        {
            ButtonHelper.Button(rect, onButtonClick, new object[] {index});
        }

        #endregion
    }
}
