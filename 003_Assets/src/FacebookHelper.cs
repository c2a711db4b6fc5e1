using System;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Plugins.GameCenter.Web;
using Plugins.LorroBexCenter.Web;

/// <summary>
/// Posts to the signed-in player's Facebook wall. A new rank can be shared once per mission
/// result; the first share ever also gives the ShareInSocialNetwork bonus.
/// </summary>
public static class FacebookHelper
{
    private const string FeedUrl = "https://graph.facebook.example/me/feed";
    private const int PostTimeoutSeconds = 60;

    private static bool isPosting;

    public static bool NewRankWasSharedOnFacebook { get; private set; }

    public static void ClearShareFlags()
    {
        NewRankWasSharedOnFacebook = false;
    }

    /// <summary>
    /// Expects the new Rank as the first parameter.
    /// </summary>
    public static void ShareNewRankOnFacebook(object[] parameters)
    {
        if (isPosting || NewRankWasSharedOnFacebook || !FacebookBinding.IsLoggedIn)
        {
            return;
        }

        var rank = (Rank)parameters[0];
        string message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.FacebookNewRankPost), RankHelper.GetRankString(rank));
        isPosting = true;
        PostOnWall(message, OnNewRankPosted);
    }

    private static void OnNewRankPosted(WwwRequest sender, string result)
    {
        isPosting = false;
        if (!string.IsNullOrEmpty(sender.Error))
        {
            Logger.lol("Facebook post failed: " + sender.Error);
            return;
        }

        NewRankWasSharedOnFacebook = true;
        FreeBonusHelper.CompleteCurrentState(FreeBonus.ShareInSocialNetwork);
    }

    /// <summary>
    /// A Graph API feed post made with the session's access token.
    /// </summary>
    private static void PostOnWall(string message, EndWwwRequestHandler onPosted)
    {
        string postData = string.Format("message={0}&access_token={1}", Uri.EscapeDataString(message), Uri.EscapeDataString(FacebookBinding.AccessToken ?? string.Empty));
        WebRequestManager.AddWebRequest(FeedUrl, postData, PostTimeoutSeconds, onPosted);
    }
}
