/*
 * Moves a particle system's particles by hand when Type is High. Each frame it reads the live
 * particles and gives each one a stable slot id stored in its velocity.x, then positions it with
 * the update action chosen by EffectType. The slots sit in a fixed array sized to the system's max
 * particle count in Awake, so Awake must run before Update. A new particle takes the lowest free
 * id and gets the start action first, then all particles are positioned and written back.
 * Disabling clears both the slots and the system, so ids are handed out afresh.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ChaosParticleSystemControl : MonoBehaviour
{
    #region Fields
    private bool isEnabled;

    public ChaosParticleSystemType Type;

    public ChaosEffectTypeParticleSystem EffectType;

    /// <summary>
    /// One slot per possible id, indexed by id; ParticleId is -1 when no live particle holds that
    /// slot this frame.
    /// </summary>
    ChaosParticleData[] Particles;

    private ParticleSystem.Particle[] cachedParticles;

    private Vector3 FirstPosition;

    public Transform ParentTransform;

    public Transform Transform;

    public int SortLayer;

    public float Count = 1f;

    int maxParticles = 0;
    /// <summary>
    /// Width of curve time each id gets in the CurvesId effect; Awake sets it to 1/maxParticles,
    /// e.g. 0.1 for 10 particles.
    /// </summary>
    float idCurveShare = 0.1f;

    public bool Side;
    public float AnglesCount;
    #endregion

    protected ParticleSystem ThisParticleSystem;
    ParticleSystemRenderer particleRenderer;

    /// <summary>
    /// Maps EffectType to the action run once for a new particle and to the action run every frame;
    /// an EffectType missing from these maps throws when looked up.
    /// </summary>
    Dictionary<ChaosEffectTypeParticleSystem, Action<ChaosParticleData>> particleStart;
    Dictionary<ChaosEffectTypeParticleSystem, Action<ChaosParticleData>> particleUpdate;

    #region particle circle Move method parameters
    public float Radius;
    float circleRadius;
    #endregion

    #region Particle curve move parameters
    public Vector3 Size;

    public Vector3 K;

    public AnimationCurve[] Curves;

    #endregion

    public ChaosParticleSystemControl()
    {
        particleStart = new Dictionary<ChaosEffectTypeParticleSystem, Action<ChaosParticleData>>();
        particleStart.Add(ChaosEffectTypeParticleSystem.Curves, StartCurvesEffect);
        particleStart.Add(ChaosEffectTypeParticleSystem.CurvesId, StartCurvesEffect);
        particleStart.Add(ChaosEffectTypeParticleSystem.Circle, StartCurvesEffect);

        particleUpdate = new Dictionary<ChaosEffectTypeParticleSystem, Action<ChaosParticleData>>();
        particleUpdate.Add(ChaosEffectTypeParticleSystem.Curves, UpdateCurvesEffect);
        particleUpdate.Add(ChaosEffectTypeParticleSystem.CurvesId, UpdateCurvesIdEffect);
        particleUpdate.Add(ChaosEffectTypeParticleSystem.Circle, ParticleCircleMove);

    }

    void Awake()
    {
        Transform = transform;

        // Without a particle system nothing is cached or configured.
        if (particleSystem == null)
            return;

        particleRenderer = particleSystem.renderer as ParticleSystemRenderer;

        if (particleRenderer != null)
        {
            particleRenderer.sortingOrder = SortLayer;
        }

        InitCache();

        ThisParticleSystem = particleSystem;

        idCurveShare = 1f / maxParticles;
    }

    void InitCache()
    {
        maxParticles = particleSystem.maxParticles;
        cachedParticles = new ParticleSystem.Particle[maxParticles];
        Particles = new ChaosParticleData[maxParticles];
        for (int i = 0; i < maxParticles; i++)
        {
            Particles[i] = new ChaosParticleData();
        }
    }

    public void OnEnable()
    {
    }

    public void LateUpdate()
    {
        isEnabled = true;

        if (ParentTransform)
            FirstPosition = ParentTransform.position;

    }

    public void Update()
    {
        // Only the High type takes over particle motion; other types leave the system to Unity's
        // own simulation.
        switch (Type)
        {
            case ChaosParticleSystemType.High:
                UpdateParticlesHigh();
                break;

            default:
                break;
        }

    }

    public void OnDisable()
    {
        isEnabled = false;

        ClearCacheParticles();
        ClearParticleSystem();
    }

    /// <summary>
    /// Returns every slot to the unassigned state so that after re-enabling, ids start again from
    /// 0.
    /// </summary>
    void ClearCacheParticles()
    {
        for (int i = 0; i < Particles.Length; i++)
        {
            Particles[i].Created = false;
            Particles[i].Index = -1;
            Particles[i].ParticleId = -1;
            Particles[i].Particle = new ParticleSystem.Particle();
        }
    }

    void ClearParticleSystem()
    {
        particleSystem.Clear();
    }

    private void UpdateParticlesHigh()
    {
        #region Update Particles
        // GetParticles fills the buffer and returns the live count; only the first count entries
        // are valid.
        int count = particleSystem.GetParticles(cachedParticles);

        // Marks every slot free so that slots whose particles have died can be reused.
        for (int i = 0; i < maxParticles; i++)
        {
            Particles[i].ParticleId = -1;
        }

        int particleId;
        for (int i = 0; i < count; i++)
        {
            // A particle that already has an id keeps its slot; a new particle has velocity.x 0,
            // which ToId maps to -1.
            particleId = ToId(cachedParticles[i].velocity.x);

            if (particleId >= 0)
            {
                Particles[particleId].Particle = cachedParticles[i];
                Particles[particleId].ParticleId = particleId;
                Particles[particleId].Particle.velocity = new Vector3(ToValue(particleId), 0, 0);
            }
        }

        // Runs after the first pass so that FindNotAssignedIndex sees every id already kept this
        // frame.
        for (int i = 0; i < count; i++)
        {
            particleId = ToId(cachedParticles[i].velocity.x);

            if (particleId < 0)
            {
                int index = FindNotAssignedIndex(0);

                cachedParticles[i].velocity = new Vector3(ToValue(index), 0, 0);
                Particles[index].Particle = cachedParticles[i];
                Particles[index].ParticleId = index;

                particleStart[EffectType](Particles[index]);
            }
        }

        for (int i = 0; i < count; i++)
        {
            // Every particle has an id by now, so particleId is never negative here.
            particleId = ToId(cachedParticles[i].velocity.x);

            particleUpdate[EffectType](Particles[particleId]);

            // Copies the moved particle, including its encoded velocity, back so that SetParticles
            // applies it.
            cachedParticles[i] = Particles[particleId].Particle;
        }

        particleSystem.SetParticles(cachedParticles, count);
        #endregion
    }

    private void ParticleCircleMove(ChaosParticleData data)
    {
        circleRadius = Radius;

        // Spreads ids evenly round a circle: with Count 4, id 1 gives angle π/2, so the particle
        // sits Radius along +z from this object, with its y kept.
        data.Buffer = (float)data.ParticleId * 1f / Count * Mathf.PI * 2;

        float px = circleRadius * Mathf.Cos(data.Buffer) + Transform.position.x;
        float pz = circleRadius * Mathf.Sin(data.Buffer) + Transform.position.z;

        data.Particle.position = new Vector3(px, data.Particle.position.y, pz);
    }

    #region Additional methods
    /// <summary>
    /// Inverse of ToValue: 0.04 gives round(4 - 1) = 3, and 0 gives -1, the unassigned mark;
    /// rounding absorbs float error.
    /// </summary>
    int ToId(float value)
    {
        return (int)Math.Round((value * 100) - 1);
    }

    /// <summary>
    /// Encodes an id as velocity.x with a +1 offset so that id 0 stays distinct from a new
    /// particle's zero velocity: id 3 gives 0.04.
    /// </summary>
    float ToValue(int id)
    {
        return ((id + 1) * 0.01f);
    }

    /// <summary>
    /// Returns the lowest id at or above index that no slot holds, rescanning all slots for each
    /// candidate: with ids 0 and 1 taken, starting at 0 it returns 2.
    /// </summary>
    int FindNotAssignedIndex(int index)
    {
        bool isOK = false;

        while (!isOK)
        {
            isOK = true;
            for (int i = 0; i < Particles.Length; i++)
            {
                if (Particles[i].ParticleId == index)
                {
                    isOK = false;
                }
            }

            if (isOK) return index;
            index++;
        }

        return index;
    }

    #region Curve moves
    /// <summary>
    /// Every effect type maps here, so new particles get no extra setup.
    /// </summary>
    void StartCurvesEffect(ChaosParticleData data)
    {
    }

    void UpdateCurvesEffect(ChaosParticleData data)
    {
        // A non-empty Curves must hold at least three curves, for x, y and z.
        if (Curves.Length > 0)
        {
            // Runs from 0 at birth to 1 at death because lifetime counts down: startLifetime 2 and
            // lifetime 0.5 give 0.75.
            float normalizedAge = 1 - data.Particle.lifetime / data.Particle.startLifetime;

            // Mirrors the curve point across the plane normal to this object's up; when up is
            // world up, the negated y comes back positive.
            data.Particle.position = Vector3.Reflect(new Vector3(
                Size.x * Curves[0].Evaluate(normalizedAge),
                -(Size.y * Curves[1].Evaluate(normalizedAge)),
                Size.z * Curves[2].Evaluate(normalizedAge)
                ), Transform.up);

            // With Side set, even ids turn about world up by -360/AnglesCount degrees, e.g. -60°
            // for AnglesCount 6.
            if (Side && data.ParticleId % 2 == 0)
            {
                data.Particle.position = Quaternion.AngleAxis(-(360 / (float)AnglesCount), Vector3.up) * data.Particle.position;
            }
        }
    }

    void UpdateCurvesIdEffect(ChaosParticleData data)
    {
        if (Curves.Length > 0)
        {
            float normalizedAge = 1 - data.Particle.lifetime / data.Particle.startLifetime;

            // Each id samples the y and z curves over its own window, starting at id * share and
            // spanning twice share over its life: with share 0.1, id 3 runs from 0.3 to 0.5.
            float curveOffset = data.ParticleId * idCurveShare;
            data.Particle.position = Vector3.Reflect(new Vector3(
                Size.x * Curves[0].Evaluate(normalizedAge),
                -(Size.y * Curves[1].Evaluate(curveOffset + (normalizedAge * idCurveShare * 2))),
                Size.z * Curves[2].Evaluate(curveOffset + (normalizedAge * idCurveShare * 2))
                ), Transform.up);

            if (Side && data.ParticleId % 2 == 0)
            {
                // Here even ids turn by a quarter of the Curves step: AnglesCount 6 gives -15°.
                data.Particle.position = Quaternion.AngleAxis(-(360 / (float)AnglesCount * 0.5f * 0.5f), Vector3.up) * data.Particle.position;
            }
        }
    }
    #endregion
    #endregion

    #region Public methods
    /// <summary>
    /// Sets the per-axis scale that the curve effects apply to their curve values.
    /// </summary>
    public void SetSize(Vector3 size)
    {
        Size = size;
    }
    #endregion
}
