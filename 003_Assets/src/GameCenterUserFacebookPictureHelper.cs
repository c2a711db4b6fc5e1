using System;
using GameCenterUtils.Models;
using Plugins.GameCenter;
using UnityEngine;

/// <summary>
/// The Facebook pictures and pages of game-center users, by profile user id and Facebook id. Pictures
/// come from Facebook through the player's session; the Facebook stand-in never has one, so no
/// picture is ever available (null) and the picture-loaded callbacks never run.
/// </summary>
public static class GameCenterUserFacebookPictureHelper
{
    private const string FacebookPageUrl = "https://www.facebook.com/profile.php?id=";

    public static Texture GetFacebookPictureOfUser(int userId, Action<User> pictureLoaded = null)
    {
        return GetFacebookPictureOfUser(userId, GetFacebookUserId(userId), pictureLoaded);
    }

    public static Texture GetFacebookPictureOfUser(int userId, string fbUserId, Action<User> pictureLoaded)
    {
        // Without a Facebook session nothing is fetched, so there is never a picture to give.
        return null;
    }

    /// <summary>
    /// The user's Facebook page, or null when the user's Facebook id is not known. Without one, the id
    /// is looked up among the friends by profile user id.
    /// </summary>
    public static string GetFacebookUrl(int userId, string fbUserId = null)
    {
        if (string.IsNullOrEmpty(fbUserId))
        {
            fbUserId = GetFacebookUserId(userId);
        }

        return string.IsNullOrEmpty(fbUserId) ? null : FacebookPageUrl + Uri.EscapeDataString(fbUserId.Trim());
    }

    /// <summary>
    /// Pictures older than the given days are fetched again; none is ever kept here, so none expires.
    /// </summary>
    public static void DeleteAllExpiredFacebookPictures(int days)
    {
    }

    private static string GetFacebookUserId(int userId)
    {
        var friends = LorroBexCenterManager.Frends;
        var friend = friends != null && userId > 0 ? friends.Find(user => user.UserId == userId) : null;
        return friend != null ? friend.FBUserId : null;
    }
}
