/*
 * EffectStateBase caches the transform in Awake and carries Stop and IsDestroy flags. Every frame,
 * TrailEffect reads up to five live particles from its particle system and pins them to the
 * object's position. Each gets a velocity along the object's forward direction, and its size grows
 * linearly from zero to full over TimeToScale seconds after enabling. Once Stop is set, IsDestroy
 * turns true when a read particle's lifetime has reached zero.
 */
using UnityEngine;

namespace Fenlezo.Effects.Scripts
{
    public class EffectStateBase : MonoBehaviour
    {
        protected Transform cachedTransform;

        public bool IsDestroy { get; set; }
        public bool Stop { get; set; }

        public void Awake()
        {
            this.cachedTransform = transform;
        }
    }

    public class TrailEffect : EffectStateBase
    {
        public float StartSize;

        public float TotalTime;

        public float Scale = 3;
        public float TimeToScale = 3;
        
        public Vector3 Velocity;

        /// <summary>
        /// GetParticles fills at most this array's length, so only five particles are ever
        /// adjusted.
        /// </summary>
        private ParticleSystem.Particle[] particles = new ParticleSystem.Particle[5];
         
        public void OnEnable()
        {
            // Resetting on enable restarts the grow-in each time the object is reused.
            TotalTime = 0;
        }

        void Start()
        {
            // startSize is captured before any scaling, so sizes are always scaled from the
            // system's own setting.
            StartSize = particleSystem.startSize;
            UpdateParticles();
        }

        private void Update()
        {
            TotalTime += Time.deltaTime;
            
            Velocity = cachedTransform.forward;

            UpdateParticles();
        }

        void UpdateParticles()
        {
            int count = particleSystem.GetParticles(particles);
            for (int index = 0; index < count; index++)
            {
                // With TimeToScale 3 and TotalTime 1.5, the factor is 0.5: velocity is
                // forward*Scale*0.5 and size is half of StartSize.
                particles[index].velocity = Velocity*Scale*GetTimeToScale();
                particles[index].size = StartSize * GetTimeToScale();
                particles[index].position = cachedTransform.position;

                // When no particles are read, neither branch runs, so IsDestroy keeps its previous
                // value.
                if (this.Stop)
                {
                    if (particles[index].lifetime <= 0.0f)
                    {
                        IsDestroy = true;
                    }
                }
                else
                {
                    IsDestroy = false;
                }
            }
          

            particleSystem.SetParticles(particles, count);
        }

        private float GetTimeToScale()
        {
            if (TotalTime < TimeToScale)
            {
                return TotalTime/TimeToScale;
            }
            else
            {
                return 1f;
            }
        }
    }
}
