using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.Utils.Price;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.GameCenter.Web;
using Plugins.LorroBexCenter.Web;
using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The game's link to its servers: the internet check, which also keeps the connection to the
/// region's game server, the servers of the matches, the chat ban and complaints, the hangar
/// object the prices name, pages opened in the browser, and the money and anti-cheat logs, which
/// record each entry in the log.
/// </summary>
public static class NetworkManager
{
    private const string InternetCheckUrl = "http://www.game-site.example/";
    private const string CheckChatBanUrl = "http://gameservice.example/CheckChatBan.ashx?userId={0}";
    private const string ChatComplaintUrl = "http://gameservice.example/SendChatComplaint.ashx";
    private const string HangarObjectPath = "Objects/Hangar/HangarObject";
    private const int RequestTimeout = 60;

    private static readonly Stack<string> lastErrors = new Stack<string>();
    private static bool isInternetAvailable = true;
    private static bool isChatBlocked;
    private static float nextInternetCheckTime;
    private static WWW internetCheck;

    /// <summary>
    /// Online until a check says otherwise.
    /// </summary>
    public static bool IsInternetAvailable
    {
        get { return isInternetAvailable; }
    }

    /// <summary>
    /// Errors of the network, newest on top, for the notifications of the menu.
    /// </summary>
    public static Stack<string> LastErrors
    {
        get { return lastErrors; }
    }

    /// <summary>
    /// In the lobby of the region's game server, where servers are listed and created.
    /// </summary>
    public static bool CanJoinMultiplayer
    {
        get { return PhotonNetwork.insideLobby; }
    }

    /// <summary>
    /// What the game service answered the last ban check: a banned pilot cannot send to the chat.
    /// </summary>
    public static bool IsChatBlocked
    {
        get { return isChatBlocked; }
    }

    /// <summary>
    /// The tournament game being played; set by the tournaments when they enter one, cleared when
    /// its room is left.
    /// </summary>
    public static TournamentGame CurrentTournamentGame { get; set; }

    /// <summary>
    /// The hangar's decoration of the version the prices name; null while they name none.
    /// </summary>
    public static GameObject HangarObject
    {
        get
        {
            int version = PriceManager.GetHangarObjectVersion();
            return version > 0 ? Resources.Load(HangarObjectPath + version, typeof(GameObject)) as GameObject : null;
        }
    }

    /// <summary>
    /// Run every frame of the menu. Every interval seconds it asks the game's site whether it can be
    /// reached: any answer of the site means online, no answer offline. While online it keeps the
    /// connection to the game server of the region in use, which a change of region drops.
    /// </summary>
    public static void CheckInternetAvailability(int interval)
    {
        if (internetCheck != null && internetCheck.isDone)
        {
            isInternetAvailable = IsAnswer(internetCheck.error);
            internetCheck.Dispose();
            internetCheck = null;
        }

        if (internetCheck == null && Time.realtimeSinceStartup >= nextInternetCheckTime)
        {
            nextInternetCheckTime = Time.realtimeSinceStartup + interval;
            internetCheck = new WWW(InternetCheckUrl);
        }

        if (isInternetAvailable && !PhotonNetwork.connected && !PhotonNetwork.connecting)
        {
            PhotonNetworkManager.Connect();
        }
    }

    public static void OpenUrl(string url)
    {
        Application.OpenURL(url);
    }

    /// <summary>
    /// Opens a room for the match on the game server. False when the game server cannot be
    /// reached yet; the room is then not asked for.
    /// </summary>
    public static bool CreateServer(ServerType serverType, ServerInformation serverInformation)
    {
        if (!CanJoinMultiplayer)
        {
            lastErrors.Push(LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToGamingArea));
            return false;
        }

        return PhotonNetworkManager.CreateServer(serverType, serverInformation);
    }

    /// <summary>
    /// Asks the game service whether the pilot's chat is banned; IsChatBlocked follows its answer.
    /// An answer that is neither keeps the last one.
    /// </summary>
    public static void DoCheckBanned()
    {
        WebRequestManager.AddWebRequest(string.Format(CheckChatBanUrl, Profile.UserId), RequestTimeout, delegate(WwwRequest sender, string result)
        {
            if (result == NetworkCommands.ChatBlocked)
            {
                isChatBlocked = true;
            }
            else if (result == NetworkCommands.Success)
            {
                isChatBlocked = false;
            }
        });
    }

    /// <summary>
    /// Complains to the game service about a chat message and the pilot who sent it, and tells the
    /// player whether it was taken.
    /// </summary>
    public static void SendChatComplaint(string profileUserId, string message)
    {
        string postData = string.Format("userId={0}&complainedUserId={1}&message={2}", Profile.UserId, System.Uri.EscapeDataString(profileUserId), System.Uri.EscapeDataString(message));
        WebRequestManager.AddWebRequest(ChatComplaintUrl, postData, RequestTimeout, delegate(WwwRequest sender, string result)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(result == NetworkCommands.Success ? LocalizationKey.ChatComplaintSuccess : LocalizationKey.ChatComplaintError));
        });
    }

    /// <summary>
    /// Tournaments are held for each region; they follow the region in use.
    /// </summary>
    public static CloudServerRegion GetCurrentTournamentRegion()
    {
        return PingCloudRegions.closestRegion;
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

    /// <summary>
    /// An error of HTTP ("404 Not Found") is still the site's answer; other errors mean it could
    /// not be reached.
    /// </summary>
    private static bool IsAnswer(string error)
    {
        return string.IsNullOrEmpty(error) || (error.Length >= 3 && char.IsDigit(error[0]) && char.IsDigit(error[1]) && char.IsDigit(error[2]));
    }
}
