/// <summary>
/// Three particle effect kinds: Curves, CurvesId and Circle, numbered 0 to 2.
/// </summary>
public enum ChaosEffectTypeParticleSystem
{
    Curves,
    CurvesId,
    Circle
}
