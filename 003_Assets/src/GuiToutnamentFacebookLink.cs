using UnityEngine;

/// <summary>
/// A player's cell in a tournament's list of players: the avatar, and the player's Facebook page, which a
/// click on the cell opens once the picture helper has given its address.
/// </summary>
public class GuiToutnamentFacebookLink : MonoBehaviour
{
    public UITexture FacebookAvatar;

    public string FacebookUrl { get; set; }

    /// <summary>
    /// Sent by NGUI when the cell's collider is clicked.
    /// </summary>
    private void OnClick()
    {
        if (!string.IsNullOrEmpty(FacebookUrl))
        {
            NetworkManager.OpenUrl(FacebookUrl);
        }
    }
}
