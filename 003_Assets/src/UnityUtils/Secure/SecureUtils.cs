using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace UnityUtils.Secure
{
    public static class SecureUtils
    {
        private const string TokenSalt = "c0pt3r5-s3cur3-t0k3n";

        private static readonly object randomLock = new object();
        private static Random random = new Random();

        /// <summary>
        /// Signs a request: the SHA-256 of the values (invariant culture, joined with '|') followed by
        /// the salt, as lowercase hex. A null value counts as an empty string.
        /// </summary>
        public static string GenerateSecureToken(params object[] values)
        {
            var builder = new StringBuilder();
            if (values != null)
            {
                for (var i = 0; i < values.Length; i++)
                {
                    if (i > 0)
                    {
                        builder.Append('|');
                    }
                    builder.Append(Convert.ToString(values[i], CultureInfo.InvariantCulture));
                }
            }
            builder.Append(TokenSalt);

            byte[] hash;
            using (var sha256 = SHA256.Create())
            {
                hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(builder.ToString()));
            }

            var token = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
            {
                token.Append(b.ToString("x2"));
            }
            return token.ToString();
        }

        /// <summary>
        /// A fresh key for the Secure values. Values can be written from the web request threads, hence
        /// the lock.
        /// </summary>
        public static int NextKey()
        {
            lock (randomLock)
            {
                return random.Next(int.MinValue, int.MaxValue);
            }
        }

        /// <summary>
        /// Restarts the key generator from the given seed; keys already handed out stay valid.
        /// </summary>
        public static void Reseed(int seed)
        {
            lock (randomLock)
            {
                random = new Random(seed);
            }
        }
    }
}
