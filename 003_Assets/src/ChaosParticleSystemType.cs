/// <summary>
/// Two particle system levels; None is the zero value and so the default.
/// </summary>
public enum ChaosParticleSystemType
{
    None,
    High
}
