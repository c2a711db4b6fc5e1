// Part of the game-server stand-in: the one reply shape of the account requests (ProfileService.svc).
using System;

namespace GameServer
{
    public sealed class AccountReply
    {
        /// <summary>
        /// 0, or the flags of the game's response-code enums (400 for a request that cannot be read).
        /// </summary>
        public uint ResponseCode { get; set; }

        public int UserId { get; set; }

        public string Email { get; set; }

        public string FaceBookId { get; set; }

        public bool IsGuest { get; set; }

        public string DeviceId { get; set; }

        /// <summary>
        /// Sent by RegisterGuest and AuthenticateUser only.
        /// </summary>
        public string ProfileXml { get; set; }

        /// <summary>
        /// Sent by StoreProfile only: false when another device holds the account.
        /// </summary>
        public bool? Stored { get; set; }

        public DateTime? StoredAt { get; set; }

        public static AccountReply Code(uint responseCode)
        {
            return new AccountReply { ResponseCode = responseCode };
        }

        public static AccountReply Of(Account account, uint responseCode = 0, bool withProfile = false)
        {
            return new AccountReply
            {
                ResponseCode = responseCode,
                UserId = account.Id,
                Email = account.Email ?? string.Empty,
                FaceBookId = account.FaceBookId ?? string.Empty,
                IsGuest = account.IsGuest,
                DeviceId = account.DeviceId ?? string.Empty,
                ProfileXml = withProfile ? account.Profile ?? string.Empty : null,
                StoredAt = account.StoredAt,
            };
        }
    }
}
