/// <summary>
/// Every medal a pilot can hold. RewardData stores the numeric value as the key, so the values
/// are a save format: new medals go at the end.
/// </summary>
public enum Reward
{
    AirMedal,
    AirForceCross,
    AirForceMedalOfHonor,
    AirmansMedal,
    BronzeStarMedal,
    DistinguishedFlyingCross,
    GoldStarMedal,
    GoldStarOfHero,
    MedalOfCourage,
    MedalOfHonor,
    MedalOfOrderForServicesToMotherland,
    NesterovMedal,
    OrderForSpecialServices,
    PurpleHeartMedal,
    StGeorgeCrossOf1StDegree,
    StGeorgeCrossOf4ThDegree,
    RewardImmortal,
    RewardBulletproof,
    RewardVendetta,
    RewardHeadhunter,
    RewardMassiveKiller,
    RewardAssasin,
    RewardProdigy,
    RewardImmortalGold,
    RewardBulletproofGold,
    RewardVendettaGold,
    RewardHeadhunterGold,
    RewardMassiveKillerGold,
    RewardAssasinGold,
    RewardProdigyGold,
    RewardSniper,
    RewardWarrior
}
