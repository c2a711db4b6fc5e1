/*
 * Lists products as explicit integer codes, with each group in its own numeric block so groups
 * cannot collide and reordering members never changes a value. Helicopters use 0–21, boosts
 * 100–117, servers 180–190, rewards 200–216, tournament places 300–355, other settings 370–373,
 * VIP periods 390–393, fuel barrels 400–407 and armory items 430–453. A new member needs a number
 * that is still unused.
 */
namespace Assets.Scripts.Utils.Price
{
    public enum Product
    {
        //Helicopters
        HelicopterX2 = 0,
        HelicopterUh60 = 1,
        HelicopterUh1 = 2,
        HelicopterRah66 = 3,
        HelicopterPah2 = 4,
        HelicopterMi8 = 5,
        HelicopterMi28 = 6,
        HelicopterMi24 = 7,
        HelicopterKa58 = 8,
        HelicopterKa52 = 9,
        HelicopterKa50 = 10,
        HelicopterAt99 = 11,
        HelicopterAs332 = 12,
        HelicopterAh64 = 13,
        HelicopterAh1W = 14,
        HelicopterMd500 = 15,
        HelicopterCh14 = 16,
        HelicopterW3A = 17,
        HelicopterLynx = 18,
        HelicopterCsh2 = 19,
        HelicopterKa85 = 20,
        HelicopterZ10 = 21,
        
        //BootValues
        BootsGestureDay = 100,
        BootsGestureWeek = 101,
        BootsGestureMonth = 102,
        BootsRepairDay = 103,
        BootsRepairWeek = 104,
        BootsRepairMonth = 105,
        BootsShieldDay = 106,
        BootsShieldWeek = 107,
        BootsShieldMonth = 108,
        BootsSilverDay = 109,
        BootsSilverWeek = 110,
        BootsSilverMonth = 111,
        BootsXpDay = 112,
        BootsXpWeek = 113,
        BootsXpMonth = 114,
        BootsRadarDay = 115,
        BootsRadarWeek = 116,
        BootsRadarMonth = 117,

        //Servers
        AmericanServerAddress = 180,
        EuropeServerAddress = 181,
        KoreanServerAddress = 182,
        BadPing = 190,

        //Rewards
        RewardImmortal = 200,
        RewardBulletproof = 201,
        RewardVendetta = 202,
        RewardHeadhunter = 203,
        RewardMassiveKiller = 204,
        RewardAssasin = 205,
        RewardProdigy = 206,
        RewardImmortalGold = 207,
        RewardBulletproofGold = 208,
        RewardVendettaGold = 209,
        RewardHeadhunterGold = 210,
        RewardMassiveKillerGold = 211,
        RewardAssasinGold = 212,
        RewardProdigyGold = 213,
        RewardSniper = 214,
        RewardExperienced = 215, 
        RewardWarrior = 216,

        //TournamentPlaces
        OneGoldPosition = 300,
        TwoGoldPosition = 301,
        ThreeGoldPosition = 302,
        FourGoldPosition = 303,
        FiveGoldPosition = 304,
        SixGoldPosition = 305,

        OneSilverPosition = 350,
        TwoSilverPosition = 351,
        ThreeSilverPosition = 352,
        FourSilverPosition = 353,
        FiveSilverPosition = 354,
        SixSilverPosition = 355,

        /// <summary>
        /// These four unrelated codes fall between the tournament and VIP blocks.
        /// </summary>
        UnlockAllContent = 370,
        OnlinePlayersCount = 371,
        HangarObjectVersion = 372,
        NewPilotName = 373,

        //VipStatus
        Vip3Days = 390,
        Vip14Days = 391,
        Vip30Days = 392,
        Vip365Days = 393,

        //FuelBarrels
        OneFuelBarrel = 400,
        TwoFuelBarrel = 401,
        ThreeFuelBarrel = 402,
        FourFuelBarrel = 403,
        FiveFuelBarrel = 404,
        MaxFuelBarrelLevel = 405,
        CountFuelForRefuel = 406,
        SecondForRefuel = 407,

        //UpgradingArmory
        // ReSharper disable InconsistentNaming

        ArmoryActiveAmmo = 430,
        ArmoryActiveIRCM = 431,
        ArmoryActiveNone = 432,
        ArmoryActiveRepair = 433,
        ArmoryActiveShield = 434,
        ArmoryActiveStealth = 435,
        ArmoryGunDefault = 436,
        ArmoryGunFire = 437,
        ArmoryGunPiercing = 438,
        ArmoryGunTracer = 439,
        ArmoryMissileDefault = 440,
        ArmoryMissileEM = 441,
        ArmoryMissileFast = 442,
        ArmoryMissileNuclear = 443,
        ArmoryMissileSlow = 444,
        ArmoryMissileStun = 445,
        ArmoryPassiveArmor = 446,
        ArmoryPassiveLock = 447,
        ArmoryPassiveNone = 448,
        ArmoryPassiveSpeed = 449,
        ArmoryRocketFire = 450,
        ArmoryRocketBlind = 451,
        ArmoryRocketDefault = 452,
        ArmoryRocketExplosive = 453

        // ReSharper restore InconsistentNaming
    }
}
