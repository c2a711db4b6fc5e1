namespace Enums
{
    /// <summary>
    /// A combat value found above its limit, as reported to the server.
    /// </summary>
    public enum HackedParameterType
    {
        HitPoints,
        Speed,
        BulletDamage,
        RocketDamage
    }
}
