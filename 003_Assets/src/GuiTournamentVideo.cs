/*
 * Runs the overlay for a tournament replay video: an elapsed and remaining time readout with a
 * seek slider, a ranked player table, and colored arrows above enemy helicopters. InitRatingTable
 * must run first, because it gives each player id a color and a row index; UpdateRatingTable then
 * re-sorts those rows on each call, and UpdateEnemyIndicators does nothing until the colors exist.
 * UpdateEnemyIndicators stores the helicopter list that UpdateRatingTable,
 * UpdateEnemyIndicatorsPosition and OnHelicopterClick all read, and keeps indicatorsArrow
 * index-aligned with it. Moving the slider seeks the video player, and the GUI camera is switched
 * off while the game is paused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentVideo : MonoBehaviour
{
    public UILabel LabelTime;
    public UILabel LabelTimeLost;
    public UISlider SliderTime;
    public ButtonBehavior ButtonPlay;
    public MissionDescriptionVideo VideoPlayer;
    public Transform RatingPanel;
    public GameObject PlayerRatingObject;
    public GameObject PlayerRatingIndicator;
    public Transform CameraIndicatorTransform;
    public UIPanel PanelLoading;

    private const float RatingOffsetX = 15f;
    private const float RatingOffsetY = -15f;
    private const float RatingDY = 50f;
    private const float CameraOffsetX = 300f;

    private int timeTotal;
    private int timeCurrent;

    private readonly List<Transform> ratingList = new List<Transform>();
    private readonly Dictionary<int, int> helicopterIndexes = new Dictionary<int, int>(); 
    private Dictionary<int, Color> playersColors;
    private List< HelicopterVideo > helicopters;
    private Transform[] indicatorsArrow;
    private Camera cameraGui;

    /// <summary>
    /// Length in seconds; only a changed value redraws the labels and slider through UpdateTime.
    /// </summary>
    public int TimeTotal
    {
        get { return timeTotal; }
        set
        {
            if (value != timeTotal)
            {
                timeTotal = value;
                UpdateTime();
            }
        }
    }

    public int TimeCurrent
    {
        get { return timeCurrent; }
        set
        {
            if (value != timeCurrent)
            {
                timeCurrent = value;
                UpdateTime();
            }
        }
    }

    /// <summary>
    /// Enables the loading panel by default; pass false to hide it.
    /// </summary>
    public void ShowLoading(bool isShow = true)
    {
        PanelLoading.enabled = isShow;
    }

    /// <summary>
    /// Splits seconds into minutes and seconds; for example TimeCurrent 75 and TimeTotal 200 give
    /// "01:15", "-02:05" and a slider value of 0.375.
    /// </summary>
    private void UpdateTime()
    {
        GuiTournamentLocalizer.LocalizeLabel(LabelTime, string.Format("{0:D2}:{1:D2}", TimeCurrent / 60, TimeCurrent % 60));
        GuiTournamentLocalizer.LocalizeLabel(LabelTimeLost, string.Format("-{0:D2}:{1:D2}", (TimeTotal - TimeCurrent) / 60, (TimeTotal - TimeCurrent) % 60));
        // With a zero total, the float division would not give a fraction between 0 and 1, so the
        // slider is held at the start instead.
        if (TimeTotal != 0)
        {
            SliderTime.sliderValue = (1.0f * TimeCurrent) / TimeTotal;
        }
        else
        {
            SliderTime.sliderValue = 0.0f;
        }
    }

    /// <summary>
    /// cameraGui is found here, so Update and Hide depend on Start having run first.
    /// </summary>
    protected void Start()
    {
        SliderTime.onValueChange = OnSliderTimeChange;
        ButtonPlay.ButtonClickEvent += OnPlayButtonClick;
        cameraGui = transform.FindChild("Camera").GetComponent<Camera>();
    }

    /// <summary>
    /// The camera comes back only when the game is unpaused and the video is playing, so after Hide
    /// it stays off until both hold.
    /// </summary>
    protected void Update()
    {
        if (GameContent.Instance.IsPaused && cameraGui.enabled)
        {
            cameraGui.enabled = false;
        }

        if (!GameContent.Instance.IsPaused && !cameraGui.enabled && VideoPlayer.IsPlay)
        {
            cameraGui.enabled = true;
        }
    }

    public void Hide()
    {
        cameraGui.enabled = false;
    }

    private void OnPlayButtonClick(object sender, EventArgs eventargs)
    {
    }

    /// <summary>
    /// The slider's 0–1 fraction is passed straight to the player as the seek position.
    /// </summary>
    private void OnSliderTimeChange(float playTime)
    {
        VideoPlayer.ChangePlayTime(playTime);
    }

    /// <summary>
    /// Keys are user ids as strings and values are nicknames; the rows from any earlier call are
    /// destroyed first, so the method can be called again for a new player set.
    /// </summary>
    public void InitRatingTable(Dictionary<string, string> players)
    {
        if (ratingList.Count > 0)
        {
            foreach (var item in ratingList)
            {
                DestroyObject(item.gameObject);
            }

            ratingList.Clear();
        }

        helicopterIndexes.Clear();

        // Colors follow the enumeration order of players, so the first player enumerated gets
        // color id 0, the next gets 1, and so on.
        playersColors = new Dictionary<int, Color>();
        int i = 0;
        foreach (KeyValuePair<string, string> kvp in players)
        {
            playersColors.Add(Parser.To<int>(kvp.Key), Irrelevant.Assets.Scripts.GUI.GuiColorManager.GetColorById(i));
            ++i;
        }

        // Rows stack downward 50 units apart from (15, -15); the third player (i = 2) sits at y =
        // -115. Each starts as translucent gray until UpdateRatingTable colors it.
        i = 0;
        var colorNotArrive = Color.gray;
        colorNotArrive.a = 0.35f;
        foreach (var kvp in players)
        {
            var userId = Parser.To<int>(kvp.Key);
            var nick = kvp.Value;
            var ratingRow = ((GameObject)Instantiate(PlayerRatingObject)).transform;
            ratingRow.parent = RatingPanel;
            ratingRow.localScale = Vector3.one;
            ratingRow.localPosition = new Vector3(RatingOffsetX, RatingOffsetY - (i * RatingDY));
            ratingRow.FindChild("Rating").GetComponent<UIFilledSprite>().color = colorNotArrive;
            ratingRow.FindChild("Label Name").GetComponent<UILabel>().text = nick;
            // The row component gets the user id and a reference back to this GUI, so it can
            // identify its player.
            var rating = ratingRow.GetComponent<GuiTournamentVideoRating>();
            rating.HelicoperId = userId;
            rating.VideoGui = this;
            ratingList.Add(ratingRow);
            // helicopterIndexes links a user id to that player's row in ratingList, whatever order
            // the rows are later shown in.
            helicopterIndexes.Add(userId, i);
            ++i;
        }
    }

    /// <summary>
    /// Sorts ids by rating, highest first, and moves each known row to the y slot of its rank. Ids
    /// missing from helicopterIndexes are skipped and take no rank. It reads the list stored by
    /// UpdateEnemyIndicators.
    /// </summary>
    public void UpdateRatingTable(Dictionary<int, float> playersRating, Transform cameraHelicopter)
    {
        var helicopterRating = playersRating.Keys.ToList();
        helicopterRating.Sort((k1, k2) => playersRating[k2].CompareTo(playersRating[k1]));
        var i = 0;
        foreach (var helicopterId in helicopterRating)
        {
            if (helicopterIndexes.ContainsKey(helicopterId))
            {
                var index = helicopterIndexes[helicopterId];
                var mod = ratingList[index];
                var rating = mod.FindChild("Rating").GetComponent<UIFilledSprite>();
                mod.localPosition = new Vector3(RatingOffsetX, RatingOffsetY - (i * RatingDY));
                rating.color = playersColors[helicopterId];
                // A player without a helicopter in the current list is drawn grey, even though its
                // row keeps its rank.
                var helicopter = helicopters.Find(h => h.UserId == helicopterId);
                if (helicopter != null)
                {
                    rating.color = playersColors[helicopterId];
                    if (helicopter.transform == cameraHelicopter)
                    {
                        // The camera marker sits 10 units below the top of the row for the
                        // helicopter the camera is following.
                        CameraIndicatorTransform.localPosition = new Vector3(280f, RatingOffsetY - (i * RatingDY) - 10.0f);                        
                    }
                }
                else
                {
                    rating.color = Color.grey;
                }

                // Maps any rating onto 0–1 with 0 at half fill: a rating of 1 gives (2 − 1/1.2)/2
                // ≈ 0.583, a rating of −1 gives 0.5/1.2 ≈ 0.417, and larger magnitudes approach 1
                // or 0.
                var playerRating = playersRating[helicopterId];
                if (playerRating > 0)
                    rating.fillAmount = (2.0f - Mathf.Pow(1.2f, -playerRating)) * 0.5f;
                else
                    rating.fillAmount = Mathf.Pow(1.2f, playerRating) * 0.5f;
                // Only ranks 0–9 stay visible; the activity check avoids calling SetActive again
                // on every update.
                if (i > 9)
                {
                    if (mod.gameObject.activeInHierarchy)
                    {
                        mod.gameObject.SetActive(false);
                    }
                }
                else if (!mod.gameObject.activeInHierarchy)
                {
                    mod.gameObject.SetActive(true);
                }

                ++i;
            }
        }
    }

    /* Update indicators enemies */
    public void UpdateEnemyIndicators(List<HelicopterVideo> enemies)
    {
        // Returns until InitRatingTable has built the color map.
        if (playersColors == null)
        {
            return;    
        }

        // The arrows are rebuilt only when no list is stored, the count changes, or a stored id is
        // missing from enemies; the same ids in a different order keep the current arrows.
        var recreate = false;
        if (helicopters != null && helicopters.Count == enemies.Count)
        {
            if (!helicopters.TrueForAll(h => enemies.Any(en => h.UserId == en.UserId)))
            {
                recreate = true;
            }
        }
        else
        {
            recreate = true;
        }

        if (!recreate)
        {
            return;
        }

        try
        {
            if (helicopters == null)
            {
                helicopters = new List<HelicopterVideo>();
            }

            // The enemies are copied into a list owned by this class, so later edits to the
            // caller's list do not change it.
            helicopters.Clear();
            foreach (var enemy in enemies)
            {
                helicopters.Add(enemy);
            }

            if (indicatorsArrow != null)
            {
                foreach (var item in indicatorsArrow)
                {
                    DestroyObject(item.gameObject);
                }
            }

            // Arrow i belongs to helicopters[i]; the position update relies on this. Ids that have
            // no assigned color get gray arrows.
            indicatorsArrow =  new Transform[helicopters.Count];
            for (var i = 0; i < helicopters.Count; i++)
            {
                var color = Color.gray;  
                if(playersColors.ContainsKey(helicopters[i].UserId)) 
                    color =  playersColors[helicopters[i].UserId];
                var mod = ((GameObject)Instantiate(PlayerRatingIndicator)).transform;
                mod.parent = transform;
                mod.localScale = new Vector3(34, 17, 1);
                var sprite = mod.GetComponent<UISprite>();
                sprite.color = color;
                indicatorsArrow[i] = mod;
            }
        }
        catch (Exception ex)
        {
            // Any exception during the rebuild is logged by its message only and is not rethrown.
            Logger.lol(ex.Message);
        }
    }

    /// <summary>
    /// Shows an arrow only for helicopters in visibleHelicopters. Each arrow is placed 10 world
    /// units above the body, raised 10 pixels on screen, and then shifted so the screen centre
    /// becomes the origin; on a 1920×1080 screen, the pixel (960, 540) becomes (0, 0). A helicopter
    /// with no Body keeps its arrow's last state.
    /// </summary>
    public void UpdateEnemyIndicatorsPosition(List<HelicopterVideo> visibleHelicopters)
    {
        if (helicopters != null && indicatorsArrow != null)
        {
            for (var i = 0; i < helicopters.Count; i++)
            {
                var helicopter = helicopters[i];
                if (helicopter.Body != null)
                {
                    var target = helicopter.Body.position;
                    indicatorsArrow[i].gameObject.SetActive(visibleHelicopters.Contains(helicopter));
                    Vector3 pos = Camera.main.WorldToScreenPoint(target + Vector3.up * 10) + Vector3.up * 10;
                    pos.z = 0.0f;
                    pos.y -= Screen.height / 2.0f;
                    pos.x -= Screen.width / 2.0f;
                    indicatorsArrow[i].localPosition = pos;
                }
            }
        }
    }

    /// <summary>
    /// Ids that match no stored helicopter are ignored.
    /// </summary>
    public void OnHelicopterClick(int helicopterId)
    {
        if (helicopters != null)
        {
            var helcopter = helicopters.Find(h => h.UserId == helicopterId);
            if(helcopter != null)
                MissionDescriptionVideo.ChangeHelicopter(helcopter);
        }
    }
}
