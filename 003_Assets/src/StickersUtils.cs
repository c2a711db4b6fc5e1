using System.Collections.Generic;
using System.Globalization;
using GameCenterUtils.Models;
using Plugins.GameCenter.Web;
using Plugins.LorroBexCenter.Web;
using UnityEngine;
using UnityUtils;
using UnityUtils.Secure;

/// <summary>
/// The stickers that can be sent as gifts, as the game center's sticker service lists them. They
/// are asked for on first use and kept; until the reply arrives, or when it fails, there are none.
/// </summary>
public static class StickersUtils
{
    private const string Server = "https://game-service.example/UserService.svc";
    private const int RequestTimeoutSeconds = 60;

    private static List<Sticker> stickers;
    private static bool isLoading;

    /// <summary>
    /// The preview image of each sticker, keyed by sticker id.
    /// </summary>
    public static Dictionary<string, Texture2D> GetStickersBytesesPrev()
    {
        LoadStickers();

        var previews = new Dictionary<string, Texture2D>();
        if (stickers != null)
        {
            foreach (var sticker in stickers)
            {
                var preview = new Texture2D(2, 2);
                if (preview.LoadImage(sticker.PreviewBase64))
                {
                    preview.name = sticker.Name;
                    previews[sticker.Id.ToString(CultureInfo.InvariantCulture)] = preview;
                }
            }
        }

        return previews;
    }

    public static string GetNameById(int id)
    {
        var sticker = stickers != null ? stickers.Find(s => s.Id == id) : null;
        return sticker != null && sticker.Name != null ? sticker.Name : string.Empty;
    }

    private static void LoadStickers()
    {
        if (stickers != null || isLoading)
        {
            return;
        }

        isLoading = true;
        var url = string.Format("{0}/{1}?secureToken={2}", Server, StickerServicesMethod.GetStickersBase64, SecureUtils.GenerateSecureToken());
        WebRequestManager.AddWebRequest(url, RequestTimeoutSeconds, (sender, result) =>
        {
            isLoading = false;
            var loaded = Sticker.ParseList(result);
            if (loaded.HasError())
            {
                Logger.lol("Stickers were not loaded: " + loaded.GetError());
            }
            else
            {
                stickers = loaded;
            }
        });
    }
}
