/*
 * Roughly every five seconds, emits one particle at this object's position with a random velocity
 * inside the unit sphere, using the configured size, lifetime and color through the inherited
 * ThisParticleSystem.
 */
using UnityEngine;

namespace Assets.Resources.Fenlezo.Effects {
    public class ChaosParticleSystemCreatorController : ChaosParticleSystemControl
    {
        public float ParticleSizeSize;
        public float ParticleLifeTime;
        public Color32 ParticleColor32;
       

        public Particle NewParticle;

        private float startTime;

        public void CreateParticle(Vector3 position, Vector3 velocity)
        {
            ThisParticleSystem.Emit(position, velocity, ParticleSizeSize, ParticleLifeTime, ParticleColor32);
        }
        
        public void Update()
        {
            // startTime starts at zero, so the first particle appears once Time.time passes five
            // seconds.
            if (Time.time > startTime + 5.0f)
            {
                startTime = Time.time;
                CreateParticle(this.Transform.position, Random.insideUnitSphere);
            }
        }
    }

}
