// Part of the game-server stand-in: one player account as the account area keeps it.
using System;
using System.Security.Cryptography;
using System.Text;

namespace GameServer
{
    public sealed class Account
    {
        private byte[] salt;
        private byte[] passwordHash;

        public int Id { get; set; }

        public string Email { get; set; }

        public string FaceBookId { get; set; }

        public bool IsGuest { get; set; }

        /// <summary>
        /// The device that holds the profile: the last one that registered, logged in or took it over.
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// The profile as the game sent it last (its pilots, as XML); empty until stored.
        /// </summary>
        public string Profile { get; set; }

        public DateTime? StoredAt { get; set; }

        public bool HasPassword
        {
            get { return passwordHash != null; }
        }

        public void SetPassword(string password)
        {
            salt = RandomNumberGenerator.GetBytes(16);
            passwordHash = Hash(salt, password);
        }

        public bool CheckPassword(string password)
        {
            return passwordHash != null && CryptographicOperations.FixedTimeEquals(passwordHash, Hash(salt, password));
        }

        private static byte[] Hash(byte[] salt, string password)
        {
            var text = Encoding.UTF8.GetBytes(password ?? string.Empty);
            var data = new byte[salt.Length + text.Length];
            Buffer.BlockCopy(salt, 0, data, 0, salt.Length);
            Buffer.BlockCopy(text, 0, data, salt.Length, text.Length);
            return SHA256.HashData(data);
        }
    }
}
