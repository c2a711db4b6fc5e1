/*
 * Draws a four-part aim marker over either a helicopter or a mission object on screen. The
 * constructor creates four transparent GuiImage elements through GuiManager. Each frame, one of
 * the two UpdateAutoAimPosition overloads projects the target into screen space. It then spreads
 * three images around the target by an amount that grows with the timer, and colors all four by
 * whether the target is taken. Both overloads write the same four images, so the last call in a
 * frame decides what is shown. Visible changes the elements' own visibility, which is separate
 * from the colors that hide images by making them transparent.
 */
using UnityEngine;

public class GuiAutoAim
{
    /// <summary>
    /// Mid gray at full alpha, used for the three spreading images while the target is not taken.
    /// </summary>
    private readonly Color lightGreen = new Color(0.5f, 0.5f, 0.5f, 1);
    /// <summary>
    /// Zero alpha; the update methods hide images with this color rather than through Visible.
    /// </summary>
    private readonly Color transparent = new Color(0, 0, 0, 0);

    private bool enabled = true;
    private readonly GuiImage[] aimImages;
    private readonly float scale;
    /// <summary>
    /// Last target passed to each overload, kept separately, although both overloads draw into the
    /// same aimImages.
    /// </summary>
    private Helicopter helicopter;
    private MissionObject missionObject;

    public GuiAutoAim(float guiScale)
    {
        scale = guiScale;

        helicopter = null;
        // Indexes 0 to 2 are the images that move with the timer; index 3 sits on the target point
        // itself.
        aimImages = new GuiImage[4];
        GuiImage element;
        // Every image starts transparent, so nothing shows until an update receives a non-null
        // target.
        GuiManager.Instance.InitGuiElement<GuiImage>(out element, new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui auto aim 1",
                TextuteColor = transparent
            });
        aimImages[0] = element;
        GuiManager.Instance.InitGuiElement<GuiImage>(out element, new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui auto aim 2",
                TextuteColor = transparent
            });
        aimImages[1] = element;
        GuiManager.Instance.InitGuiElement<GuiImage>(out element, new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui auto aim 3",
                TextuteColor = transparent
            });
        aimImages[2] = element;
        GuiManager.Instance.InitGuiElement<GuiImage>(out element, new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui auto aim 4",
                TextuteColor = transparent
            });
        aimImages[3] = element;
    }

    public bool Visible
    {
        get { return enabled; }
        set
        {
            // Only a real change is forwarded to the elements; the flag starts true.
            if (enabled != value)
            {
                enabled = value;
                ShowOrHideGuiElements(enabled);
            }
        }
    }

    public void UpdateAutoAimPosition(Helicopter target, float timer, bool isTaken)
    {
        if (target != helicopter)
        {
            helicopter = target;
        }

        if (helicopter != null)
        {
            // Needs Camera.main; the result is in pixels with y pointing up, and z holds the depth
            // from the camera.
            var pos = Camera.main.WorldToScreenPoint(helicopter.Model.Body.position);
            // Offset along (-1, 0.6) whose length grows with timer: with timer 0 and scale 1 it is
            // (-20, 12), and with timer 1 it is (-50, 30).
            var delta = (Vector3.left + Vector3.up * .6f) * (20f + 30f * timer) * scale;
            // Moves the three spreading images 6 scaled pixels down; this is undone before image 3
            // is placed.
            pos.y -= 6 * scale;
            aimImages[0].SetAbsolutePosition(pos + delta, scale);
            // Mirrors the offset to the right, e.g. (20, 12).
            delta.x = -delta.x;
            aimImages[1].SetAbsolutePosition(pos + delta, scale);
            // Places image 2 straight below the center, e.g. at (0, -12) before the 6-pixel shift.
            delta.x = 0f;
            delta.y = -delta.y;
            aimImages[2].SetAbsolutePosition(pos + delta, scale);
            // Restores the projected point so image 3 lands exactly on the target.
            pos.y += 6 * scale;
            aimImages[3].SetAbsolutePosition(pos, scale);

            // All four are set first and image 3 is overridden after, so the order matters.
            // Untaken shows images 0 to 2 and hides 3; taken shows only image 3, in gray.
            foreach (var image in aimImages)
            {
                image.SetTextureColor(isTaken ? transparent : lightGreen);
            }
            aimImages[3].SetTextureColor(isTaken ? Color.gray : transparent);
        }
        else
        {
            // With no target, every image goes transparent while keeping its last position.
            foreach (var image in aimImages)
            {
                image.SetTextureColor(transparent);
            }
        }
    }

    public void UpdateAutoAimPosition(MissionObject target, float timer, bool isTaken)
    {
        if (target != missionObject)
        {
            missionObject = target;
        }

        if (missionObject != null)
        {
            // Same layout as the helicopter overload, anchored at the object's Transform position.
            var pos = Camera.main.WorldToScreenPoint(missionObject.Transform.position);
            var delta = (Vector3.left + Vector3.up * .6f) * (20f + 30f * timer) * scale;
            pos.y -= 6 * scale;
            aimImages[0].SetAbsolutePosition(pos + delta, scale);
            delta.x = -delta.x;
            aimImages[1].SetAbsolutePosition(pos + delta, scale);
            delta.x = 0f;
            delta.y = -delta.y;
            aimImages[2].SetAbsolutePosition(pos + delta, scale);
            pos.y += 6 * scale;
            aimImages[3].SetAbsolutePosition(pos, scale);

            // Same color rule as the helicopter overload: once taken, image 3 is the only one
            // shown.
            foreach (var image in aimImages)
            {
                if (isTaken)
                {
                    image.SetTextureColor(transparent);
                }
                else
                {
                    image.SetTextureColor(lightGreen);
                }
            }

            if (isTaken)
            {
                aimImages[3].SetTextureColor(Color.gray);
            }
            else
            {
                aimImages[3].SetTextureColor(transparent);
            }
        }
        else
        {
            foreach (var image in aimImages)
            {
                image.SetTextureColor(transparent);
            }
        }

    }

    /// <summary>
    /// Null checks let this run whether or not the elements exist; only Visible changes, and the
    /// colors stay as they were.
    /// </summary>
    private void ShowOrHideGuiElements(bool isShow)
    {
        if (aimImages != null)
        {
            foreach (var image in aimImages)
            {
                if (image != null)
                {
                    image.Visible = isShow;
                }
            }
        }
    }

}
