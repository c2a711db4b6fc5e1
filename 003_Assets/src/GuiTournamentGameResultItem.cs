/*
 * Fills one row of a tournament result table. LoadResult looks up the player by the result's user
 * id, then shows place, frags, deaths and a rating bar. LoadUnknowResult shows dashes and a dimmed
 * bar for rating zero. Both remember the player for the Facebook button's click handler and start
 * loading the avatar, which may arrive later through a callback.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using TournamentUtils.Models;

public class GuiTournamentGameResultItem : MonoBehaviour
{
    readonly Color colorRatingActive = new Color(60f / 64f, 60f / 64f, 60f / 64f);
    readonly Color colorRatingUnknow = new Color(32f / 64f, 32f / 64f, 32f / 64f);

    public UILabel LabelName;
    public UILabel LabelPlace;
    public UILabel LabelDeath;
    public UILabel LabelFrags;

    public UITexture TextureAvatar;
    public UISprite SpriteRating;
    public ButtonBehavior ButtonFacebook;

    TournamentPlayer currentPlayer;

    /// <summary>
    /// Returns without touching any label when the result's user id is not in game.Players, so the
    /// row keeps whatever it showed before.
    /// </summary>
    public void LoadResult(TournamentGame game, TournamentGameResult gameResult)
    {
        var player = GetPlayerById(gameResult.UserId, game);
        if (player == null) return;
        currentPlayer = player;

        GuiTournamentLocalizer.LocalizeLabel(LabelName, player.PilotName);
        GuiTournamentLocalizer.LocalizeLabel(LabelPlace, gameResult.Place + ".");
        GuiTournamentLocalizer.LocalizeLabel(LabelFrags, gameResult.Frags.ToString(CultureInfo.InvariantCulture));
        GuiTournamentLocalizer.LocalizeLabel(LabelDeath, gameResult.Deaths.ToString(CultureInfo.InvariantCulture));

        SpriteRating.color = colorRatingActive;
        SpriteRating.transform.localScale = GetScaleByRating(gameResult.Rating);
        LoadAvatar(player.UserId, TextureAvatar);
        // Removing before adding leaves exactly one subscription however often the row is
        // reloaded, so one click opens the URL once.
        ButtonFacebook.ButtonClickEvent -= OnFacebookClick;
        ButtonFacebook.ButtonClickEvent += OnFacebookClick;
    }

    void OnFacebookClick(object sender, EventArgs eventargs)
    {
        if (currentPlayer != null)
        {
            var url = GameCenterUserFacebookPictureHelper.GetFacebookUrl(currentPlayer.UserId);
            if (!string.IsNullOrEmpty(url)) NetworkManager.OpenUrl(url);
        }
    }

    /// <summary>
    /// index becomes the place text, so 3 shows as "3.". No lookup is done here, so player must not
    /// be null.
    /// </summary>
    public void LoadUnknowResult(TournamentPlayer player, int index)
    {
        currentPlayer = player;

        GuiTournamentLocalizer.LocalizeLabel(LabelName, player.PilotName);
        GuiTournamentLocalizer.LocalizeLabel(LabelPlace, index + ".");
        GuiTournamentLocalizer.LocalizeLabel(LabelFrags, "-");
        GuiTournamentLocalizer.LocalizeLabel(LabelDeath, "-");

        SpriteRating.color = colorRatingUnknow;
        SpriteRating.transform.localScale = GetScaleByRating(0);
        LoadAvatar(player.UserId, TextureAvatar);
        ButtonFacebook.ButtonClickEvent -= OnFacebookClick;
        ButtonFacebook.ButtonClickEvent += OnFacebookClick;
    }

    /// <summary>
    /// Shows whatever picture is available now. When the callback fires, it fetches the picture
    /// again by the callback's user id and shows that one. SetPlayerAvatar ignores a null or
    /// unnamed picture, so the texture stays unchanged until a usable one arrives.
    /// </summary>
    void LoadAvatar(int userId, UITexture avatarTexture)
    {
        Texture userPicture = GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(userId,
            (facebookAvatar) =>
            {
                var refetchedPicture =
                    GameCenterUserFacebookPictureHelper.GetFacebookPictureOfUser(facebookAvatar.UserId, null);
                SetPlayerAvatar(avatarTexture, refetchedPicture);
            }
        );
        
        SetPlayerAvatar(avatarTexture, userPicture);
    }

    void SetPlayerAvatar(UITexture avatarTexture, Texture userPicture)
    {
        if (userPicture != null && !string.IsNullOrEmpty(userPicture.name) && avatarTexture != null)
        {
            userPicture.mipMapBias = -2;
            avatarTexture.mainTexture = userPicture;
		    avatarTexture.MakePixelPerfect();
            var scale = avatarTexture.cachedTransform.localScale;
            // Scales the pixel-perfect size so that the larger side becomes 18. A 64 by 32 picture
            // gets min(18/64, 18/32) = 0.28125, giving 18 by 9.
            float fitScale = Mathf.Min(18.0f / scale.x, 18.0f / scale.y);
            avatarTexture.cachedTransform.localScale = scale * fitScale;
        }      
    }

    static TournamentPlayer GetPlayerById(int playerId, TournamentGame game)
    {
        var player = game.Players.Find(p => p.UserId == playerId);
        return player;
    }

    /// <summary>
    /// Maps any rating to a bar width strictly between 0 and 160, with 0 giving 80. Rating 1 gives
    /// (2 - 0.5) * 0.5 * 160 = 120, and rating -1 gives 0.5 * 0.5 * 160 = 40. The height stays 5.
    /// </summary>
    static Vector3 GetScaleByRating(float rating)
    {
        float value;
        if (rating > 0)
            value = (2 - Mathf.Pow(2, -rating)) * 0.5f;
        else
            value = Mathf.Pow(2, rating) * 0.5f;
        return new Vector3(value * 160.0f, 5, 1);
    }
}
