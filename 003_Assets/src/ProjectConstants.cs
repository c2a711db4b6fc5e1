/*
 * Declares shared enums for audio events, UI animation kinds, armory items and armory item
 * categories.
 */
using UnityEngine;


/// <summary>
/// Values are implicit from FireMachineGun = 0, so reordering members renumbers every later one.
/// </summary>
public enum AudioEvent
{
    FireMachineGun,
    FireRocketWithTargeting,
    FireRocketWithoutTargeting,
    HitVehicleWithBullet,
    HitVehicleWithRocket,
    HitObjectWithBullet,
    HitObjectWithRocket,
    HitWaterWithBullet,
    HitWaterWithRocket,
    ExplosionHelicopter,
    ExplosionHelicopterWater,
    ExplosionObject,
    CollisionHelicopter,
    PickUpHealth,
    PickUpWeapon,
    AimIsBeenTargeting,
    AimIsTargeted,
    LowHealth,
    UnderAttack,
    MenuClick,
    Ring,
    MissionComplete,
    MissionFailed,
    MoneyCounter,
    ShuttleLaunch,
    ShuttleFly,
    TournamentStatusChange,
    YouWin,
    YouLoose,
    Sirena,
    TournamentStart,
    NucleareMissile
}

public enum AnimationType
{
    Logo,
    Lite,
    HelicopterNameTexture,
    HelicopterNameLabel,
    BuyHelicopterButtonTexture,
    BuyHelicopterButtonLabel
}


public enum ArmoryItem
{
    /// <summary>
    /// None is -1, so numbering continues from GunDefault = 0 through PassiveLock = 23; ActiveNone
    /// is 14 and PassiveNone 20.
    /// </summary>
    None = -1,
    GunDefault,
    GunTracer,
    GunPiercing,
    GunFire,
    RocketDefault,
    RocketFire,
    RocketExplosive,
    RocketBlind,
    MissileDefault,
    MissileFast,
    MissileEM,
    MissileNuclear,
    MissileSlow,
    MissileStun,
    ActiveNone,
    ActiveStealth,
    ActiveShield,
    ActiveRepair,
    ActiveAmmo,
    ActiveIRCM,
    PassiveNone,
    PassiveArmor,
    PassiveSpeed,
    PassiveLock
}

public enum ArmoryItemType
{
    /// <summary>
    /// Explicit values keep each category's number fixed even if members are reordered.
    /// </summary>
    Gun=0,
    Rocket=1,
    Missile=2,
    Active=3,
    Passive=4
}
