// Stands in for FacebookBinding, the Facebook plug-in (session, login, friends, app requests,
// posting). There is no Facebook here: the player is never signed in, a login ends cancelled and
// calls back with no session (the game's callbacks check UserId and say the log-in failed), there are
// no friends and nothing is posted.
using System;
using UnityEngine;

public static class FacebookBinding
{
    public static string AccessToken
    {
        get { return null; }
    }

    public static string UserId
    {
        get { return null; }
    }

    public static bool IsLoggedIn
    {
        get { return false; }
    }

    public static bool IsPostingMessageOnFacebook
    {
        get { return false; }
    }

    public static bool IsPostingScreenOnFacebook
    {
        get { return false; }
    }

    public static Texture2D UserAvatarTexture
    {
        get { return null; }
    }

    public static string FriendSelectorFilters { get; set; }

    public static string FriendSelectorMessage { get; set; }

    public static void Init()
    {
    }

    public static void Login(Action onLoggedIn)
    {
        LoginCancelled();
        if (onLoggedIn != null)
        {
            onLoggedIn();
        }
    }

    public static void Login(Delegates.DelegateWithoutParameters onLoggedIn, string permissions)
    {
        LoginCancelled();
        if (onLoggedIn != null)
        {
            onLoggedIn();
        }
    }

    public static void Logout()
    {
    }

    public static void AppRequest(Action<FBResult> onSent)
    {
    }

    /// <summary>
    /// Hands the player's Facebook friends to the game center; without a session there are none.
    /// </summary>
    public static void AddFacebookFrendsToFrends()
    {
    }

    private static void LoginCancelled()
    {
        Debug.Log("Facebook: login cancelled, no Facebook session");
    }
}
