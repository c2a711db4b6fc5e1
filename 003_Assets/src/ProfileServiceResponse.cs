using System;
using UnityUtils;

/// <summary>
/// The answer of the game server's account requests (see PlayerProfileHelper). ResponseCode holds the
/// flags of AuthenticateUserResponseCodes, RegisterUserResponseCodes or GetUserCredentialResponseCodes,
/// as the request goes; Error is set when the reply could not be read at all.
/// </summary>
public class ProfileServiceResponse : JsonBase
{
    public uint ResponseCode { get; set; }

    public int UserId { get; set; }

    public string Email { get; set; }

    public string FaceBookId { get; set; }

    public bool IsGuest { get; set; }

    /// <summary>
    /// The device that holds the account: the last one that registered, logged in or took it over.
    /// </summary>
    public string DeviceId { get; set; }

    /// <summary>
    /// The pilots stored on the server, as PlayerProfileHelper sends them; only the guest
    /// registration and the log-in answer it.
    /// </summary>
    public string ProfileXml { get; set; }

    /// <summary>
    /// Answered by the profile store: false when another device holds the account.
    /// </summary>
    public bool? Stored { get; set; }

    /// <summary>
    /// UTC; null while the server holds no profile.
    /// </summary>
    public DateTime? StoredAt { get; set; }
}
