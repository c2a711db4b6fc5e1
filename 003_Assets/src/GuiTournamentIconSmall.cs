/*
 * Shows a compact tournament tile with only the name; SetTournament keeps the tournament and
 * writes its name into the "Label Name" child.
 */
using UnityEngine;
using TournamentUtils;
using TournamentUtils.Models;
using System;


public class GuiTournamentIconSmall : MonoBehaviour
{
    Tournament currentTournament;

    public GuiTournamentMain TournamentMain;

    void Start()
    {
        var button = transform.FindChild("Button").GetComponent<ButtonBehavior>();
        button.ButtonClickEvent += OnTournamentButtonClick;
    }

    void OnTournamentButtonClick(object sender, EventArgs eventargs)
    {
    }



    /// <summary>
    /// The label is looked up on each call, so this does not depend on Start having run.
    /// </summary>
    public void SetTournament(Tournament tournament)
    {
        currentTournament = tournament;
        UILabel labelName = transform.FindChild("Label Name").GetComponent<UILabel>();
        labelName.text = currentTournament.Name;
    }
}
