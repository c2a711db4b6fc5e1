// Part of the engine stand-in: audio clips, sources and the listener; they keep their state and play nothing.
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public class AudioClip : Object
    {
        /// <summary>
        /// Settable and 1 second by default here; in Unity length is read-only and comes from the
        /// clip's audio data.
        /// </summary>
        public float length { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        [System.NonSerialized] private bool playing, paused;
        [System.NonSerialized] private float startTime, pausedAt, oneShotEnd = float.MinValue;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float maxDistance { get; set; } = 500f;
        public float minDistance { get; set; } = 1f;
        public AudioRolloffMode rolloffMode { get; set; } = AudioRolloffMode.Logarithmic;

        public bool isPlaying
        {
            get
            {
                if (Time.time < oneShotEnd) return true;
                return playing && !paused && clip != null && (loop || Time.time - startTime < clip.length);
            }
        }

        public float time
        {
            get
            {
                if (!playing || clip == null || clip.length <= 0f) return 0f;
                var t = paused ? pausedAt : Time.time - startTime;
                return loop ? t % clip.length : System.Math.Min(t, clip.length);
            }
            set { startTime = Time.time - value; }
        }

        public void Play()
        {
            if (paused && playing) { startTime = Time.time - pausedAt; paused = false; return; }
            playing = true;
            paused = false;
            startTime = Time.time;
        }

        public void PlayOneShot(AudioClip oneShot) { PlayOneShot(oneShot, 1f); }
        public void PlayOneShot(AudioClip oneShot, float volumeScale)
        {
            // volumeScale is ignored; the one-shot only keeps isPlaying true for its clip length.
            if (oneShot != null) oneShotEnd = System.Math.Max(oneShotEnd, Time.time + oneShot.length);
        }

        public void Stop() { playing = false; paused = false; oneShotEnd = float.MinValue; }
        public void Pause() { if (playing && !paused) { pausedAt = Time.time - startTime; paused = true; } }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
