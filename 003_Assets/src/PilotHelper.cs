using System;
using Assets.Scripts.Device;
using Assets.Scripts.Localization;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

/// <summary>
/// Creating, renaming and switching pilots from the profile screen.
/// </summary>
public static class PilotHelper
{
    /// <summary>
    /// Separators of the lists pilot names are sent in.
    /// </summary>
    private const string ForbiddenCharacters = ",;|";

    /// <summary>
    /// Enough silver for the first helicopter: a new pilot stays in the shop until it owns one,
    /// and the two a Recruit may fly, the MD500 and the UH-1, cost 45,000 and 49,000.
    /// </summary>
    private const int StartMoney = 50000;

    /// <summary>
    /// Every new pilot of the HD edition starts with this gold.
    /// </summary>
    private const int StartGoldInHdVersion = 100;

    /// <summary>
    /// Adds a pilot with the start capital and makes it current. An empty, malformed or taken
    /// name shows a notification and adds nothing.
    /// </summary>
    public static bool CreateNewPilot(string name)
    {
        name = name == null ? string.Empty : name.Trim();
        if (!CheckName(name, null))
        {
            return false;
        }

        var pilot = new Pilot(name)
                        {
                            Money = StartMoney,
                            Gold = Options.GameVersionTypeByBundle == VersionType.Hd ? StartGoldInHdVersion : 0
                        };
        Profile.Pilots.Add(pilot);
        Profile.Pilot = pilot;
        OnPilotChange();
        Profile.SynchronizeWithPlayerPrefsImmediately();
        return true;
    }

    /// <summary>
    /// Renames the current pilot; the same checks as for a new pilot apply, against the other
    /// pilots only.
    /// </summary>
    public static bool ChangePilotName(string name)
    {
        name = name == null ? string.Empty : name.Trim();
        if (!CheckName(name, Profile.Pilot))
        {
            return false;
        }

        Profile.Pilot.Name = name;
        Profile.SynchronizeWithPlayerPrefs();
        return true;
    }

    /// <summary>
    /// Marks the current pilot as the selected one and shows its helicopter.
    /// </summary>
    public static void OnPilotChange()
    {
        foreach (var pilot in Profile.Pilots)
        {
            pilot.IsSelected = pilot == Profile.Pilot;
        }

        GuiMenuCommon.Helicopter.InitializeHelicopter();
        Profile.SynchronizeWithPlayerPrefs();
    }

    private static bool CheckName(string name, Pilot pilotToRename)
    {
        string message = null;
        if (name.Length == 0)
        {
            message = LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameEmpty);
        }
        else if (name.IndexOfAny(ForbiddenCharacters.ToCharArray()) >= 0)
        {
            message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameCannotContain), ForbiddenCharacters);
        }
        else if (Profile.Pilots.Exists(p => p != pilotToRename && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
        {
            message = LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameExists);
        }

        if (message != null)
        {
            AlertHelper.AddNotification(message);
            return false;
        }

        return true;
    }
}
