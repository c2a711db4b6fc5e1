/*
 * Draws one game slot of a tournament bracket and opens that game's view when its button is
 * clicked. SetGame stores the game, fills the two name labels through LoadGameFinal, then colours
 * the border by whether the profile's pilot plays in the game and by the game's status.
 * LoadEmptyIcon blanks the slot and clears the stored game. The click handler wired in Start reads
 * that stored game, so it acts only on slots last filled by SetGame.
 */
using System;
using Assets.Scripts.Localization;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentGameIconSmall : MonoBehaviour
{
    readonly private Color colorNameDefault = new Color(0.9375f, 0.9375f, 0.9375f);
    /// <summary>
    /// Winner colour, given to the top-ranked labels after results are sorted by place.
    /// </summary>
    readonly private Color colorNameWinner = new Color(0.9375f, 0.7109375f, 0.21875f);

    /// <summary>
    /// Set by SetGame and nulled by LoadEmptyIcon; the click handler ignores clicks while it is
    /// null.
    /// </summary>
    private TournamentGame currentGame;

    public GuiTournamentView TournamentView;

    protected void Start()
    {
        // Subscribed once here, so later SetGame or LoadEmptyIcon calls change what a click opens
        // without rewiring the button.
        var button = transform.FindChild("Button").GetComponent<ButtonBehavior>();
        button.ButtonClickEvent += OnTournamentButtonClick;
    }

    private void OnTournamentButtonClick(object sender, EventArgs eventargs)
    {
        if (currentGame != null)
        {
            TournamentView.LoadGameView(currentGame);
        }
    }

    public void SetGame(TournamentGame game, int round, int gameIndex)
    {
        this.currentGame = game;

        this.LoadGameFinal(game);
        var spriteBorder = this.transform.FindChild("Sprite Border").GetComponent<UISlicedSprite>();
        // Both the user id and the pilot name must match the profile, so another pilot of the same
        // user counts as not taking part.
        if (this.currentGame.Players.Find(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name) != null)
        {
            if (this.currentGame.Status == TournamentGameStatus.Processed)
            {
                // Processed games the player took part in get a green border, their other games
                // white, and games without them gray.
                spriteBorder.color = new Color((17f / 256f), (130f / 256f), (10f / 256f));
            }
            else
            {
                spriteBorder.color = Color.white;
            }
        }
        else
        {
            spriteBorder.color = Color.gray;
        }

        var borderTween = this.transform.FindChild("Sprite Border").GetComponent<TweenColor>();
        // The tween must read spriteBorder.color after the branch above sets it; it fades from
        // that colour to the same colour at alpha 0.25.
        if (this.currentGame.Status == TournamentGameStatus.Running)
        {
            borderTween.enabled = true;
            borderTween.from = spriteBorder.color;
            borderTween.to = new Color(spriteBorder.color.r, spriteBorder.color.g, spriteBorder.color.b, 0.25f);
        }
        else
        {
            borderTween.enabled = false;
        }
    }

    public void LoadEmptyIcon(int round)
    {
        // With no game stored, clicks on this empty slot do nothing.
        this.currentGame = null;

        var spriteBorder = this.transform.FindChild("Sprite Border").GetComponent<UISlicedSprite>();
        var borderTween = this.transform.FindChild("Sprite Border").GetComponent<TweenColor>();
        spriteBorder.color = Color.black;
        borderTween.enabled = false;
        var nameLabel1 = this.transform.FindChild("Label Name 1").GetComponent<UILabel>();
        var nameLabel2 = this.transform.FindChild("Label Name 2").GetComponent<UILabel>();
        nameLabel1.text = string.Empty;
        nameLabel2.text = string.Empty;
    }

    private void LoadGameSmall(int gameIndex)
    {
        var nameLabel = this.transform.FindChild("Label Name").GetComponent<UILabel>();
        // gameIndex is zero-based, so index 0 shows as room 1.
        GuiTournamentLocalizer.LocalizeLabel(nameLabel, string.Format("{0} {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Room), gameIndex + 1));
        nameLabel.color = this.colorNameDefault;
    }

    private void LoadGameNormal(TournamentGame game)
    {
        var nameLabel1 = this.transform.FindChild("Label Name 1").GetComponent<UILabel>();
        var nameLabel2 = this.transform.FindChild("Label Name 2").GetComponent<UILabel>();
        var nameLabel3 = this.transform.FindChild("Label Name 3").GetComponent<UILabel>();
        var nameLabel4 = this.transform.FindChild("Label Name 4").GetComponent<UILabel>();

        if (game.Status == TournamentGameStatus.Processed && game.Results != null)
        {
            // Sorts the game's own list in place by ascending Place, e.g. places 3 and 1 compare
            // as 2, putting 1 first, so Results[0] is first place.
            game.Results.Sort((gr1, gr2) => gr1.Place - gr2.Place);

            // If results are present but either count is not four, the labels keep whatever text
            // and colour they had.
            if (game.Players != null && game.Players.Count == 4 && game.Results.Count == 4)
            {
                GuiTournamentLocalizer.LocalizeLabel(nameLabel1, game.Players.Find(p => p.Id == (game.Results[0]).UserId).PilotName);
                GuiTournamentLocalizer.LocalizeLabel(nameLabel2, game.Players.Find(p => p.Id == (game.Results[1]).UserId).PilotName);
                GuiTournamentLocalizer.LocalizeLabel(nameLabel3, game.Players.Find(p => p.Id == (game.Results[2]).UserId).PilotName);
                GuiTournamentLocalizer.LocalizeLabel(nameLabel4, game.Players.Find(p => p.Id == (game.Results[3]).UserId).PilotName);

                // The top two finishers are shown in the winner colour, the rest in the default
                // colour.
                nameLabel1.color = this.colorNameWinner;
                nameLabel2.color = this.colorNameWinner;
                nameLabel3.color = this.colorNameDefault;
                nameLabel4.color = this.colorNameDefault;
            }
        }
        else
        if (game.Players != null && game.Players.Count == 4)
        {
            GuiTournamentLocalizer.LocalizeLabel(nameLabel1, game.Players[0].PilotName);
            GuiTournamentLocalizer.LocalizeLabel(nameLabel2, game.Players[1].PilotName);
            GuiTournamentLocalizer.LocalizeLabel(nameLabel3, game.Players[2].PilotName);
            GuiTournamentLocalizer.LocalizeLabel(nameLabel4, game.Players[3].PilotName);

            nameLabel1.color = this.colorNameDefault;
            nameLabel2.color = this.colorNameDefault;
            nameLabel3.color = this.colorNameDefault;
            nameLabel4.color = this.colorNameDefault;
        }
    }

    private void LoadGameFinal(TournamentGame game)
    {
        var nameLabel1 = this.transform.FindChild("Label Name 1").GetComponent<UILabel>();
        var nameLabel2 = this.transform.FindChild("Label Name 2").GetComponent<UILabel>();

        if (game.Status == TournamentGameStatus.Processed && game.Results != null)
        {
            // Sorting here reorders the results list held by the game itself.
            game.Results.Sort((gr1, gr2) => gr1.Place - gr2.Place);

            // Two or more entries are accepted, but only the first two places are shown.
            if (game.Players != null && game.Players.Count >= 2 && game.Results.Count >= 2)
            {
                GuiTournamentLocalizer.LocalizeLabel(nameLabel1, game.Players.Find(p => p.UserId == (game.Results[0]).UserId).PilotName);
                GuiTournamentLocalizer.LocalizeLabel(nameLabel2, game.Players.Find(p => p.UserId == (game.Results[1]).UserId).PilotName);

                nameLabel1.color = this.colorNameWinner;
                nameLabel2.color = this.colorNameDefault;
            }
        }
        else
        if (game.Players != null && game.Players.Count == 2)
        {
            GuiTournamentLocalizer.LocalizeLabel(nameLabel1, game.Players[0].PilotName);
            GuiTournamentLocalizer.LocalizeLabel(nameLabel2, game.Players[1].PilotName);

            nameLabel1.color = this.colorNameDefault;
            nameLabel2.color = this.colorNameDefault;
        }
    }
}
