using UnityEngine;

/// <summary>
/// One particle slot of ChaosParticleSystemControl. Fields rather than properties, so that the
/// control can change the members of Particle in place.
/// </summary>
public class ChaosParticleData
{
    public ParticleSystem.Particle Particle;

    /// <summary>
    /// The id of the live particle in this slot, which is the slot's index, or -1 while the slot is
    /// free.
    /// </summary>
    public int ParticleId;

    public int Index;

    public bool Created;

    /// <summary>
    /// Per-particle scratch value of the effect, such as the angle of a circle move.
    /// </summary>
    public float Buffer;
}
