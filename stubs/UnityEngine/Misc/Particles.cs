// Part of the engine stand-in: particle systems keep the particles they are given and age them on game time; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position { get; set; }
            public Vector3 velocity { get; set; }
            public float lifetime { get; set; }
            public float startLifetime { get; set; }
            public float size { get; set; }
            public float rotation { get; set; }
            public float angularVelocity { get; set; }
            public Color32 color { get; set; }
        }

        private readonly List<Particle> live = new List<Particle>();
        [System.NonSerialized] private bool playing = true, paused;
        [System.NonSerialized] private float playStart = Time.time, agedAt = Time.time;

        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float duration { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        /// <summary>
        /// emissionRate and enableEmission are never read: particles come only from Emit and
        /// SetParticles, where Unity emits on its own over time.
        /// </summary>
        public float emissionRate { get; set; } = 10f;
        public bool enableEmission { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public int maxParticles { get; set; } = 1000;

        public bool isPlaying { get { return playing && !paused && (loop || Time.time - playStart < duration); } }
        public bool isPaused { get { return paused; } }
        public bool isStopped { get { return !playing; } }
        public int particleCount { get { Age(); return live.Count; } }

        // Particles lose lifetime as game time passes and move with their velocity; spent ones go.
        private void Age()
        {
            var dt = (Time.time - agedAt) * playbackSpeed;
            agedAt = Time.time;
            if (dt <= 0f || paused) return;
            for (var i = live.Count - 1; i >= 0; i--)
            {
                var p = live[i];
                p.lifetime -= dt;
                p.position = p.position + p.velocity * dt;
                if (p.lifetime <= 0f) live.RemoveAt(i); else live[i] = p;
            }
        }

        public void Play() { Play(true); }
        /// <summary>
        /// withChildren is ignored here and in Stop and Clear; Unity applies these to child systems
        /// too.
        /// </summary>
        public void Play(bool withChildren)
        {
            Age();
            if (!playing || !paused) playStart = Time.time;
            playing = true;
            paused = false;
        }

        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Age(); playing = false; paused = false; }
        public void Pause() { Age(); paused = true; }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { live.Clear(); agedAt = Time.time; }

        public void Emit(int count)
        {
            Age();
            // Each starts at the transform, moving forward, with default color as startColor goes
            // unused; Unity places and colors them from its settings.
            for (var i = 0; i < count && live.Count < maxParticles; i++)
                live.Add(new Particle { position = transform.position, velocity = transform.forward * startSpeed, lifetime = startLifetime, startLifetime = startLifetime, size = startSize });
        }

        public void Emit(Vector3 position, Vector3 velocity, float size, float lifetime, Color32 color)
        {
            Age();
            if (live.Count < maxParticles)
                live.Add(new Particle { position = position, velocity = velocity, size = size, lifetime = lifetime, startLifetime = lifetime, color = color });
        }

        public int GetParticles(Particle[] particles)
        {
            Age();
            var n = System.Math.Min(particles.Length, live.Count);
            live.CopyTo(0, particles, 0, n);
            return n;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            live.Clear();
            for (var i = 0; i < size && i < particles.Length; i++)
                if (particles[i].lifetime > 0f) live.Add(particles[i]);
            agedAt = Time.time;
        }
    }

    public class ParticleSystemRenderer : Renderer { }

    public struct Particle
    {
        public Vector3 position { get; set; }
        public Vector3 velocity { get; set; }
        public float energy { get; set; }
        public float startEnergy { get; set; }
        public float size { get; set; }
        public Color color { get; set; }
    }

    public class ParticleEmitter : Component
    {
        private Particle[] kept = new Particle[0];

        public bool emit { get; set; } = true;
        public float minSize { get; set; } = 0.1f;
        public float maxSize { get; set; } = 0.1f;
        public float minEnergy { get; set; } = 3f;
        public float maxEnergy { get; set; } = 3f;
        public float minEmission { get; set; } = 50f;
        public float maxEmission { get; set; } = 50f;
        public int particleCount { get { return kept.Length; } }
        public Particle[] particles { get { return (Particle[])kept.Clone(); } set { kept = value ?? new Particle[0]; } }

        public void Emit() { Emit((int)((minEmission + maxEmission) / 2f)); }

        public void Emit(int count)
        {
            var list = new List<Particle>(kept);
            // Each takes maxEnergy and maxSize, no velocity, and never ages or vanishes; Unity's
            // legacy emitter picks between min and max and ages them.
            for (var i = 0; i < count; i++)
                list.Add(new Particle { position = transform.position, energy = maxEnergy, startEnergy = maxEnergy, size = maxSize, color = Color.white });
            kept = list.ToArray();
        }

        public void ClearParticles() { kept = new Particle[0]; }
    }
}
