/*
 * Draws a per-player HUD: a rating table with one slider and name label per player, screen-space
 * target markers over enemy helicopters, and a radar with a dot per enemy. InitRatingTable must
 * run first, because it builds the id-to-colour and id-to-row maps that UpdateEnemyIndicators and
 * UpdateRadar wait for. Each of those two rebuilds its GUI elements only when the set of enemy ids
 * changes. Their per-frame partners, UpdateEnemyIndicatorsPosition and UpdateRadarPosition, then
 * move the existing elements by matching list index. UpdateRatingTable re-sorts the rows by rating
 * and reads the helicopter list kept for the indicators to colour each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Irrelevant.Assets.Scripts.GUI {
    public class GuiPlayersRatingVideo {
        /// <summary>
        /// Own copy of the last enemy list given to UpdateEnemyIndicators; index i here matches
        /// indicatorsArrow[i], and UpdateRatingTable searches it by user id.
        /// </summary>
        private List<HelicopterVideo> helicopters = null;
        /// <summary>
        /// Holds the very list object last passed to UpdateRadar, not a copy; index i matches
        /// radarPoints[i].
        /// </summary>
        private List<HelicopterVideo> radarHelicopters = null;
        private GuiImage[] indicatorsArrow;

        private bool enabled = true;

        private GuiSlider[] sliders = null;
        private GuiLabel[] names = null;
        /// <summary>
        /// Maps a user id to its row index in sliders and names, fixed at InitRatingTable; the
        /// on-screen row is chosen later by rank.
        /// </summary>
        private Dictionary<int, int> playersSliders = null;
        /// <summary>
        /// Maps a user id to the colour picked by its enumeration position in InitRatingTable. It
        /// is filled from the same keys as playersSliders, so any id found there also has a colour.
        /// </summary>
        private Dictionary<int, Color> playersColors = null;

        private GuiImage radarBackground;
        private GuiImage[] radarPoints;

        /// <summary>
        /// GUI scale applied by every positioning call; set it through Init before elements are
        /// built or moved.
        /// </summary>
        private float scale = 1;

        public GuiPlayersRatingVideo() {}

        public bool Visible {
            get { return this.enabled; }
            set {
                // Only a real change reapplies visibility, so setting the same value twice does no
                // GUI work.
                if (this.enabled != value) {
                    this.enabled = value;
                    this.ShowOrHideGuiElements(this.enabled);
                }
            }
        }

        public void Init(float guiScale) {
            this.scale = guiScale;
        }

        /// <summary>
        /// Rebuilds the table from user id strings to display names, first destroying the game
        /// objects of any earlier sliders and labels so repeated calls leave no orphans. Keys are
        /// parsed to int ids, and two keys that parse to the same id make Dictionary.Add throw.
        /// </summary>
        public void InitRatingTable(Dictionary<string, string> players) {
            if(this.sliders != null) {
                foreach(GuiSlider slider in this.sliders) {
                    if(slider != null) {
                        Object.Destroy(slider.gameObject);
                    }
                }
            }

            if(this.names != null) {
                foreach(GuiLabel label in this.names) {
                    if(label != null) {
                        Object.Destroy(label.gameObject);
                    }
                }
            }

            this.sliders = new GuiSlider[players.Count];
            this.names = new GuiLabel[players.Count];
            this.playersSliders = new Dictionary<int, int>();
            this.playersColors = new Dictionary<int, Color>();

            int i = 0;
            // Colours are assigned in a separate pass by enumeration order, so the first player
            // gets colour 0, the second colour 1, and so on.
            foreach(var player in players) {
                this.playersColors.Add(Parser.To<int>(player.Key, 0), GuiColorManager.GetColorById(i));
                ++i;
            }

            i = 0;

            foreach(var player in players) {
                int userId = Parser.To<int>(player.Key, 0);
                string name = player.Value;

                Color color = Color.gray;
                color.a = 0.35f;
                Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters sliderInitParameters =
                    new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters() {
                        TexturePath = "Textures/ggui rating slider",
                        Width = 156,
                        Height = 7,
                        TextuteColor = color
                    };

                GuiSlider slider;
                GuiManager.Instance.InitGuiElement<GuiSlider>(out slider, sliderInitParameters);

                Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters labelInitParameters =
                    new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters() {
                        TexturePath = "Textures/ggui player name",
                        TextuteColor = new Color(0.5f, 0.5f, 0.5f, 1f),
                        Position = new Vector2(0f, 0f),
                        Align = new Vector2(0f, 1f),
                        FontPath = Font.Gost24,
                        TextAnchor = TextAnchor.MiddleLeft,
                        TextPosition = new Vector2(0f, 0f),
                        TextColor = new Color(0f, 0f, 0f, 0.5f)
                    };
                GuiLabel label;
                GuiManager.Instance.InitGuiElement<GuiLabel>(out label, labelInitParameters);

                this.sliders[i] = slider;
                this.names[i] = label;

                this.playersSliders.Add(userId, i);

                float x = 0f;

                Vector2 offsetSliderText = Vector2.zero;
                offsetSliderText.y = 12f;
                offsetSliderText.x = -25f;

                // Rows sit 38 units apart from the top: row 0 has its slider at y -121 and its
                // label at -111, row 1 at -159 and -149. Row 0's label text goes at x -25 + 38 =
                // 13, y -126 + 12 = -114. UpdateRatingTable repeats this layout by rank, so change
                // both together.
                slider.SetElementPosition(new Vector2(x + 15,  -121 - 38 * i), new Vector2(0.0f, 1.0f), this.scale);
                // 0.5 is the slider value that UpdateRatingTable gives a rating of 0.
                slider.Slider = 0.5f;

                label.SetElementPosition(new Vector2(x + 103, -111 - 38 * i), new Vector2(0.0f, 1.0f), this.scale);
                label.SetLabelPosition(new Vector2(x + offsetSliderText.x + 38, -126 + offsetSliderText.y - 38 * i),
                    new Vector2(0.0f, 1.0f), this.scale);
                label.Text = name;

                ++i;
            }

            // Newly built elements take on the current Visible state, so a table hidden before
            // this call stays hidden.
            this.ShowOrHideGuiElements(this.Visible);
        }

        /// <summary>
        /// Rebuilds one target marker per enemy when the id set changes. With stored ids {3, 5},
        /// input {5, 3} keeps the markers, while {3, 7} or a different count rebuilds them. Does
        /// nothing until InitRatingTable has filled playersColors.
        /// </summary>
        public void UpdateEnemyIndicators(List<HelicopterVideo> enemies) {
            if(this.playersColors == null) return;

            bool updateIndicators = false;
            if (this.helicopters != null && this.helicopters.Count == enemies.Count) {
                if (!this.helicopters.TrueForAll(
                        h => enemies.Any(en => h.UserId == en.UserId))) {
                    updateIndicators = true;
                }
            } else {
                updateIndicators = true;
            }

            if (!updateIndicators) return;

            try {
                if(this.helicopters == null) this.helicopters = new List<HelicopterVideo>();
                // Items are copied into the own list, so later changes to the caller's list do not
                // shift the index pairing with indicatorsArrow.
                this.helicopters.Clear();

                foreach(var helicopterVideo in enemies) {
                    this.helicopters.Add(helicopterVideo);
                }

                if (this.indicatorsArrow != null) {
                    foreach (var oldIndicator in this.indicatorsArrow) {
                        Object.DestroyObject(oldIndicator);
                    }
                }
                this.indicatorsArrow = new GuiImage[this.helicopters.Count];
                for (int i = 0; i < this.helicopters.Count; i++) {
                    // Create the indicator
                    GuiImage indicator;
                    Color color = Color.gray;
                    // Ids missing from the rating table fall back to grey instead of throwing.
                    if (this.playersColors.ContainsKey(this.helicopters[i].UserId)) {
                        color = this.playersColors[this.helicopters[i].UserId];
                    }
                    color.a = 0.35f;

                    Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters indicatorParameters =
                        new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters() {
                            TexturePath = "Textures/ggui target",
                            TextuteColor = color
                        };

                    GuiManager.Instance.InitGuiElement<GuiImage>(out indicator, indicatorParameters);
                    this.indicatorsArrow[i] = indicator;
                }
            } catch (Exception e) {
                Logger.lol(e.Message);
            }
        }
        /// <summary>
        /// Runs after UpdateEnemyIndicators to place its markers. All markers are hidden first;
        /// then each one whose helicopter has a Body is shown only if that helicopter is in
        /// visibleHelicopters.
        /// </summary>
        public void UpdateEnemyIndicatorsPosition(List<HelicopterVideo> visibleHelicopters) {
            if (this.indicatorsArrow != null) {
                for (int i = 0; i < this.indicatorsArrow.Length; i++) {
                    if (this.indicatorsArrow[i].Visible)
                        this.indicatorsArrow[i].Visible = false;
                }
            }

            if (this.helicopters != null && this.indicatorsArrow != null) {
                for (int i = 0; i < this.helicopters.Count; i++) {
                    HelicopterVideo helicopter = this.helicopters[i];
                    if (helicopter.Body != null) {
                        // Calculate the target's position
                        Vector3 position = helicopter.Body.position;

                        float distance = Vector3.Distance(Helicopter.MinePosition, helicopter.Body.position);
                        // Shrinks markers with distance: 0 gives 1, 1500 gives 0.5, and 3000 or
                        // more gives 0, which sets both the extra lift and the scale to zero.
                        float distanceFactor = Mathf.Clamp01(1 - distance / 3000);

                        this.indicatorsArrow[i].Visible = visibleHelicopters.Contains(helicopter);
                        // Projects a point 10 world units above the body to screen pixels, lifts
                        // it a further 10 pixels times distanceFactor, and drops the depth in the
                        // cast to Vector2.
                        this.indicatorsArrow[i].SetAbsolutePosition((Vector2) (Camera.main.WorldToScreenPoint(position + Vector3.up * 10) + Vector3.up * 10 * distanceFactor), this.scale * distanceFactor);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same id-set check as UpdateEnemyIndicators, but stores the list reference even
        /// when nothing is rebuilt. Every enemy id must be in playersColors, since the indexer
        /// throws KeyNotFoundException for an unknown id. The radar background is created once and
        /// kept across rebuilds.
        /// </summary>
        public void UpdateRadar(List<HelicopterVideo> enemies) {
            if(this.playersColors == null) return;

            bool updatePoints = false;
            if (this.radarHelicopters != null && this.radarHelicopters.Count == enemies.Count) {
                if (!this.radarHelicopters.TrueForAll(h => enemies.Any(en => h.UserId == en.UserId)))
                    updatePoints = true;
            } else {
                updatePoints = true;
            }
            this.radarHelicopters = enemies;

            if (!updatePoints) return;

            if (this.radarPoints != null) {
                foreach (var oldPoint in this.radarPoints) {
                    Object.DestroyObject(oldPoint);
                }
            }

            this.radarPoints = new GuiImage[this.radarHelicopters.Count];
            for (int i = 0; i < this.radarHelicopters.Count; i++) {
                // Create the indicator
                GuiImage point;
                Color color = this.playersColors[this.radarHelicopters[i].UserId];
                color.a = 0.35f;

                Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters pointParameters =
                    new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters() {
                        TexturePath = "Textures/ggui team 1",
                        TextuteColor = color
                    };

                GuiManager.Instance.InitGuiElement<GuiImage>(out point, pointParameters);
                this.radarPoints[i] = point;
            }

            if (this.radarBackground == null) {
                // The background's position and align are repeated in UpdateRadarPosition as the
                // centre for the dots; keep the two in step.
                Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters backParameters =
                    new Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters() {
                        TexturePath = "Textures/ggui radar",
                        Align = new Vector2(1f, 1f),
                        Position = new Vector2(-90f, -165f)
                    };
                GuiManager.Instance.InitGuiElement<GuiImage>(out this.radarBackground, backParameters);
            }

            this.ShowOrHideGuiElements(this.Visible);
        }
        /// <summary>
        /// Places each radar dot relative to the background centre, and only works while the
        /// background is visible.
        /// </summary>
        public void UpdateRadarPosition(Transform mineTransform) {
            if (this.radarHelicopters != null && this.radarPoints != null && this.radarBackground != null && this.radarBackground.Visible) {
                Vector3 forward = mineTransform.forward;
                Vector3 right = mineTransform.right;
                // Flattening both axes onto the ground plane makes the bearing ignore pitch and
                // height differences.
                forward.y = 0;
                right.y = 0;
                Vector2 backgroundPosition = new Vector2(-90f, -165f);
                for (int i = 0; i < this.radarHelicopters.Count; i++) {
                    HelicopterVideo helicopter = this.radarHelicopters[i];
                    if (helicopter.Body != null) {
                        Vector3 pointPosition = helicopter.Body.position - Helicopter.MinePosition;
                        pointPosition.y = 0;
                        // Vector3.Angle gives 0 to 180 with no side. A target less than 90 degrees
                        // from right lies on the right, so the angle is negated and the z rotation
                        // turns Vector2.up toward +x.
                        float angle = Vector3.Angle(forward, pointPosition);
                        if (Vector3.Angle(right, pointPosition) < 90.0f)
                            angle = -angle;
                        Quaternion rotation = Quaternion.Euler(0f, 0f, angle);

                        Vector2 offset = Vector2.up;
                        // Radius grows linearly up to 2000 units and then stays at the 60-unit
                        // rim: a target 1000 away sits 30 units from the centre.
                        offset *= Mathf.Clamp01(pointPosition.magnitude / 2000f) * 60;
                        offset = (Vector2) (rotation * offset);

                        if (!this.radarPoints[i].Visible)
                            this.radarPoints[i].Visible = true;
                        this.radarPoints[i].SetElementPosition(backgroundPosition + offset, new Vector2(1f, 1f), this.scale);
                    }
                }
            }
        }

        /// <summary>
        /// Sorts ids by rating, highest first, and moves each player's row to its rank. For
        /// example, ratings {1: 2.0, 2: -1.0, 3: 0.5} give the order 1, 3, 2, so id 3's slider
        /// lands at y -159. Ids not in the table are skipped and do not use up a row.
        /// </summary>
        public void UpdateRatingTable(Dictionary<int, float> playersRating, Transform cameraHelicopter) {
            if (this.sliders == null || playersRating == null) return;

            List<int> orderedByRatingKeys = playersRating.Keys.ToList();
            orderedByRatingKeys.Sort((k1, k2) => playersRating[k2].CompareTo(playersRating[k1]));

            int i = 0;
            foreach(var key in orderedByRatingKeys) {
                if (this.playersSliders.ContainsKey(key)) {
                    int index = this.playersSliders[key];

                    int currentKey = key;
                    HelicopterVideo helicopterVideo = this.helicopters != null ? this.helicopters.Find(h => h.UserId == currentKey) : null;

                    GuiSlider slider = this.sliders[index];
                    GuiLabel label = this.names[index];

                    // Colours change only while visible; positions and values update regardless. A
                    // player found in the indicator list gets their colour when IsVisible is set
                    // and grey otherwise, and the label is bright only for the helicopter the
                    // camera follows.
                    if (helicopterVideo != null && this.Visible) {
                        slider.SetTextureColor(helicopterVideo.IsVisible ? this.playersColors[key] : Color.grey);

                        if (helicopterVideo.transform == cameraHelicopter) {
                            label.SetTextureColor(new Color(1f, 1f, 1f, 1f));
                        } else {
                            label.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.3f));
                        }
                    }

                    // A player with no helicopter in the indicator list is greyed out.
                    if (helicopterVideo == null && this.Visible) {
                        slider.SetTextureColor(Color.grey);
                        label.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.4f));
                    }

                    float x = 0f;

                    Vector2 offsetSliderText = Vector2.zero;
                    offsetSliderText.y = 12f;
                    offsetSliderText.x = -25f;

                    slider.SetElementPosition(new Vector2(x + 15,  -121 - 38 * i), new Vector2(0.0f, 1.0f), this.scale);
                    label.SetElementPosition(new Vector2(x + 103, -111 - 38 * i), new Vector2(0.0f, 1.0f), this.scale);
                    label.SetLabelPosition(new Vector2(x + offsetSliderText.x + 38, -126 + offsetSliderText.y - 38 * i),
                        new Vector2(0.0f, 1.0f), this.scale);

                    float rating = playersRating[key];
                    if (rating > 0) {
                        // Maps any rating onto the slider range (0, 1), with 0 at the midpoint.
                        // Positive values approach 1 and negative values approach 0. Both branches
                        // give 0.5 at zero, so the bar never jumps. For example, rating 1 gives (2 -
                        // 0.833) * 0.5 ≈ 0.583, and rating -1 gives 0.833 * 0.5 ≈ 0.417.
                        slider.Slider = (2 - Mathf.Pow(1.2f, -rating)) * 0.5f;
                    } else {
                        slider.Slider = Mathf.Pow(1.2f, rating) * 0.5f;
                    }

                    ++i;
                }
            }
        }

        /// <summary>
        /// Sets visibility for table rows, radar dots and the radar background, skipping null
        /// entries; target markers are left to UpdateEnemyIndicatorsPosition.
        /// </summary>
        private void ShowOrHideGuiElements(bool isShow) {
            if(this.sliders != null) {
                foreach(GuiSlider slider in this.sliders) {
                    if(slider != null) {
                        slider.Visible = isShow;
                    }
                }
            }

            if(this.names != null) {
                foreach(GuiLabel label in this.names) {
                    if(label != null) {
                        label.Visible = isShow;
                    }
                }
            }

            if(this.radarPoints != null) {
                foreach(GuiImage image in this.radarPoints) {
                    if(image != null) {
                        image.Visible = isShow;
                    }
                }
            }

            if(this.radarBackground != null) {
                this.radarBackground.Visible = isShow;
            }
        }
    }
}
