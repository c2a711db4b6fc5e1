/*
 * Keeps three groups of HUD elements in step with the game: the score table (a slider and a name
 * label per player), markers over enemy helicopters, and radar points for helicopters and mission
 * actors. Each group has an Update method that rebuilds its element arrays only when its list of
 * ids, helicopters or transforms has changed. A matching position method, called after it, moves,
 * colours and shows or hides those elements. The position loops read the arrays and the tracked
 * lists by the same index, so both are always replaced together. The enabled flag behind Visible
 * gates every element, and playersColors, filled in table order, feeds GetColor for all three
 * groups.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.MManager;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.Menu;
using Irrelevant.Assets.Scripts.World.Players;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The round's score table, the markers over the enemies in view and the radar of the other
    /// helicopters (and, in a scripted mission, of its actors). A player's colour is his place in
    /// the table, or his team's colour while teams are shown; in a mission every marker wears its
    /// team's colour.
    /// </summary>
    public class GuiPlayersRating
    {
        /// <summary>
        /// Centre of the radar, measured from the top-right anchor (Align 1, 1) that both the
        /// background and every point use.
        /// </summary>
        private static readonly Vector2 RadarPosition = new Vector2(-90f, -165f);

        /// <summary>
        /// Radius in GUI units of the radar disc; a point at RadarRange or farther sits on its rim.
        /// </summary>
        private const float RadarRadius = 60f;
        private const float RadarRange = 2000f;
        /// <summary>
        /// Distance from the local helicopter at which an enemy marker has shrunk to zero size.
        /// </summary>
        private const float IndicatorRange = 3000f;

        /// <summary>
        /// User id to colour by place in the table. It is rebuilt only by InitRatingTable, so
        /// colours stay fixed while the same players remain in the round.
        /// </summary>
        private readonly Dictionary<int, Color> playersColors = new Dictionary<int, Color>();

        /// <summary>
        /// Each list is the snapshot its image array was built from: the element at index i belongs
        /// to entry i.
        /// </summary>
        private List<Helicopter> indicatorHelicopters = new List<Helicopter>();
        private List<Helicopter> radarHelicopters = new List<Helicopter>();
        private List<Transform> radarActors = new List<Transform>();
        private GuiImage[] indicators = new GuiImage[0];
        private GuiImage[] radarPoints = new GuiImage[0];
        private GuiImage[] actorPoints = new GuiImage[0];
        private GuiImage radarBackground;
        private GuiSlider[] sliders = new GuiSlider[0];
        private GuiLabel[] names = new GuiLabel[0];
        /// <summary>
        /// User ids in the order of the slider/label slots. Membership is compared without regard
        /// to order, so a change in ranking keeps the slots.
        /// </summary>
        private List<int> tableUserIds = new List<int>();
        /// <summary>
        /// Shared show/hide flag. Elements are created with this visibility, and the position
        /// methods also test it.
        /// </summary>
        private bool enabled = true;
        private float scale = 1f;

        public bool Visible
        {
            get { return enabled; }
            set
            {
                // ShowOrHideGuiElements walks every element, so it runs only when the value
                // actually changes.
                if (enabled != value)
                {
                    enabled = value;
                    ShowOrHideGuiElements(enabled);
                }
            }
        }

        /// <summary>
        /// Colours the players by team instead of by their place in the table.
        /// </summary>
        public bool IsShowTeams { get; set; }

        public void Init(float guiScale)
        {
            scale = guiScale;
        }

        /// <summary>
        /// players arrive in display order. A reorder alone only moves rows, because slots are
        /// found through tableUserIds; a player joining or leaving rebuilds every row and reassigns
        /// the colours. Row i moves down 38 units per place: at i = 0 the slider is at y -121, at i
        /// = 2 at -197.
        /// </summary>
        public void UpdateRatingTable(List<KeyValuePair<int, RatingRecord>> players)
        {
            List<int> userIds = players.Select(player => player.Key).ToList();
            if (!userIds.OrderBy(id => id).SequenceEqual(tableUserIds.OrderBy(id => id)))
            {
                InitRatingTable(userIds);
            }

            for (int i = 0; i < players.Count; i++)
            {
                // The slot follows the player while the row position follows the display index i,
                // so the same slider slides up or down as the ranking changes.
                int index = tableUserIds.IndexOf(players[i].Key);
                Helicopter helicopter = PlayerFactory.GetHelicopter(players[i].Key);
                GuiSlider slider = sliders[index];
                GuiLabel label = names[index];

                slider.SetElementPosition(new Vector2(15, -121 - 38 * i), new Vector2(0.0f, 1.0f), scale);
                label.SetElementPosition(new Vector2(103, -111 - 38 * i), new Vector2(0.0f, 1.0f), scale);
                label.SetLabelPosition(new Vector2(13, -114 - 38 * i), new Vector2(0.0f, 1.0f), scale);
                // Without a helicopter the label keeps whatever text it had.
                if (helicopter != null)
                {
                    label.Text = helicopter.UserName;
                }

                // Colours change only while shown; hidden rows keep their last tint.
                if (enabled)
                {
                    // Missing or inactive helicopters are grey; the rest get GetColor (place or
                    // team).
                    slider.SetTextureColor(helicopter != null && helicopter.IsActive ? GetColor(helicopter) : Color.grey);
                    // The local player's name is full white; everyone else's is dimmed to 30%
                    // grey.
                    label.SetTextureColor(helicopter != null && helicopter.IsMine ? new Color(1f, 1f, 1f, 1f) : new Color(0.5f, 0.5f, 0.5f, 0.3f));
                }

                // Maps any rating onto (0, 1) with 0 at the middle: 1 gives about 0.583, -1 about
                // 0.417.
                float rating = players[i].Value.Rating;
                // Rating 0 takes the else branch: 1.2^0 * 0.5 = 0.5. Rating 5 gives (2 - 0.402) *
                // 0.5 ≈ 0.80. The value tends to 1 as the rating grows and to 0 as it falls, and
                // never leaves that range.
                slider.Slider = rating > 0 ? (2 - Mathf.Pow(1.2f, -rating)) * 0.5f : Mathf.Pow(1.2f, rating) * 0.5f;
            }
        }

        /// <summary>
        /// SequenceEqual is order-sensitive, so the same enemies in a new order also rebuild all
        /// markers.
        /// </summary>
        public void UpdateEnemyIndicators(List<Helicopter> enemies)
        {
            UpdateImages(ref indicators, ref indicatorHelicopters, enemies, "Textures/ggui target");
        }

        /// <summary>
        /// Takes the same path as outside a mission; the mission colours come from GetColor.
        /// </summary>
        public void UpdateEnemyIndicatorsInMission(List<Helicopter> enemies)
        {
            UpdateEnemyIndicators(enemies);
        }

        /// <summary>
        /// Keeps each marker over its helicopter while it can be seen, smaller with distance.
        /// </summary>
        public void UpdateEnemyIndicatorsPosition()
        {
            Camera camera = Camera.main;
            for (int i = 0; i < indicators.Length; i++)
            {
                Helicopter helicopter = indicatorHelicopters[i];
                // The order of the && tests matters: null and Model are checked before Body is
                // read, and the costlier line-of-sight test runs last.
                bool isShown = enabled && camera != null && helicopter != null && helicopter.IsActive && helicopter.Model != null && IsInSight(camera, helicopter.Model.Body.position);
                if (isShown)
                {
                    Vector3 position = helicopter.Model.Body.position;
                    // The factor falls linearly from 1 at the local helicopter to 0 at
                    // IndicatorRange. For example, 1500 units gives 0.5, and 3000 or more gives 0,
                    // with a zero-size marker.
                    float distanceFactor = Mathf.Clamp01(1 - Vector3.Distance(Helicopter.MinePosition, position) / IndicatorRange);
                    Color color = GetColor(helicopter);
                    color.a = 0.35f;
                    indicators[i].SetTextureColor(color);
                    // The world point 10 units above the body is projected, then lifted another 10
                    // * distanceFactor screen units. Casting to Vector2 drops the depth z.
                    indicators[i].SetAbsolutePosition((Vector2)(camera.WorldToScreenPoint(position + Vector3.up * 10) + Vector3.up * 10 * distanceFactor), scale * distanceFactor);
                }

                // Visible is written only when it differs, as for the radar points.
                if (indicators[i].Visible != isShown)
                {
                    indicators[i].Visible = isShown;
                }
            }
        }

        /// <summary>
        /// Radar points start transparent (Color.clear). The background is created on the first
        /// call and kept afterwards.
        /// </summary>
        public void UpdateRadar(List<Helicopter> players)
        {
            UpdateImages(ref radarPoints, ref radarHelicopters, players, "Textures/ggui team 1");
            InitRadarBackground();
        }

        public void UpdateRadarMission(List<Helicopter> players)
        {
            UpdateRadar(players);
        }

        public void UpdateRadarPosition()
        {
            for (int i = 0; i < radarPoints.Length; i++)
            {
                Helicopter helicopter = radarHelicopters[i];
                // enabled is not tested here because PlaceOnRadar adds it to the visibility test.
                bool isShown = helicopter != null && helicopter.IsActive;
                if (isShown)
                {
                    Color color = GetColor(helicopter);
                    color.a = 0.35f;
                    radarPoints[i].SetTextureColor(color);
                }

                // A null target makes PlaceOnRadar hide the point.
                PlaceOnRadar(radarPoints[i], isShown ? helicopter.Transform : null);
            }
        }

        public void UpdateRadarActorsMission(List<MActor> players)
        {
            // Cinema actors and actors without a game object are left out. The radar tracks their
            // transforms, so a list holding the same transforms in the same order causes no
            // rebuild.
            List<Transform> actors = players.Where(actor => actor._type != MReference.ActorType.Cinema && actor._gameobject != null).Select(actor => actor._gameobject.transform).ToList();
            if (!actors.SequenceEqual(radarActors))
            {
                DestroyImages(actorPoints);
                radarActors = actors;
                actorPoints = new GuiImage[actors.Count];
                for (int i = 0; i < actors.Count; i++)
                {
                    // Recovers the actor that owns the transform, to read its fraction. Every
                    // transform in actors came from players, so First finds a match.
                    MActor actor = players.First(player => player._gameobject != null && player._gameobject.transform == actors[i]);
                    // The colour is chosen once at rebuild, from _fraction cast to Team; it stays
                    // until the actor list changes.
                    Color color = GuiColorManager.GetColorByTeam((Team)actor._fraction);
                    color.a = 0.35f;
                    actorPoints[i] = CreateImage("Textures/ggui team 1", color);
                }
            }

            InitRadarBackground();
        }

        public void UpdateActorsRadarPosition()
        {
            for (int i = 0; i < actorPoints.Length; i++)
            {
                // radarActors and actorPoints are always replaced together, so index i pairs a
                // point with its transform.
                PlaceOnRadar(actorPoints[i], radarActors[i]);
            }
        }

        /// <summary>
        /// Seen from the viewer: ahead of the camera and not hidden behind anything.
        /// </summary>
        private static bool IsInSight(Camera camera, Vector3 position)
        {
            Transform cameraTransform = camera.transform;
            Vector3 direction = position - cameraTransform.position;
            // Angle under 90° puts the point in the camera's front half. Because of &&,
            // IsHelicopterVisible is asked only for such points.
            return Vector3.Angle(cameraTransform.forward, direction) < 90f && PlayerFactory.IsHelicopterVisible(cameraTransform.position, direction);
        }

        /// <summary>
        /// Destroys the game objects behind the elements and skips null entries. Callers then
        /// replace the array.
        /// </summary>
        private static void DestroyImages(IEnumerable<GuiElementBase> images)
        {
            foreach (GuiElementBase image in images)
            {
                if (image != null)
                {
                    Object.Destroy(image.gameObject);
                }
            }
        }

        private GuiImage CreateImage(string texturePath, Color color)
        {
            GuiImage image;
            GuiManager.Instance.InitGuiElement(out image, new GuiElementInitParameters
            {
                TexturePath = texturePath,
                TextuteColor = color
            });
            // A new image takes the current enabled state, so one created while hidden stays
            // hidden.
            image.Visible = enabled;
            return image;
        }

        /// <summary>
        /// Builds one image per helicopter again when the helicopters have changed.
        /// </summary>
        private void UpdateImages(ref GuiImage[] images, ref List<Helicopter> shown, List<Helicopter> helicopters, string texturePath)
        {
            if (helicopters.SequenceEqual(shown))
            {
                return;
            }

            DestroyImages(images);
            // A copy, so that later changes to the caller's list still register as a difference on
            // the next call.
            shown = new List<Helicopter>(helicopters);
            images = new GuiImage[shown.Count];
            for (int i = 0; i < shown.Count; i++)
            {
                // Created transparent; the position methods give the real colour once the
                // helicopter is shown.
                images[i] = CreateImage(texturePath, Color.clear);
            }
        }

        private void InitRadarBackground()
        {
            // Created once, on the first radar update of either kind.
            if (radarBackground == null)
            {
                GuiManager.Instance.InitGuiElement(out radarBackground, new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui radar",
                    Align = new Vector2(1f, 1f),
                    Position = RadarPosition
                });
                radarBackground.Visible = enabled;
            }
        }

        /// <summary>
        /// Puts the point at its bearing from the local player's heading, at up to the radar's
        /// radius for RadarRange units away; the height is left out.
        /// </summary>
        private void PlaceOnRadar(GuiImage point, Transform target)
        {
            Helicopter mine = PlayerFactory.GetMineHelicopter();
            bool isShown = enabled && target != null && mine != null;
            if (isShown)
            {
                Vector3 forward = mine.Transform.forward;
                Vector3 right = mine.Transform.right;
                // Heights are flattened out of both axes and the offset, so bearing and distance
                // are horizontal only.
                forward.y = 0;
                right.y = 0;
                Vector3 targetOffset = target.position - mine.Transform.position;
                targetOffset.y = 0;
                // Vector3.Angle is unsigned (0 to 180), so the test against right gives the side.
                // A target on the right gets a negative angle, which rotates Vector2.up clockwise
                // and draws the point right of centre.
                float angle = Vector3.Angle(forward, targetOffset);
                if (Vector3.Angle(right, targetOffset) < 90.0f)
                {
                    angle = -angle;
                }

                // Example: a target 1000 units straight to the right gives angle -90, and up
                // rotated to (1, 0) times 0.5 * 60 gives an offset of (30, 0). At 2000 units or
                // more the clamp keeps it at 60.
                Vector2 offset = Quaternion.Euler(0f, 0f, angle) * Vector2.up * (Mathf.Clamp01(targetOffset.magnitude / RadarRange) * RadarRadius);
                point.SetElementPosition(RadarPosition + offset, new Vector2(1f, 1f), scale);
            }

            if (point.Visible != isShown)
            {
                point.Visible = isShown;
            }
        }

        /// <summary>
        /// Replaces every slot: old sliders and labels are destroyed, and playersColors is refilled
        /// so that place i gets GetColorById(i).
        /// </summary>
        private void InitRatingTable(List<int> userIds)
        {
            DestroyImages(sliders);
            DestroyImages(names);
            tableUserIds = userIds;
            playersColors.Clear();
            sliders = new GuiSlider[userIds.Count];
            names = new GuiLabel[userIds.Count];
            for (int i = 0; i < userIds.Count; i++)
            {
                // The colour comes from the order the ids had at the moment of rebuild, not from
                // later rankings.
                playersColors[userIds[i]] = GuiColorManager.GetColorById(i);
                GuiManager.Instance.InitGuiElement(out sliders[i], new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui rating slider",
                    Width = 156,
                    Height = 7,
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.35f)
                });
                GuiManager.Instance.InitGuiElement(out names[i], new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui player name",
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 1f),
                    Align = new Vector2(0f, 1f),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.MiddleLeft,
                    TextColor = new Color(0f, 0f, 0f, 0.5f)
                });
                sliders[i].Visible = enabled;
                names[i].Visible = enabled;
            }
        }

        private Color GetColor(Helicopter helicopter)
        {
            Color color;
            // The team colour is used when teams are shown, in missions, or for a user id that is
            // not in the table (for example a helicopter seen before the table is built).
            // Otherwise the table colour is used.
            if (IsShowTeams || Options.GameType == GameType.Mission || !playersColors.TryGetValue(helicopter.UserId, out color))
            {
                color = GuiColorManager.GetColorByTeam(helicopter.PlayerTeam);
            }

            return color;
        }

        private void ShowOrHideGuiElements(bool isShow)
        {
            // Cast to the base type lets arrays of different element types be chained into one
            // pass; null entries are skipped.
            foreach (GuiElementBase element in sliders.Cast<GuiElementBase>().Concat(names).Concat(radarPoints).Concat(actorPoints).Concat(indicators))
            {
                if (element != null)
                {
                    element.Visible = isShow;
                }
            }

            if (radarBackground != null)
            {
                radarBackground.Visible = isShow;
            }
        }
    }
}
