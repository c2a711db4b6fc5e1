using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Assets.Scripts.World.Players.PilotData.Skins;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Plugins.GameCenter;
using Plugins.LorroBexCenter.Web;
using UnityUtils;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

/// <summary>
/// The player's account on the game server: guest, e-mail and Facebook registration, log-in,
/// sign-out and keeping the pilots stored there; plus the XML form of ProfileDataLocal. Every
/// request goes through WebRequestManager and is answered on a later frame: the methods that return
/// bool tell whether the request was sent, and WaitSyncProfile stays true until it is answered.
/// An account is held by one device at a time, the last one that registered, logged in or took it
/// over; a device that finds another one holding its account freezes on the sign-in form.
/// </summary>
public static class PlayerProfileHelper
{
    #region Constants

    private const string ServiceUrl = "https://game-service.example/ProfileService.svc/";
    private const int RequestTimeoutSeconds = 30;

    private const string XmlDeclaration = @"<?xml version=""1.0"" encoding=""utf-8""?>";
    private const string TagProfile = "profile";
    private const string TagData = "data";
    private const string TagPilots = "pilots";
    private const string TagPilot = "pilot";

    #endregion

    #region Static Fields

    /// <summary>
    /// Requests the player waits for (registration, log-in, sign-out, take-over).
    /// </summary>
    private static int requestsInProgress;

    /// <summary>
    /// A background store or check is on its way; one at a time.
    /// </summary>
    private static bool isCheckingProfile;

    private static bool isAskingAboutOtherDevice;

    #endregion

    #region Public Properties

    /// <summary>
    /// Until the device is signed in (as a guest or with an account) the game stays on the sign-in
    /// form.
    /// </summary>
    public static bool IsGameFreezing
    {
        get { return !ProfileDataLocal.ProfileData.IsAuthorizedUser; }
    }

    /// <summary>
    /// The device has an account whose profile it must load again: another device took it over.
    /// </summary>
    public static bool NeedUpdateProfileFromServer
    {
        get { return IsGameFreezing && Profile.UserId > 0; }
    }

    public static bool WaitSyncProfile
    {
        get { return requestsInProgress > 0; }
    }

    #endregion

    #region Public Methods: account

