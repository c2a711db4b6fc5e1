using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The speed of a mover: it rises by accel squared per call up to the limit, and Stop lets it
    /// decay by the inertia.
    /// </summary>
    public class MSpeedLimiter
    {
        public float currentSpeed;

        private float speedLimit;
        private float minSpeed = 5.0f;
        private float inertia = 0.98f;

        /// <summary>
        /// A limit drawn between min and max (max excluded).
        /// </summary>
        public MSpeedLimiter(int min, int max)
        {
            speedLimit = Random.Range(min, max);
        }

        public MSpeedLimiter(int limit)
        {
            speedLimit = limit;
        }

        public void Speed(float accel)
        {
            currentSpeed += accel * accel;
            if (currentSpeed > speedLimit) currentSpeed = speedLimit;
        }

        public void Stop()
        {
            currentSpeed *= inertia;
        }

        public bool IsMinSpeed()
        {
            return currentSpeed <= minSpeed;
        }
    }
}
