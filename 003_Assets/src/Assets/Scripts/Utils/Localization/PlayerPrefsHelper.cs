using System;
using System.Text;
using UnityEngine;

namespace Assets.Scripts.Utils.Localization
{
    /// <summary>
    /// PlayerPrefs strings that can be kept obfuscated: the UTF-8 bytes are XOR-ed with a stream
    /// seeded from the key and stored as Base64, so the same key always reads back what it wrote.
    /// </summary>
    public static class PlayerPrefsHelper
    {
        /// <summary>
        /// A missing key, or an obfuscated value that does not decode, gives defaultValue.
        /// </summary>
        public static string GetString(string key, string defaultValue, bool encrypted)
        {
            if (!PlayerPrefs.HasKey(key))
            {
                return defaultValue;
            }

            var value = PlayerPrefs.GetString(key, defaultValue);
            if (!encrypted || string.IsNullOrEmpty(value))
            {
                return value;
            }

            try
            {
                return Encoding.UTF8.GetString(Scramble(key, Convert.FromBase64String(value)));
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (ArgumentException)
            {
                return defaultValue;
            }
        }

        public static void SetString(string key, string value, bool encrypted)
        {
            if (encrypted && !string.IsNullOrEmpty(value))
            {
                value = Convert.ToBase64String(Scramble(key, Encoding.UTF8.GetBytes(value)));
            }

            PlayerPrefs.SetString(key, value ?? string.Empty);
        }

        /// <summary>
        /// XOR with a linear congruential stream; applying it twice gives the input back. The seed
        /// is an FNV-1a hash of the key, which unlike string.GetHashCode is the same on every run.
        /// </summary>
        private static byte[] Scramble(string key, byte[] data)
        {
            var seed = 2166136261u;
            foreach (var c in key)
            {
                seed = (seed ^ c) * 16777619u;
            }

            var result = new byte[data.Length];
            for (var i = 0; i < data.Length; i++)
            {
                seed = seed * 1664525u + 1013904223u;
                result[i] = (byte)(data[i] ^ (seed >> 24));
            }

            return result;
        }
    }
}
