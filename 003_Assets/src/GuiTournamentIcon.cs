/*
 * Fills a tournament tile with the tournament's name and registration deadline, and subscribes a
 * handler to the child button's click event in Start. SetTournament keeps the tournament and
 * writes both labels, which it looks up by child name on each call.
 */
using UnityEngine;
using TournamentUtils;
using TournamentUtils.Models;
using System;

public class GuiTournamentIcon : MonoBehaviour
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
  
    public void SetTournament(Tournament tournament)
    {
        currentTournament = tournament;
        // SpecifyKind marks the stored deadline as UTC without shifting it, so ToLocalTime applies
        // the device's time zone offset.
        DateTime registrationTime = DateTime.SpecifyKind(currentTournament.RegistrationTillTime, DateTimeKind.Utc).ToLocalTime();

        UILabel labelName = transform.FindChild("Label Name").GetComponent<UILabel>();
        UILabel labelRegistrationTillTime = transform.FindChild("Label Registration Till Time").GetComponent<UILabel>();
        labelName.text = currentTournament.Name;
        labelRegistrationTillTime.text = registrationTime.ToString("d") + "\n" + registrationTime.ToString("d");
    }
}
