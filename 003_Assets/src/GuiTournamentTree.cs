/*
 * Builds and animates a tournament bracket view. LoadTournament sorts the tournament's games and
 * shows only the round containers up to the deepest level found. It then fills each level with
 * icons instantiated from one lazily loaded prefab and parented to that level's container. Level N
 * uses entry N−1 of the container list, so level 4 lands in "Round 3" and level 5 in "Round 5".
 * Levels 4 and 5 are draggable rows, and Update eases every container back onto a 90-unit grid
 * within a clamped range.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Utils;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentTree : MonoBehaviour
{
    /// <summary>
    /// Prefab shared by every bracket icon, real or placeholder; it is loaded the first time Value
    /// is read.
    /// </summary>
    private readonly LazyObject<Object> tournamentGameIconFinal = new LazyObject<Object>("GUI/Prefabs/Tournament Game Icon Final");

    /// <summary>
    /// Filled once by LoadRoundTransformList in level order 1 to 5, so the index is the round level
    /// minus one.
    /// </summary>
    private readonly List<Transform> roundTransformList = new List<Transform>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound0 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound1 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound2 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound3 = new List<GuiTournamentGameIconSmall>();
    private readonly List<GuiTournamentGameIconSmall> gameIconsRound5 = new List<GuiTournamentGameIconSmall>();

    /// <summary>
    /// Icon spacing: DxSmall for levels 4 and 5, DxBig for levels 1 to 3, matching both
    /// GetGameIconTransform and GetOffsetX.
    /// </summary>
    private const float DxSmall = 90f;
    private const float DxBig = 130f;

    /// <summary>
    /// Placeholder icon count per level, indexed by level minus one; for example, level 4 gets 6
    /// empty icons and level 5 gets 18.
    /// </summary>
    private readonly int[] roundCoundGames = {1, 1, 2, 6, 18, 18};

    public GuiTournamentView TournamentView;

    private void LoadRoundTransformList()
    {
        // The guard makes the lookup run only once, so Update and GetGameIconTransform can both
        // call this every time.
        if (roundTransformList.Count == 0)
        {
            Transform thisTransform = transform;

            roundTransformList.Add(thisTransform.FindChild("Round 0"));
            roundTransformList.Add(thisTransform.FindChild("Round 1"));
            roundTransformList.Add(thisTransform.FindChild("Round 2"));
            roundTransformList.Add(thisTransform.FindChild("Round 3"));
            roundTransformList.Add(thisTransform.FindChild("Round 5"));
        }
    }

    protected void Start()
    {
        Transform thisTransform = transform;

        UILabel labelRound0 = thisTransform.FindChild("Label Round 0").GetComponent<UILabel>();
        UILabel labelRound1 = thisTransform.FindChild("Label Round 1").GetComponent<UILabel>();
        UILabel labelRound2 = thisTransform.FindChild("Label Round 2").GetComponent<UILabel>();
        UILabel labelRound3 = thisTransform.FindChild("Label Round 3").GetComponent<UILabel>();
        UILabel labelRound5 = thisTransform.FindChild("Label Round 5").GetComponent<UILabel>();

        GuiTournamentLocalizer.LocalizeLabel(labelRound0, LocalizationKey.RoundFinal);
        GuiTournamentLocalizer.LocalizeLabel(labelRound1, LocalizationKey.RoundFinal2);
        GuiTournamentLocalizer.LocalizeLabel(labelRound2, LocalizationKey.RoundFinal4);
        GuiTournamentLocalizer.LocalizeLabel(labelRound3, LocalizationKey.RoundFinal8);
        GuiTournamentLocalizer.LocalizeLabel(labelRound5, LocalizationKey.RoundFinal16);
    }

    protected void Update()
    {
        // Snapping waits until no finger is down, so it does not fight an ongoing UIDragObject
        // drag.
        if (Input.touchCount == 0)
        {
            LoadRoundTransformList();
            foreach (Transform roundTransform in roundTransformList)
            {
                Vector3 localPosition = roundTransform.localPosition;
                // Rounds to the nearest multiple of 90; for example, x = -200 gives round(-2.22) =
                // -2, so the target is -180.
                float xPosition = Mathf.Round(localPosition.x/DxSmall)*DxSmall;
                // The bound comes from the level-5 icon count for every container. With 18 icons
                // the allowed range is -1170 to 0; with fewer than five the lower bound is
                // positive, so Min pins x to 0.
                xPosition = Mathf.Min(Mathf.Max(-(gameIconsRound5.Count - 5)*DxSmall, xPosition), 0);

                if (Mathf.Abs(localPosition.x - xPosition) > 0.1f)
                {
                    // The step is proportional to the remaining distance. For a 20-unit gap and a
                    // 0.016 s frame it is 20*3*0.016 = 0.96, which the next check raises to 1 so
                    // the motion never stalls.
                    float velocity = (xPosition - localPosition.x)*3*Time.unscaledDeltaTime;

                    if (Mathf.Abs(velocity) < 1)
                    {
                        velocity = Mathf.Sign(velocity);
                    }

                    // Within one unit the row jumps exactly onto the target, so it cannot
                    // overshoot it with a step of ±1.
                    if (Mathf.Abs(localPosition.x - xPosition) < 1)
                    {
                        velocity = xPosition - localPosition.x;
                    }

                    localPosition.x += velocity;
                    roundTransform.localPosition = localPosition;
                }
            }
        }
    }

    public void LoadTournament(Tournament tournament)
    {
        // Sorts the caller's list in place, highest RoundLevel first, so Find returns the highest
        // level below 11.
        if (tournament.Games != null) tournament.Games.Sort((g1, g2) => g2.RoundLevel - g1.RoundLevel);

        TournamentGame tournamentGame = tournament.Games != null ? tournament.Games.Find(g => g.RoundLevel < 11) : null;
        int maxRoundLevel = tournamentGame != null ? tournamentGame.RoundLevel : 0;

        // Container names skip 4: level 4 games live under "Round 3" and level 5 under "Round 5".
        transform.FindChild("Round 5").gameObject.SetActive(maxRoundLevel > 4);
        transform.FindChild("Round 3").gameObject.SetActive(maxRoundLevel > 3);
        transform.FindChild("Round 2").gameObject.SetActive(maxRoundLevel > 2);
        transform.FindChild("Round 1").gameObject.SetActive(maxRoundLevel > 1);
        transform.FindChild("Round 0").gameObject.SetActive(maxRoundLevel > 0);

        transform.FindChild("Label Round 5").gameObject.SetActive(maxRoundLevel > 4);
        transform.FindChild("Label Round 3").gameObject.SetActive(maxRoundLevel > 3);
        transform.FindChild("Label Round 2").gameObject.SetActive(maxRoundLevel > 2);
        transform.FindChild("Label Round 1").gameObject.SetActive(maxRoundLevel > 1);
        transform.FindChild("Label Round 0").gameObject.SetActive(maxRoundLevel > 0);

        // Only levels 5 and 4 get draggable icons here, the same rows LoadEmptyRound makes
        // draggable through round > 3.
        LoadRound(tournament, gameIconsRound5, 5, true);
        LoadRound(tournament, gameIconsRound3, 4, true);
        LoadRound(tournament, gameIconsRound2, 3);
        LoadRound(tournament, gameIconsRound1, 2);
        LoadRound(tournament, gameIconsRound0, 1);
    }

    private Transform GetGameIconTransform(int roundLevel, int gameIndex, float offsetX, bool isDrag)
    {
        LoadRoundTransformList();

        Object tournamentGameIcon = tournamentGameIconFinal.Value;
        
        float dx = roundLevel > 3 ? DxSmall : DxBig;

        Transform result = ((GameObject)Instantiate(tournamentGameIcon)).transform;
        // Requires roundLevel between 1 and 5; other values fall outside the five-entry container
        // list.
        result.parent = roundTransformList[roundLevel - 1];
        result.localScale = Vector3.one;
        result.localPosition = new Vector3(offsetX + gameIndex*dx, 0);
        
        if (isDrag)
        {
            // The button drags the whole level container rather than the single icon, and Update
            // later snaps that container back to the grid.
            result.FindChild("Button").GetComponent<UIDragObject>().target = roundTransformList[roundLevel - 1];
        }

        return result;
    }

    private static List<TournamentGame> GetRoundGamesList(Tournament tournament, int roundLevel)
    {
        if (tournament.Games == null) return new List<TournamentGame>();

        // Games whose Players is null are left out of both this list and selfGames.
        List<TournamentGame> result = tournament.Games.Where(g => g.RoundLevel == roundLevel && g.Players != null && g.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) == null).ToList();
        List<TournamentGame> selfGames = tournament.Games.Where(g => g.RoundLevel == roundLevel && g.Players != null && g.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) != null).ToList();
        
        result.Sort((g1, g2) => g1.Id - g2.Id);

        if (selfGames.Count > 0)
        {
            // Only the first game containing the current user and pilot is kept, and it goes
            // first, ahead of the Id-sorted rest.
            result.Insert(0, selfGames[0]);
        }

        return result;
    }

    private void LoadRound(Tournament tournament, List<GuiTournamentGameIconSmall> gameIconsRound, int round, bool isDrag = false)
    {
        List<TournamentGame> roundGames = GetRoundGamesList(tournament, round);
        float offsetX = GetOffsetX(roundGames.Count, round);

        // Icons are rebuilt only when the count changes; otherwise the existing ones are reused
        // and just rebound by SetGame below.
        if (gameIconsRound.Count != roundGames.Count)
        {
            ClearRoundIcons(gameIconsRound);

            for (int i = 0; i < roundGames.Count; i++)
            {
                // Indexes from 9 on restart at column 0, so on level 5 games 9 to 17 form a second
                // row 40 units lower.
                Transform gameIconTransform = GetGameIconTransform(round, i > 8 ? i - 9 : i, offsetX, isDrag);
                if (round == 5 && i > 8)
                {
                    gameIconTransform.localPosition = new Vector3(gameIconTransform.localPosition.x, -40f);
                }
                GuiTournamentGameIconSmall gameIcon = gameIconTransform.GetComponent<GuiTournamentGameIconSmall>();
                gameIcon.TournamentView = TournamentView;
                gameIconsRound.Add(gameIcon);
            }
        }

        for (int i = 0; i < roundGames.Count; i++)
        {
            gameIconsRound[i].SetGame(roundGames[i], round, i);
        }

        // This also fires when the loop above has just cleared the old icons because the level now
        // has no games, which replaces them with placeholders.
        if (roundGames.Count == 0 && gameIconsRound.Count == 0)
        {
            LoadEmptyRound(gameIconsRound, round);
        }
    }

    private void LoadEmptyRound(List<GuiTournamentGameIconSmall> gameIconsRound, int round)
    {
        // Assumes round is from 1 to 5 and that the list is empty, since icons are only appended
        // here.
        int countGames = roundCoundGames[round - 1];
        float offsetX = GetOffsetX(countGames, round);

        for (int i = 0; i < countGames; i++)
        {
            Transform gameIconTransform = GetGameIconTransform(round, i > 8 ? i - 9 : i, offsetX, round > 3);
            if (round == 5 && i > 8)
            {
                gameIconTransform.localPosition = new Vector3(gameIconTransform.localPosition.x, -40f);
            }
            GuiTournamentGameIconSmall gameIcon = gameIconTransform.GetComponent<GuiTournamentGameIconSmall>();
            gameIcon.TournamentView = TournamentView;
            gameIcon.LoadEmptyIcon(round);
            gameIconsRound.Add(gameIcon);
        }
    }

    private static void ClearRoundIcons(List<GuiTournamentGameIconSmall> iconsRound)
    {
        foreach (GuiTournamentGameIconSmall gameIcon in iconsRound)
        {
            // Each icon's GameObject is destroyed before the list is emptied, so no instances are
            // left behind when a level is rebuilt.
            DestroyObject(gameIcon.gameObject);
        }
        iconsRound.Clear();
    }

    private static float GetOffsetX(int countGames, int round)
    {
        float dx = DxSmall;

        if (round <= 3 && round > 0)
        {
            dx = DxBig;
        }

        if (round == 0)
        {
            dx = DxBig;
        }

        // Centres the icons around x = 0; for example, two level-3 games give -65, placing the
        // icons at -65 and +65.
        float result = -(countGames - 1)*dx*0.5f;

        // Beyond four games the offset stays at -2*dx (−180 on levels 4 and 5), so the first five
        // icons are centred and the rest extend right, within reach of dragging.
        if (countGames > 4)
        {
            result = -4*dx*0.5f;
        }

        return result;
    }
}
