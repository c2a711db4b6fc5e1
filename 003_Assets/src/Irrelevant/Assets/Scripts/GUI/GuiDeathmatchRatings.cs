/*
 * Shows a two-row score panel with a name label and a points label in each row. The labels are
 * created lazily on the first SetRatings call, where the isFrags flag fixes the layout for good.
 * In frags mode only the first row is visible, placed lower and titled as frags; otherwise both
 * rows show the player and the computer. Later SetRatings calls only rewrite the two point texts.
 * DisableRatings destroys the label objects, and Visible shows or hides whichever labels exist.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    internal class GuiDeathmatchRatings
    {
        /// <summary>
        /// Index 0 is the player or frags row and index 1 the computer row; points uses the same
        /// indexes.
        /// </summary>
        private GuiLabel[] names;
        private GuiLabel[] points;
        private bool enabled = true;

        public bool Visible
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    ShowOrHideGuiElements(enabled);
                }
            }
        }

        /// <summary>
        /// The arrays keep their entries after this, so SetRatings will not build new labels.
        /// </summary>
        public void DisableRatings()
        {
            if (names != null)
            {
                foreach (var guiLabel in names)
                {
                    UnityEngine.Object.Destroy(guiLabel.gameObject);
                }
            }

            if (points != null)
            {
                foreach (var guiLabel in points)
                {
                    UnityEngine.Object.Destroy(guiLabel.gameObject);
                }
            }
        }

        public void Init(float guiScale)
        {
        }
  
        public void SetRatings(int selfPoints, int enemyPoints, bool isFrags = false)
        {
            // isFrags only matters on this first call; later values are ignored because the arrays
            // already exist.
            if (names == null || points == null)
            {
                InitRatings(isFrags);     
            }

            // Row 0 shows the caller's own score and row 1 the opponent's.
            points[0].Text = selfPoints.ToString();
            points[1].Text = enemyPoints.ToString();
        }

        private void InitRatings(bool isFrags)
        {
            names = new GuiLabel[2];
            points = new GuiLabel[2];

            GuiLabel element;

            // In frags mode the first row moves by 50 units, from y -111 to -161, past the second
            // row at -141.
            GuiManager.Instance.InitGuiElement<GuiLabel>(out element, new GuiElementInitParameters()
                {
                    TexturePath = "Textures/ggui player name", 
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 1f),
                    Position = isFrags ? new Vector2(103f, -161f) : new Vector2(103f, -111f),
                    Align = new Vector2(0f, 1f),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.LowerLeft,
                    TextPosition = isFrags ? new Vector2(18f, -176f) : new Vector2(18f, -126f),
                    TextColor = Color.black,
                });
            names[0] = element;

            // In frags mode both the background and the text are fully transparent, so the
            // computer row exists but cannot be seen.
            GuiManager.Instance.InitGuiElement<GuiLabel>(out element, new GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui player name", 
                TextuteColor = new Color(0.5f, 0.5f, 0.5f, isFrags ? 0f : 1f),
                Position = new Vector2(103f, -141f),
                Align = new Vector2(0f, 1f),
                FontPath = Font.Gost24,
                TextAnchor = TextAnchor.LowerLeft,
                TextPosition = new Vector2(18f, -156f),
                TextColor = isFrags ? new Color(0f, 0f, 0f, 0f) : Color.black,
            });
            names[1] = element;

            // Point labels have a transparent background and center their text at x 170, over the
            // name background of the same row.
            GuiManager.Instance.InitGuiElement<GuiLabel>(out element, new GuiElementInitParameters()
                {
                    TexturePath = "Textures/ggui player name", 
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
                    Position = isFrags ? new Vector2(103f, -161f) : new Vector2(103f, -111f),
                    Align = new Vector2(0f, 1f),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.LowerCenter,
                    TextPosition = isFrags ? new Vector2(170f, -176f) : new Vector2(170f, -126f),
                    TextColor = Color.black,
                });
            points[0] = element;

            GuiManager.Instance.InitGuiElement<GuiLabel>(out element, new GuiElementInitParameters()
            {
                TexturePath = "Textures/ggui player name", 
                TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
                Position = new Vector2(103f, -141f),
                Align = new Vector2(0f, 1f),
                FontPath = Font.Gost24,
                TextAnchor = TextAnchor.LowerCenter,
                TextPosition = new Vector2(170f, -156f),
                TextColor = isFrags ? new Color(0f, 0f, 0f, 0f) : Color.black,
            });
            points[1] = element;

            // The names are set only here; later SetRatings calls do not refresh the localized
            // texts.
            names[0].Text = isFrags ? LocalizationManager.ToLocalizedString(LocalizationKey.MissionCombatFrags) : LocalizationManager.ToLocalizedString(LocalizationKey.MissionCombatPlayer);
            names[1].Text = LocalizationManager.ToLocalizedString(LocalizationKey.MissionCombatComputer);
        }

        /// <summary>
        /// Skips arrays not created yet, so a Visible change before the first SetRatings is only
        /// stored in the flag.
        /// </summary>
        private void ShowOrHideGuiElements(bool isShow)
        {
            if (points != null)
            {
                foreach (var guiElement in points)
                {
                    if (guiElement != null)
                    {
                        guiElement.Visible = isShow;
                    }
                }
            }

            if (names != null)
            {
                foreach (var guiElement in names)
                {
                    if (guiElement != null)
                    {
                        guiElement.Visible = isShow;
                    }
                }
            }
        }
    }
}
