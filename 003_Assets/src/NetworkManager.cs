using UnityEngine;

/// <summary>
/// The game's link to its servers. For now it holds only what the economy rules call: the money
/// and anti-cheat logs, which record each entry in the log, and the internet flag.
/// </summary>
public static class NetworkManager
{
    private static bool isInternetAvailable = true;

    /// <summary>
    /// Online until a check says otherwise.
    /// </summary>
    public static bool IsInternetAvailable
    {
        get { return isInternetAvailable; }
    }

    /// <summary>
    /// Records a change of the pilot's balance. The amount is signed (negative for a spending), and
    /// the first flag tells whether it is gold rather than silver; the parameter names are the ones
    /// the callers pass by name.
    /// </summary>
    public static void LogMoney(Enums.MoneyHistoryType moneyHistoryType, string reason, int moneyChangedGold, bool silverChangedToSilverEquivalentForDonate = false, bool silverChangedToSpecialOffer = false, string additionalInfo = "")
    {
        Debug.Log(string.Format("Money: {0} {1} {2} {3}{4}{5}",
                                moneyHistoryType,
                                reason,
                                moneyChangedGold,
                                silverChangedToSilverEquivalentForDonate ? "gold" : "silver",
                                silverChangedToSpecialOffer ? " (special offer)" : string.Empty,
                                string.IsNullOrEmpty(additionalInfo) ? string.Empty : " " + additionalInfo));
    }

    /// <summary>
    /// Records a parameter found above its allowed maximum, with the pilot it belongs to.
    /// </summary>
    public static void LogHackedParameter(int userId, string pilotName, Enums.HackedParameterType hackedParameterType, int value, int maxValue)
    {
        Debug.Log(string.Format("Hacked parameter: user {0} ({1}) {2} = {3}, max {4}", userId, pilotName, hackedParameterType, value, maxValue));
    }
}
