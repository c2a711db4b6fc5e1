using System;
using System.Collections.Generic;
using System.Linq;
using GameCenterUtils.Models;
using Plugins.GameCenter;
using UnityEngine;

/// <summary>
/// The Facebook pictures and pages of game-center users, by profile user id and Facebook id. A picture
/// is fetched from Facebook once, then kept with its date in the profile (ProfileData.FacebookPictures)
/// as Message keeps its list: users parted by char 8194, user id, date and picture (its bytes in
/// base64) by char 8195.
/// </summary>
public static class GameCenterUserFacebookPictureHelper
{
    private const string FacebookPageUrl = "https://www.facebook.com/profile.php?id=";
    private const string FacebookPictureUrl = "https://graph.facebook.com/{0}/picture";
    private const char UserSeparator = (char)8194;
    private const char FieldSeparator = (char)8195;

    // The pictures of this run by user id (null when the fetch failed, so it is not sent again), and
    // the callbacks waiting for a picture that is on its way.
    private static readonly Dictionary<int, Texture> pictures = new Dictionary<int, Texture>();
    private static readonly Dictionary<int, Action<User>> requests = new Dictionary<int, Action<User>>();

    public static Texture GetFacebookPictureOfUser(int userId, Action<User> pictureLoaded = null)
    {
        return GetFacebookPictureOfUser(userId, GetFacebookUserId(userId), pictureLoaded);
    }

    /// <summary>
    /// Null until the picture is there; pictureLoaded is called when it arrives.
    /// </summary>
    public static Texture GetFacebookPictureOfUser(int userId, string fbUserId, Action<User> pictureLoaded)
    {
        Texture picture;
        if (pictures.TryGetValue(userId, out picture) || string.IsNullOrEmpty(fbUserId))
        {
            return picture;
        }

        if (!requests.ContainsKey(userId))
        {
            string[] cached;
            if (ReadCache().TryGetValue(userId.ToString(), out cached))
            {
                return pictures[userId] = ToTexture(userId, Convert.FromBase64String(cached[2]));
            }

            requests[userId] = null;
            var www = new WWW(string.Format(FacebookPictureUrl, Uri.EscapeDataString(fbUserId.Trim())));
            DelayHelper.Add(0, CheckPictureLoaded, new object[] { userId, fbUserId, www });
        }

        requests[userId] += pictureLoaded;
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
    /// Pictures older than the given days are fetched again.
    /// </summary>
    public static void DeleteAllExpiredFacebookPictures(int days)
    {
        pictures.Clear();
        WriteCache(ReadCache().Values.Where(fields => DateTimeHelper.StringToDateTime(fields[1], DateTime.MinValue).AddDays(days) > DateTime.Now));
    }

    private static void CheckPictureLoaded(object[] parameters)
    {
        var userId = (int)parameters[0];
        var www = (WWW)parameters[2];
        if (!www.isDone)
        {
            DelayHelper.Add(0.5f, CheckPictureLoaded, parameters);
            return;
        }

        pictures[userId] = null;
        if (string.IsNullOrEmpty(www.error))
        {
            var cache = ReadCache();
            cache[userId.ToString()] = new[] { userId.ToString(), DateTimeHelper.DateTimeToString(DateTime.Now), Convert.ToBase64String(www.bytes) };
            WriteCache(cache.Values);
            pictures[userId] = ToTexture(userId, www.bytes);
        }
        else
        {
            Logger.lol("Facebook picture of " + userId + ": " + www.error);
        }

        var pictureLoaded = requests[userId];
        requests.Remove(userId);
        www.Dispose();
        if (pictures[userId] != null && pictureLoaded != null)
        {
            pictureLoaded(new User { UserId = userId, FBUserId = (string)parameters[1] });
        }
    }

    private static Dictionary<string, string[]> ReadCache()
    {
        var cache = new Dictionary<string, string[]>();
        foreach (var fields in ProfileDataLocal.ProfileData.FacebookPictures.Split(UserSeparator).Select(user => user.Split(FieldSeparator)))
        {
            if (fields.Length == 3)
            {
                cache[fields[0]] = fields;
            }
        }

        return cache;
    }

    private static void WriteCache(IEnumerable<string[]> users)
    {
        ProfileDataLocal.ProfileData.FacebookPictures = string.Join(UserSeparator.ToString(), users.Select(fields => string.Join(FieldSeparator.ToString(), fields)).ToArray());
    }

    /// <summary>
    /// Named by the user id, since the screens skip a picture without a name.
    /// </summary>
    private static Texture ToTexture(int userId, byte[] bytes)
    {
        var texture = new Texture2D(2, 2) { name = userId.ToString() };
        texture.LoadImage(bytes);
        return texture;
    }

    private static string GetFacebookUserId(int userId)
    {
        var friends = LorroBexCenterManager.Frends;
        var friend = friends != null && userId > 0 ? friends.Find(user => user.UserId == userId) : null;
        return friend != null ? friend.FBUserId : null;
    }
}
