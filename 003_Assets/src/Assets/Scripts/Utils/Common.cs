using UnityEngine;

namespace Assets.Scripts.Utils
{
    public static class Common
    {
        /// <summary>
        /// A screen wider than the 3:2 layout, such as 16:9.
        /// </summary>
        public static bool IsPanoramicScreenSupported()
        {
            return (float)Screen.width / Screen.height > 1.6f;
        }
    }
}
