/*
 * Ties cursor locking to cursor visibility outside mobile platforms: each OnGui call unlocks the
 * cursor while ShowCursor, a pass-through to Screen.showCursor, is true and locks it while it is
 * false.
 */
namespace Assets.Scripts.GuiMenu
{
    using UnityEngine;

    public class GuiMenuCursor
    {
        private static Texture cursorTexture;

        public static bool ShowCursor
        {
            get
            {
                return Screen.showCursor;
            }

            set
            {
                Screen.showCursor = value;
            }
        }

        private static Texture CursorTexture
        {
            get
            {
                // Loaded from Resources once, on first read, and kept in the static field so later
                // reads skip the load.
                if (cursorTexture == null)
                {
                    cursorTexture = (Texture)Resources.Load("GUI/Textures/Menu3/MenuCursor");
                }

                return cursorTexture;
            }
        }

        public static void OnGui()
        {
            if (!Version.IsMobileOs)
            {
                if (ShowCursor)
                {
                    // Written only when the state differs, so repeated calls change nothing.
                    if (Screen.lockCursor)
                    {
                        Screen.lockCursor = false;
                    }
                }
                else
                {
                    if (!Screen.lockCursor)
                    {
                        Screen.lockCursor = true;
                    }
                }
            }
        }
    }
}
