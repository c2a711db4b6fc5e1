using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// Invisible menu buttons laid over the textures that the screens draw themselves. A click calls
/// the handler once; the answer is true while the button is held or clicked, so that the caller
/// can draw its pushed texture.
/// </summary>
public static class ButtonHelper
{
    /// <summary>
    /// The modal switch: while it is off, and while an alert is up, buttons take no clicks unless
    /// they are created anyway (the buttons of the modal window itself).
    /// </summary>
    public static bool NeedToDrawButton = true;

    /// <summary>
    /// visibleRect is the screen area in which the button can be seen (the visible part of a
    /// slider); a click outside it is ignored. scrollPosition is that slider's scroll, which
    /// takes a rect given in the slider's content back to the screen.
    /// </summary>
    public static bool Button(Rect rect, Delegates.DelegateWithManyParameters onClick, object[] parameters = null, Rect? visibleRect = null, Vector2? scrollPosition = null, bool attachAudioToClickEvent = true, bool createButtonAnyway = false, string text = null)
    {
        if (!IsClickable(rect, visibleRect, scrollPosition, createButtonAnyway))
        {
            return false;
        }

        bool isClicked = GUI.Button(rect, text ?? string.Empty, GUIStyle.none);
        if (isClicked)
        {
            if (attachAudioToClickEvent)
            {
                GuiMenuCommon.Audio.OnClick();
            }

            if (onClick != null)
            {
                onClick(parameters);
            }
        }

        return isClicked || IsHeld(rect);
    }

    public static bool Button(Rect rect, Delegates.DelegateWithoutParameters onClick, Rect? visibleRect = null, Vector2? scrollPosition = null, bool attachAudioToClickEvent = true, bool createButtonAnyway = false, string text = null)
    {
        return Button(rect, onClick == null ? (Delegates.DelegateWithManyParameters)null : objects => onClick(), null, visibleRect, scrollPosition, attachAudioToClickEvent, createButtonAnyway, text);
    }

    private static bool IsClickable(Rect rect, Rect? visibleRect, Vector2? scrollPosition, bool createButtonAnyway)
    {
        if (!createButtonAnyway && (!NeedToDrawButton || AlertHelper.IsActive))
        {
            return false;
        }

        if (visibleRect.HasValue)
        {
            Vector3 mousePosition = Input.mousePosition;
            if (!RectHelper.IsMouseInRect(mousePosition, visibleRect.Value))
            {
                return false;
            }

            if (scrollPosition.HasValue)
            {
                var screenRect = new Rect(
                    rect.x + visibleRect.Value.x - scrollPosition.Value.x,
                    rect.y + visibleRect.Value.y - scrollPosition.Value.y,
                    rect.width,
                    rect.height);
                return RectHelper.IsMouseInRect(mousePosition, screenRect);
            }
        }

        return true;
    }

    private static bool IsHeld(Rect rect)
    {
        Event current = Event.current;
        return current != null && Input.GetMouseButton(0) && rect.Contains(current.mousePosition);
    }
}
