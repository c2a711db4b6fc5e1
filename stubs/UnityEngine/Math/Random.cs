// Part of the engine stand-in (UnityEngine): Random, the engine's shared pseudo-random generator.
namespace UnityEngine
{
    public static class Random
    {
        static readonly object gate = new object();
        static int currentSeed = System.Environment.TickCount;
        /// <summary>
        /// The numbers come from System.Random rather than Unity's Xorshift128 generator, so the
        /// same seed gives a different sequence here than in Unity.
        /// </summary>
        static System.Random rng = new System.Random(currentSeed);

        public static int seed
        {
            get { lock (gate) return currentSeed; }
            set { lock (gate) { currentSeed = value; rng = new System.Random(value); } }
        }

        // Uniform in [0, 1], both ends included.
        public static float value
        {
            get { lock (gate) return (float)(rng.Next() / (double)(int.MaxValue - 1)); }
        }

        // Uniform in [min, max], both ends included.
        public static float Range(float min, float max) => min + (max - min) * value;

        // Uniform in [min, max): the max is excluded; equal bounds give min.
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            lock (gate)
            {
                return min < max ? (int)(min + rng.NextInt64((long)max - min)) : (int)(min - rng.NextInt64((long)min - max));
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    var v = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = insideUnitSphere;
                    if (v.sqrMagnitude > 1e-4f) return v.normalized;
                }
            }
        }

        // Uniformly distributed rotation (Shoemake's method).
        public static Quaternion rotation
        {
            get
            {
                float u1 = value, a = Range(0f, 2f * Mathf.PI), b = Range(0f, 2f * Mathf.PI);
                float s1 = Mathf.Sqrt(1f - u1), s2 = Mathf.Sqrt(u1);
                return new Quaternion(s1 * Mathf.Sin(a), s1 * Mathf.Cos(a), s2 * Mathf.Sin(b), s2 * Mathf.Cos(b));
            }
        }
    }
}
