/*
 * Shows the rescue statistics: three rows of labels, each a name and a count, plus a hidden
 * slider. Init must run before the slider methods have any effect. The labels are built lazily on
 * the first SetSaveStatistics call. Visible shows or hides only the labels, not the slider.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    class GuiSaveStatistics
    {
        GuiLabel[] names;
        GuiLabel[] points;

        /// <summary>
        /// The setter acts only on a real change, so setting the same value again does not touch
        /// the labels.
        /// </summary>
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

        bool enabled = true;

        /// <summary>
        /// Destroys the label GameObjects but keeps the arrays, so SetSaveStatistics sees them as
        /// non-null and does not rebuild them.
        /// </summary>
        public void DisableSaveStatistics()
        {
            if (names != null)
                foreach (var nameLabel in names)
                    UnityEngine.Object.Destroy(nameLabel.gameObject);

            if (points != null)
                foreach (var pointLabel in points)
                    UnityEngine.Object.Destroy(pointLabel.gameObject);
        }

        /// <summary>
        /// guiScale is not used here. The slider is created hidden and is shown through
        /// ShowSaveSlider.
        /// </summary>
        public void Init(float guiScale)
        {
            var sliderInitParams = new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui rating slider",
                Align = new Vector2(.5f, 0),
                Position = new Vector2(-25, 50),
                Width = 150,
                Height = 15,
                TextuteColor = new Color(.2f, 1, .2f, .5f)
            };
            GuiManager.Instance.InitGuiElement(out slider, sliderInitParams);
            slider.Visible = false;
        }

        private void InitRatings()
        {
            // Each row sits 30 units lower than the one before. The backgrounds are at y = -111,
            // -141 and -171, and the text is 15 units further down.
            names = new GuiLabel[3];
            points = new GuiLabel[3];
            for (var i = 0; i < names.Length; i++)
            {
                GuiLabel name;
                GuiLabel point;
                var nameInitParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui player name",
                    TextuteColor = new Color(0.5f, .5f, .5f, 1),
                    Position = new Vector2(103, -111 - 30 * i), Align = new Vector2(0, 1),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.LowerLeft,
                    TextPosition = new Vector2(18, -126 - 30 * i),
                    TextColor = Color.black
                };
                GuiManager.Instance.InitGuiElement(out name, nameInitParams);
                names[i] = name;

                // Uses the same texture and row position as the name label, with texture alpha 0,
                // so only its centred text shows, to the right of the name.
                var pointInitParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui player name",
                    TextuteColor = new Color(0.5f, .5f, .5f, 0),
                    Position = new Vector2(103, -111 - 30 * i), Align = new Vector2(0, 1),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.LowerCenter,
                    TextPosition = new Vector2(170, -126 - 30 * i),
                    TextColor = Color.black
                };
                GuiManager.Instance.InitGuiElement(out point, pointInitParams);
                points[i] = point;
            }

            // The row order is fixed: in fire, in helicopter, saved. It matches the argument order
            // of SetSaveStatistics.
            names[0].Text = LocalizationManager.ToLocalizedString(LocalizationKey.InFire);
            names[1].Text = LocalizationManager.ToLocalizedString(LocalizationKey.InHelicopter);
            names[2].Text = LocalizationManager.ToLocalizedString(LocalizationKey.Saved);
        }

        GuiSlider slider;

        public void SetSaveSlider(float sliderPercentage)
        {
            if (slider != null)
                slider.Slider = sliderPercentage;
        }

        public void SetSaveStatistics(int inFire, int inHelicopter, int saved)
        {
            // The labels are created on the first call, so they exist only after statistics have
            // been set once.
            if (names == null || points == null)
                InitRatings();
            points[0].Text = inFire.ToString();
            points[1].Text = inHelicopter.ToString();
            points[2].Text = saved.ToString();
        }


        public void ShowSaveSlider(bool isShow)
        {
            if (slider != null)
                slider.Visible = isShow;
        }

        private void ShowOrHideGuiElements(bool isShow)
        {
            if (points != null)
                foreach (var point in points)
                    if (point != null)
                        point.Visible = isShow;
            if (names != null)
                foreach (var name in names)
                    if (name != null)
                        name.Visible = isShow;
        }
    }
}