    /// <summary>
    /// Signs the device in as a guest: its guest account on the server, made on the first call. A
    /// profile stored there replaces the local one; otherwise the local one is stored.
    /// </summary>
    public static bool RegisterGuest()
    {
        if (!CanStartRequest())
        {
            return false;
        }

        var body = JsonUtils.SerializeToJson(new { DeviceId = Options.DeviceUniqueId, ProfileXml = GetProfileXml() });
        Send("RegisterGuest", body, true, reply =>
        {
            if (reply.HasError || reply.ResponseCode != 0)
            {
                Notify(LocalizationKey.RegisterFailed);
                return;
            }

            SignIn(reply);
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.RegisterAsGuestNot));
        });
        return true;
    }

    /// <summary>
    /// Gives the account the e-mail and password, or the Facebook id, and stores the profile: the
    /// account of this device, or a new one while the game is freezing. A Facebook id that belongs to
    /// another account offers to load that account's profile instead, or to take the id over.
    /// </summary>
    public static bool RegisterProfile(string email, string password, string fbUserId, Delegates.DelegateWithoutParameters onRegistered = null)
    {
        var isFacebookOnly = string.IsNullOrEmpty(email) && string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(fbUserId);
        if (!isFacebookOnly)
        {
            if (string.IsNullOrEmpty(email) || !StringHelper.IsValidMail(email))
            {
                Notify(LocalizationKey.EnterCorrectEmail);
                return false;
            }

            if (string.IsNullOrEmpty(password))
            {
                Notify(LocalizationKey.PasswordIsEmpty);
                return false;
            }

            if (!StringHelper.IsValidPassword(password))
            {
                Notify(LocalizationKey.PasswordIsSmall);
                return false;
            }
        }

        if (!CanStartRequest())
        {
            return false;
        }

        SendRegistration(email, password, fbUserId, false, onRegistered);
        return true;
    }

    /// <summary>
    /// Logs in by e-mail and password, or by Facebook id, and loads the account's profile. A Facebook
    /// account the server does not know is registered to this profile instead.
    /// </summary>
    public static bool LoadAuthProfile(AuthProfileModel authProfile)
    {
        if (!CanStartRequest())
        {
            return false;
        }

        Send("AuthenticateUser", authProfile.GetSerializedModel(), true, reply =>
        {
            var code = (AuthenticateUserResponseCodes)reply.ResponseCode;
            var userNotFound = (code & AuthenticateUserResponseCodes.UserNotFound) != 0;
            if (!reply.HasError && code == AuthenticateUserResponseCodes.NoError)
            {
                SignIn(reply);
            }
            else if (!reply.HasError && userNotFound && string.IsNullOrEmpty(authProfile.Email) && !string.IsNullOrEmpty(authProfile.FaceBookId))
            {
                SendRegistration(null, null, authProfile.FaceBookId, false, null);
            }
            else
            {
                Notify(!reply.HasError && userNotFound ? LocalizationKey.UserNotFound : LocalizationKey.LoginFailed);
            }
        });
        return true;
    }

    /// <summary>
    /// Answers the sign-out confirmation: stores the profile, then leaves the account and clears the
    /// pilots and the local account data, so the game freezes on the sign-in form. When the profile
    /// cannot be stored the player stays signed in.
    /// </summary>
    public static void SignOutProfile(object[] objects)
    {
        if (!CanStartRequest())
        {
            return;
        }

        if (Profile.UserId <= 0)
        {
            ClearLocalAccount();
            return;
        }

        Send("StoreProfile", GetStoreBody(false), true, reply =>
        {
            // Stored, held by another device (whose copy is the newer) or gone from the server: the
            // server keeps whatever is to be kept.
            if (reply.HasError || reply.ResponseCode != 0 && (reply.ResponseCode & (uint)GetUserCredentialResponseCodes.UserNotFound) == 0)
            {
                Notify(LocalizationKey.SignOutFailed);
                return;
            }

            ClearLocalAccount();
        });
    }

    /// <summary>
    /// Stores the profile on the server in the background, when signed in and online.
    /// </summary>
    public static void AutoStoreProfile()
    {
        if (!CanCheckProfile())
        {
            return;
        }

        isCheckingProfile = true;
        Send("StoreProfile", GetStoreBody(false), false, reply =>
        {
            isCheckingProfile = false;
            OnStoreAnswered(reply);
        });
    }

    /// <summary>
    /// Before the shop: asks the server whether this device still holds the account, so nothing is
    /// bought on a profile that another device has taken over.
    /// </summary>
    public static void CheckIfProfileInGame()
    {
        if (!CanCheckProfile())
        {
            return;
        }

        isCheckingProfile = true;
        var url = string.Format("{0}GetUserCredential?userId={1}", ServiceUrl, Profile.UserId);
        AddRequest(url, null, result =>
        {
            isCheckingProfile = false;
            var reply = JsonUtils.DeserializeJsonBase<ProfileServiceResponse>(result);
            if (reply.HasError)
            {
                return;
            }

            if ((reply.ResponseCode & (uint)GetUserCredentialResponseCodes.UserNotFound) != 0)
            {
                OnAccountLost();
            }
            else if (reply.ResponseCode == 0 && reply.DeviceId != Options.DeviceUniqueId)
            {
                OnProfileInGameOnOtherDevice();
            }
        });
    }

    #endregion

    #region Public Methods: Facebook

    /// <summary>
    /// After the Facebook log-in of the sign-in form: logs in with the Facebook account, which
    /// registers it when the server does not know it yet.
    /// </summary>
    public static void RegisterLoginFacebookAccountCallBack()
    {
        if (IsFacebookSignedIn())
        {
            GuiMenuProfile.LoginByFacebookAccount();
        }
    }

    /// <summary>
    /// After a Facebook log-in: registers the Facebook account to this profile.
    /// </summary>
    public static void RegisterFacebookAccountCallBack()
    {
        if (IsFacebookSignedIn())
        {
            RegisterProfile(null, null, FacebookBinding.UserId);
        }
    }

    /// <summary>
    /// After a Facebook log-in: links the Facebook account to this profile, then calls onLinked.
    /// </summary>
    public static void LinkFBCallBack(Delegates.DelegateWithoutParameters onLinked)
    {
        if (!IsFacebookSignedIn())
        {
            return;
        }

        if (FacebookBinding.UserId == Profile.FBUserId)
        {
            if (onLinked != null)
            {
                onLinked();
            }

            return;
        }

        RegisterProfile(null, null, FacebookBinding.UserId, onLinked);
    }

    /// <summary>
    /// After a Facebook log-in: links the account and gives the Facebook bonus if it can be had.
    /// </summary>
    public static void GetFacebookBonusCallBack()
    {
        LinkFBCallBack(GiveFacebookBonus);
    }

    #endregion

    #region Public Methods: content

    /// <summary>
    /// What the unlock-all purchase gives the current pilot (UnlockAllDescription): the highest rank,
    /// every helicopter fully upgraded with all its skins, every mission, every boost for a year,
    /// 1,000,000,000 gold and 1,000,000 silver. Called only once the purchase is paid.
    /// </summary>
    public static void UnlockAllGameContent()
    {
        var pilot = Profile.Pilot;
        if (pilot == null)
        {
            return;
        }

        pilot.AllContentUnlocked = true;
        if (pilot.Rank < RankHelper.MaxRank)
        {
            pilot.Experience = RankHelper.GetMinExperienceForRank(RankHelper.MaxRank);
        }

        foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
        {
            ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, false, false);
        }

        foreach (var helicopter in pilot.Helicopters)
        {
            helicopter.Upgrades.Clear();
            foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
            {
                helicopter.Upgrades.Add(new UpgradeData(helicopterUpgradeType, HelicopterUpgradeLevel.Level3));
            }

            foreach (var skin in SkinHelper.GetPossibleSkinList(helicopter.HelicopterModelType, helicopter.IsBoughtInStore))
            {
                if (!helicopter.Skins.Contains(skin))
                {
                    helicopter.Skins.Add(skin);
                }
            }
        }

        UpgradeBonusHelper.UnlockAllBonuses();

        var gold = (int)Math.Min(int.MaxValue, (long)pilot.Gold + 1000000000) - pilot.Gold;
        var silver = (int)Math.Min(int.MaxValue, (long)pilot.Money + 1000000) - pilot.Money;
        pilot.Gold += gold;
        pilot.Money += silver;
        NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy, "UnlockAllContent", gold, true);
        NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy, "UnlockAllContent", silver, false);

        Profile.SynchronizeWithPlayerPrefsImmediately();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
        AutoStoreProfile();
    }

    #endregion

    #region Public Methods: ProfileDataLocal XML

    /// <summary>
    /// The local data as stored: one element per key, named by the key, holding the value.
    /// </summary>
    public static string GenerateDataXmlForStorringOnPlayerPrefs(Dictionary<string, string> profileData)
    {
        var document = new XmlDocument();
        var profile = document.CreateElement(TagProfile);
        var data = document.CreateElement(TagData);
        foreach (var pair in profileData)
        {
            var item = document.CreateElement(XmlConvert.EncodeLocalName(pair.Key));
            item.InnerText = pair.Value ?? string.Empty;
            data.AppendChild(item);
        }

        profile.AppendChild(data);
        document.AppendChild(profile);
        return XmlDeclaration + document.OuterXml;
    }

    /// <summary>
    /// Throws on text that is not XML, an empty string included.
    /// </summary>
    public static XmlElement GetProfileXmlNode(string xml)
    {
        var document = new XmlDocument();
        document.LoadXml(xml);
        return document.DocumentElement;
    }

    /// <summary>
    /// The key/value pairs under the data element; none for a null node.
    /// </summary>
    public static Dictionary<string, string> DeserializeProfileData(XmlElement profileXmlNode)
    {
        var profileData = new Dictionary<string, string>();
        var data = profileXmlNode == null ? null : profileXmlNode[TagData];
        if (data != null)
        {
            foreach (XmlNode item in data.ChildNodes)
            {
                if (item is XmlElement)
                {
                    profileData[XmlConvert.DecodeName(item.LocalName)] = item.InnerText;
                }
            }
        }

        return profileData;
    }

    #endregion

    #region Methods

    private static bool CanStartRequest()
    {
        if (WaitSyncProfile)
        {
            return false;
        }

        if (!NetworkManager.IsInternetAvailable)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
            return false;
        }

        return true;
    }

    private static bool CanCheckProfile()
    {
        return ProfileDataLocal.ProfileData.IsAuthorizedUser && Profile.UserId > 0 && NetworkManager.IsInternetAvailable
               && !isCheckingProfile && !WaitSyncProfile;
    }

    private static void Send(string method, string body, bool playerWaits, Action<ProfileServiceResponse> onReply)
    {
        if (playerWaits)
        {
            requestsInProgress++;
        }

        AddRequest(ServiceUrl + method, body, result =>
        {
            if (playerWaits)
            {
                requestsInProgress--;
            }

            onReply(JsonUtils.DeserializeJsonBase<ProfileServiceResponse>(result));
        });
    }

    /// <summary>
    /// A GET without body, else a POST. WwwRequest calls a handler that threw a second time with the
    /// error: the answer is taken once.
    /// </summary>
    private static void AddRequest(string url, string body, Action<string> onResult)
    {
        var isAnswered = false;
        WebRequestManager.AddWebRequest(url, body, RequestTimeoutSeconds, (sender, result) =>
        {
            if (!isAnswered)
            {
                isAnswered = true;
                onResult(result);
            }
        });
    }

    private static void SendRegistration(string email, string password, string fbUserId, bool replace, Delegates.DelegateWithoutParameters onRegistered)
    {
        var body = JsonUtils.SerializeToJson(new
        {
            UserId = IsGameFreezing ? 0 : Profile.UserId,
            DeviceId = Options.DeviceUniqueId,
            Email = email ?? string.Empty,
            Password = password ?? string.Empty,
            FaceBookId = fbUserId ?? string.Empty,
            ProfileXml = GetProfileXml(),
            Replace = replace,
        });
        Send("RegisterUser", body, true, reply =>
        {
            var code = (RegisterUserResponseCodes)reply.ResponseCode;
            if (!reply.HasError && code == RegisterUserResponseCodes.NoError)
            {
                SignIn(reply);
                if (onRegistered != null)
                {
                    onRegistered();
                }
            }
            else if (!reply.HasError && (code & RegisterUserResponseCodes.FacebookUserAlreadyRegistered) != 0 && string.IsNullOrEmpty(email))
            {
                // Yes loads the profile of the account that has the Facebook id; No moves the id
                // here, which deletes that account when it has nothing else to sign in with.
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                    LocalizationManager.ToLocalizedString(LocalizationKey.YouFBProfileIsExistWeb), true,
                    o => LoadAuthProfile(new AuthProfileModel(Options.DeviceUniqueId, null, null, fbUserId, FacebookBinding.AccessToken)), null,
                    o =>
                    {
                        if (CanStartRequest())
                        {
                            SendRegistration(null, null, fbUserId, true, onRegistered);
                        }
                    }, null);
            }
            else
            {
                Notify(reply.HasError ? LocalizationKey.RegisterFailed : GetRegisterErrorKey(code));
            }
        });
    }

    private static LocalizationKey GetRegisterErrorKey(RegisterUserResponseCodes code)
    {
        if ((code & RegisterUserResponseCodes.EmailAlreadyExists) != 0)
        {
            return LocalizationKey.EmailAlreadyExists;
        }

        if ((code & RegisterUserResponseCodes.FacebookUserAlreadyRegistered) != 0)
        {
            return LocalizationKey.FacebookUserAlreadyRegistered;
        }

        if ((code & (RegisterUserResponseCodes.EmailInvalid | RegisterUserResponseCodes.EmailRequired | RegisterUserResponseCodes.EmailTooLong)) != 0)
        {
            return LocalizationKey.EnterCorrectEmail;
        }

        if ((code & RegisterUserResponseCodes.PasswordRequired) != 0)
        {
            return LocalizationKey.PasswordIsEmpty;
        }

        if ((code & (RegisterUserResponseCodes.PasswordTooShort | RegisterUserResponseCodes.PasswordTooLong)) != 0)
        {
            return LocalizationKey.PasswordIsSmall;
        }

        if ((code & RegisterUserResponseCodes.PasswordInvalid) != 0)
        {
            return LocalizationKey.EnterCorrectPassword;
        }

        return (code & RegisterUserResponseCodes.UserNotFound) != 0 ? LocalizationKey.UserNotFound : LocalizationKey.RegisterFailed;
    }

    private static string GetStoreBody(bool takeOver)
    {
        return JsonUtils.SerializeToJson(new
        {
            UserId = Profile.UserId,
            DeviceId = Options.DeviceUniqueId,
            ProfileXml = GetProfileXml(),
            TakeOver = takeOver,
        });
    }

    private static void OnStoreAnswered(ProfileServiceResponse reply)
    {
        if (reply.HasError)
        {
            // Offline or no answer: stored the next time.
            return;
        }

        if ((reply.ResponseCode & (uint)GetUserCredentialResponseCodes.UserNotFound) != 0)
        {
            OnAccountLost();
        }
        else if (reply.ResponseCode == 0 && reply.Stored == false)
        {
            OnProfileInGameOnOtherDevice();
        }
        else if (reply.ResponseCode == 0)
        {
            SetLastStored(reply.StoredAt);
        }
    }

    /// <summary>
    /// Another device took the account over. Yes keeps playing this device's profile and takes the
    /// account back; No freezes the game until the player signs in again, which loads the server's.
    /// </summary>
    private static void OnProfileInGameOnOtherDevice()
    {
        if (isAskingAboutOtherDevice)
        {
            return;
        }

        isAskingAboutOtherDevice = true;
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
            LocalizationManager.ToLocalizedString(LocalizationKey.YouProfileOnOtherDevice), true,
            o =>
            {
                isAskingAboutOtherDevice = false;
                if (CanStartRequest())
                {
                    Send("StoreProfile", GetStoreBody(true), true, OnStoreAnswered);
                }
            }, null,
            o =>
            {
                isAskingAboutOtherDevice = false;
                ProfileDataLocal.ProfileData.IsAuthorizedUser = false;
            }, null);
    }

    /// <summary>
    /// The account is gone from the server: the device keeps its pilots and freezes until the player
    /// signs in or registers them again.
    /// </summary>
    private static void OnAccountLost()
    {
        Notify(LocalizationKey.UserNotFound);
        Profile.UserId = 0;
        Profile.FBUserId = string.Empty;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = false;
        ProfileDataLocal.ProfileData.IsGuest = false;
    }

    /// <summary>
    /// Takes the account of a reply: its id, its Facebook id and, when the reply carries one, its
    /// stored profile. Another account's local data is cleared first.
    /// </summary>
    private static void SignIn(ProfileServiceResponse reply)
    {
        if (Profile.UserId > 0 && Profile.UserId != reply.UserId)
        {
            ProfileDataLocal.ClearProfileDataLocal();
            OnUserChanged();
        }

        if (!string.IsNullOrEmpty(reply.ProfileXml))
        {
            LoadProfileXml(reply.ProfileXml);
        }

        Profile.UserId = reply.UserId;
        Profile.FBUserId = reply.FaceBookId;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = true;
        ProfileDataLocal.ProfileData.IsGuest = reply.IsGuest;
        SetLastStored(reply.StoredAt);
        Profile.SynchronizeWithPlayerPrefsImmediately();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    private static void ClearLocalAccount()
    {
        if (FacebookBinding.IsLoggedIn)
        {
            FacebookBinding.Logout();
        }

        Profile.Pilots.Clear();
        Profile.UserId = 0;
        Profile.FBUserId = string.Empty;
        Profile.ProfileData.ProfileLastTimeSynchronized = string.Empty;
        Profile.SynchronizeWithPlayerPrefsImmediately();
        ProfileDataLocal.ClearProfileDataLocal();
        GuiMenuProfile.CleareRegisterForm();
        OnUserChanged();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    private static void OnUserChanged()
    {
        LorroBexCenterManager.UnloadUser();
        TopScoresManager.ClearUserDataCashe();
    }

    private static void SetLastStored(DateTime? storedAt)
    {
        if (storedAt.HasValue)
        {
            Profile.ProfileData.ProfileLastTimeSynchronized = storedAt.Value.ToLocalTime().ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The part of the profile that belongs to the account, the pilots: profile/pilots/pilot as Pilot
    /// writes them. The settings stay with the device.
    /// </summary>
    private static string GetProfileXml()
    {
        var document = new XmlDocument();
        var profile = document.CreateElement(TagProfile);
        var pilots = document.CreateElement(TagPilots);
        foreach (var pilot in Profile.Pilots)
        {
            pilots.AppendChild(pilot.Serialize(document));
        }

        profile.AppendChild(pilots);
        document.AppendChild(profile);
        return document.OuterXml;
    }

    private static void LoadProfileXml(string xml)
    {
        var pilots = new List<Pilot>();
        try
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.DocumentElement.SelectNodes(TagPilots + "/" + TagPilot))
            {
                pilots.Add(Pilot.Deserialize(element));
            }
        }
        catch (XmlException e)
        {
            Logger.lol("The stored profile cannot be read: " + e.Message);
            return;
        }

        Profile.Pilots.Clear();
        Profile.Pilots.AddRange(pilots);
        Profile.Pilot = pilots.Find(p => p.IsSelected);
    }

    private static bool IsFacebookSignedIn()
    {
        if (string.IsNullOrEmpty(FacebookBinding.UserId))
        {
            Notify(LocalizationKey.LoginFailed);
            return false;
        }

        return true;
    }

    private static void GiveFacebookBonus()
    {
        var bonus = FreeBonusHelper.GetBonus(FreeBonus.Facebook);
        if (bonus.CanGetBonus)
        {
            var money = bonus.CurrentState.Money.Value;
            Profile.Pilot.Gold += money;
            Profile.ProfileData.IsFacebookBonusTaken = true;
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BonusForFacebook, FreeBonus.Facebook.ToString(), money, true, false, string.Empty);
        }
    }

    private static void Notify(LocalizationKey localizationKey)
    {
        AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(localizationKey), true, 5f);
    }

    #endregion
}
