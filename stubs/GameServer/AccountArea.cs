// Part of the game-server stand-in: the accounts that PlayerProfileHelper registers, logs in and stores
// profiles for (game-service.example/ProfileService.svc/...). Bodies are JSON objects; every reply is an
// AccountReply whose ResponseCode uses the values of the game's AuthenticateUserResponseCodes,
// RegisterUserResponseCodes and GetUserCredentialResponseCodes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace GameServer
{
    public sealed class AccountArea : IArea
    {
        public const string Base = "/ProfileService.svc/";

        public const uint NoError = 0;
        public const uint BadRequest = 400;
        /// <summary>
        /// AuthenticateUserResponseCodes.UserNotFound and GetUserCredentialResponseCodes.UserNotFound.
        /// </summary>
        public const uint UserNotFound = 1u << 11;

        // RegisterUserResponseCodes.
        public const uint EmailInvalid = 1u << 11;
        public const uint EmailRequired = 1u << 12;
        public const uint EmailTooLong = 1u << 13;
        public const uint EmailAlreadyExists = 1u << 14;
        public const uint PasswordInvalid = 1u << 20;
        public const uint PasswordRequired = 1u << 21;
        public const uint PasswordTooLong = 1u << 22;
        public const uint PasswordTooShort = 1u << 27;
        public const uint RegisterUserNotFound = 1u << 28;
        public const uint FacebookUserAlreadyRegistered = 1u << 29;
        public const uint FacebookUserIdRequired = 1u << 30;
        public const uint FacebookIdTooLong = 1u << 31;

        public const int MaxEmailLength = 64;
        public const int MinPasswordLength = 6;
        public const int MaxPasswordLength = 20;
        public const int MaxFacebookIdLength = 64;

        private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[A-Za-z]{2,}$");

        private readonly List<Account> accounts = new List<Account>();
        private int lastId;

        public void Map(Router router)
        {
            router.Map(Base + "RegisterGuest", request => Reply.Json(RegisterGuest(request.BodyObject())));
            router.Map(Base + "RegisterUser", request => Reply.Json(RegisterUser(request.BodyObject())));
            router.Map(Base + "AuthenticateUser", request => Reply.Json(AuthenticateUser(request.BodyObject())));
            router.Map(Base + "StoreProfile", request => Reply.Json(StoreProfile(request.BodyObject())));
            router.Map(Base + "GetUserCredential", request => Reply.Json(GetUserCredential(request.GetInt("userId"))));
        }

        /// <summary>
        /// The accounts as they stand, copied.
        /// </summary>
        public List<Account> Snapshot()
        {
            lock (accounts)
            {
                return accounts.Select(a => new Account
                {
                    Id = a.Id, Email = a.Email, FaceBookId = a.FaceBookId, IsGuest = a.IsGuest,
                    DeviceId = a.DeviceId, Profile = a.Profile, StoredAt = a.StoredAt,
                }).ToList();
            }
        }

        /// <summary>
        /// {DeviceId, ProfileXml}: the guest account of this device (made on first call), with the profile it
        /// holds. A profile sent is stored only when the account has none yet.
        /// </summary>
        public AccountReply RegisterGuest(JsonObject body)
        {
            var deviceId = Json.GetString(body, "DeviceId");
            if (deviceId.Length == 0)
            {
                return AccountReply.Code(BadRequest);
            }

            lock (accounts)
            {
                var account = accounts.Find(a => a.IsGuest && a.DeviceId == deviceId) ?? Add(new Account { IsGuest = true, DeviceId = deviceId });
                if (string.IsNullOrEmpty(account.Profile))
                {
                    Store(account, Json.GetString(body, "ProfileXml"));
                }

                return AccountReply.Of(account, NoError, true);
            }
        }

        /// <summary>
        /// {UserId, DeviceId, Email, Password, FaceBookId, ProfileXml, Replace}: gives the account UserId (a new
        /// one when 0) the e-mail and password, or the Facebook id, and stores the profile. With Replace, a
        /// Facebook id registered to another account moves here and that account, left with no e-mail, is
        /// deleted.
        /// </summary>
        public AccountReply RegisterUser(JsonObject body)
        {
            if (body == null)
            {
                return AccountReply.Code(BadRequest);
            }

            var userId = Json.GetInt(body, "UserId");
            var deviceId = Json.GetString(body, "DeviceId");
            var email = Json.GetString(body, "Email").Trim();
            var password = Json.GetString(body, "Password");
            var faceBookId = Json.GetString(body, "FaceBookId").Trim();
            var replace = Json.GetBool(body, "Replace");

            lock (accounts)
            {
                var account = userId > 0 ? Find(userId) : null;
                var code = userId > 0 && account == null ? RegisterUserNotFound : NoError;
                if (faceBookId.Length == 0 || email.Length > 0 || password.Length > 0)
                {
                    code |= CheckEmail(email, account) | CheckPassword(password);
                }

                Account faceBookOwner = null;
                if (faceBookId.Length > MaxFacebookIdLength)
                {
                    code |= FacebookIdTooLong;
                }
                else if (faceBookId.Length > 0)
                {
                    faceBookOwner = accounts.Find(a => a != account && a.FaceBookId == faceBookId);
                    if (faceBookOwner != null && !replace)
                    {
                        code |= FacebookUserAlreadyRegistered;
                    }
                }
                else if (replace)
                {
                    code |= FacebookUserIdRequired;
                }

                if (code != NoError)
                {
                    return AccountReply.Code(code);
                }

                if (faceBookOwner != null)
                {
                    faceBookOwner.FaceBookId = string.Empty;
                    if (string.IsNullOrEmpty(faceBookOwner.Email))
                    {
                        accounts.Remove(faceBookOwner);
                    }
                }

                account = account ?? Add(new Account());
                if (email.Length > 0)
                {
                    account.Email = email;
                    account.SetPassword(password);
                }

                if (faceBookId.Length > 0)
                {
                    account.FaceBookId = faceBookId;
                }

                account.IsGuest = false;
                account.DeviceId = deviceId;
                Store(account, Json.GetString(body, "ProfileXml"));
                return AccountReply.Of(account);
            }
        }

        /// <summary>
        /// The game's AuthProfileModel {DeviceId, Email, Password, FaceBookId, AccessToken}: finds the account
        /// by e-mail and password, else by Facebook id (the token is not checked here), hands it to the
        /// device and answers its profile.
        /// </summary>
        public AccountReply AuthenticateUser(JsonObject body)
        {
            var email = Json.GetString(body, "Email").Trim();
            var faceBookId = Json.GetString(body, "FaceBookId").Trim();
            if (body == null || email.Length == 0 && faceBookId.Length == 0)
            {
                return AccountReply.Code(BadRequest);
            }

            lock (accounts)
            {
                var account = email.Length > 0
                    ? accounts.Find(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase) && a.CheckPassword(Json.GetString(body, "Password")))
                    : accounts.Find(a => a.FaceBookId == faceBookId);
                if (account == null)
                {
                    return AccountReply.Code(UserNotFound);
                }

                account.DeviceId = Json.GetString(body, "DeviceId");
                return AccountReply.Of(account, NoError, true);
            }
        }

        /// <summary>
        /// {UserId, DeviceId, ProfileXml, TakeOver}: stores the profile when the device holds the account, or
        /// takes it over. Stored is false when another device holds it; DeviceId tells which.
        /// </summary>
        public AccountReply StoreProfile(JsonObject body)
        {
            if (body == null)
            {
                return AccountReply.Code(BadRequest);
            }

            lock (accounts)
            {
                var account = Find(Json.GetInt(body, "UserId"));
                if (account == null)
                {
                    return AccountReply.Code(UserNotFound);
                }

                var deviceId = Json.GetString(body, "DeviceId");
                var stored = account.DeviceId == deviceId || Json.GetBool(body, "TakeOver");
                if (stored)
                {
                    account.DeviceId = deviceId;
                    Store(account, Json.GetString(body, "ProfileXml"));
                }

                var reply = AccountReply.Of(account);
                reply.Stored = stored;
                return reply;
            }
        }

        /// <summary>
        /// ?userId=N: who the account is and which device holds it.
        /// </summary>
        public AccountReply GetUserCredential(int userId)
        {
            if (userId <= 0)
            {
                return AccountReply.Code(BadRequest);
            }

            lock (accounts)
            {
                var account = Find(userId);
                return account == null ? AccountReply.Code(UserNotFound) : AccountReply.Of(account);
            }
        }

        private uint CheckEmail(string email, Account account)
        {
            if (email.Length == 0)
            {
                return EmailRequired;
            }

            if (email.Length > MaxEmailLength)
            {
                return EmailTooLong;
            }

            if (!EmailPattern.IsMatch(email))
            {
                return EmailInvalid;
            }

            return accounts.Exists(a => a != account && string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase))
                ? EmailAlreadyExists
                : NoError;
        }

        private static uint CheckPassword(string password)
        {
            if (password.Length == 0)
            {
                return PasswordRequired;
            }

            if (password.Any(char.IsWhiteSpace) || password.Any(char.IsControl))
            {
                return PasswordInvalid;
            }

            if (password.Length < MinPasswordLength)
            {
                return PasswordTooShort;
            }

            return password.Length > MaxPasswordLength ? PasswordTooLong : NoError;
        }

        private Account Find(int id)
        {
            return accounts.Find(a => a.Id == id);
        }

        private Account Add(Account account)
        {
            account.Id = ++lastId;
            accounts.Add(account);
            return account;
        }

        private static void Store(Account account, string profile)
        {
            if (!string.IsNullOrEmpty(profile))
            {
                account.Profile = profile;
                account.StoredAt = DateTime.UtcNow;
            }
        }
    }
}
