/*
 * Immutable bundle of login details, set once in the constructor, with the Facebook ID and access
 * token defaulting to null. GetSerializedModel passes the whole instance to
 * JsonUtils.SerializeToJson.
 */
using UnityUtils;

public class AuthProfileModel
{
    public AuthProfileModel(string deviceId, string email, string password, string faceBookId = null, string accessToken = null)
    {
        this.DeviceId = deviceId;
        this.Email = email;
        this.Password = password;
        this.FaceBookId = faceBookId;
        this.AccessToken = accessToken;
    }

    public string DeviceId { get; private set; }

    public string Email { get; private set; }

    public string Password { get; private set; }

    public string FaceBookId { get; private set; }

    public string AccessToken { get; private set; }

    public string GetSerializedModel()
    {
        return JsonUtils.SerializeToJson(this);
    }
}
