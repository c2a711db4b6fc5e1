using System;
using UnityUtils.Secure;

namespace Assets.Scripts.Device
{
    public static class CryptoHelper
    {
        /// <summary>
        /// Seeds the key generator of the Secure values from this device and run, so their keys
        /// differ between devices and launches.
        /// </summary>
        public static void Initialize(UnityUtils.Device device, string deviceUniqueId, bool isWeb)
        {
            var seed = string.Format("{0}|{1}|{2}|{3}", device, deviceUniqueId, isWeb, DateTime.UtcNow.Ticks);
            SecureUtils.Reseed(seed.GetHashCode());
        }
    }
}
