
/*
 * Builds HelicopterInfo objects and related lookups for the helicopters in a match. Bots get their
 * model's base stats plus a random bonus scaled by difficulty. The local pilot gets stats from the
 * purchased upgrade levels, or the full Level3 stats of the tournament's model in a test drive;
 * hit points and speed are then scaled by wear. The helper also maps a bot difficulty to a model,
 * finds a model's menu texture and decides whether the current tournament game is a test drive.
 */
using UnityEngine;

using TournamentUtils.Models;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    public static class HelicopterInfoHelper
    {
        #region  Public methods


        /// <summary>
        /// The difficulty is treated as a percentage that scales a random bonus on top of the
        /// model's base stats. Ammunition caps come straight from the model data.
        /// </summary>
        public static HelicopterInfo GetHelicopterInfoForBot(Helicopter helicopter, int difficultnessInPercentage)
        {
            HelicopterModelType helicopterModelType         = helicopter.Model.Type;

            HelicopterModelTypeDataBase helicopterModelData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

            // Random.Range with ints excludes the upper bound, so the +1 makes the scaled bonus
            // reachable. For example, a Level3 extra of 20 at difficulty 50 gives 20*50/100 = 10,
            // so 0..10 is added. Integer division truncates, so an extra of 15 at 50 gives 7.
            int maxHitPoints                                = helicopterModelData.MaxHitPoints              + Random.Range(0, HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int maxSpeed                                    = helicopterModelData.MaxSpeed                  + Random.Range(0, SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int bulletDamage                                = helicopterModelData.BulletDamage              + Random.Range(0, BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int rocketDamage                                = helicopterModelData.RocketDamage              + Random.Range(0, RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            // Auto-aiming rocket damage gets no random bonus; it is the model's base value for
            // every difficulty.
            int autoAimingRocketDamage                      = helicopterModelData.AutoAimingRocketDamage;

            return new HelicopterInfo(helicopter, helicopterModelType, 
                                                    maxHitPoints, maxSpeed, 
                                                    bulletDamage, rocketDamage, autoAimingRocketDamage,
                                                    helicopterModelData.MaxBulletCount, helicopterModelData.MaxRocketCount, helicopterModelData.MaxAutoAimingRocketCount);
        }

        /// <summary>
        /// The upgrade levels come from UpgradeHelper by upgrade type alone, and are combined with
        /// the helicopter's current model to get each stat.
        /// </summary>
        public static HelicopterInfo GetHelicopterInfoForCurrentPilot(Helicopter helicopter)
        {
            HelicopterModelType helicopterModelType         = helicopter.Model.Type;

            HelicopterModelTypeDataBase helicopterModelData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

            HelicopterUpgradeLevel bulletLevel              = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Bullet);
            HelicopterUpgradeLevel rocketLevel              = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Rocket);
            HelicopterUpgradeLevel autoAimingRocketLevel    = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.AutoAimingRocket);
            HelicopterUpgradeLevel strengthLevel            = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Strength);
            HelicopterUpgradeLevel speedLevel               = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Speed);

            int maxHitPoints                                = HitPointsHelper.GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(
                                                                helicopterModelType, strengthLevel);
            int maxSpeed                                    = SpeedHelper.GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(
                                                                helicopterModelType, speedLevel);
            int bulletDamage                                = BulletHelper.GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                helicopterModelType, bulletLevel);
            int rocketDamage                                = RocketHelper.GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                helicopterModelType, rocketLevel);
            int autoAimingRocketDamage                      = AutoAimingRocketHelper.GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                helicopterModelType, autoAimingRocketLevel);

            // In a test drive, all five stats are replaced by the Level3 values of the
            // tournament's required model. The model type passed to HelicopterInfo and the
            // ammunition caps still come from helicopter.Model.
            if (IsHelicopterTestDrive(NetworkManager.CurrentTournamentGame))
            {
                // The cast relies on IsHelicopterTestDrive having confirmed that
                // HelicopterModelType is not null.
                HelicopterModelType testDriveHelicopterModelType = (HelicopterModelType)GuiTournamentUpdater.CurrentTournament.Requirements.HelicopterModelType;
                maxHitPoints = HitPointsHelper.GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(
                                                                    testDriveHelicopterModelType, HelicopterUpgradeLevel.Level3);
                maxSpeed     = SpeedHelper.GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(
                                                                    testDriveHelicopterModelType, HelicopterUpgradeLevel.Level3);
                bulletDamage = BulletHelper.GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                    testDriveHelicopterModelType, HelicopterUpgradeLevel.Level3);
                rocketDamage = RocketHelper.GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                    testDriveHelicopterModelType, HelicopterUpgradeLevel.Level3);
                autoAimingRocketDamage = AutoAimingRocketHelper.GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                                                                    testDriveHelicopterModelType, HelicopterUpgradeLevel.Level3);
            }

            // Wear scales only hit points and speed, also in a test drive, rounding up. For
            // example, wear 0.85 turns 200 HP into 170 and speed 130 into 111 (110.5 rounded up).
            // Damage values are not scaled.
            float wear = Profile.Pilot.Helicopter.Wear;
            maxHitPoints = Mathf.CeilToInt(maxHitPoints * wear);
            maxSpeed = Mathf.CeilToInt(maxSpeed * wear);

            return new HelicopterInfo(helicopter, helicopterModelType,
                                                    maxHitPoints, maxSpeed,
                                                    bulletDamage, rocketDamage, autoAimingRocketDamage,
                                                    helicopterModelData.MaxBulletCount, helicopterModelData.MaxRocketCount, helicopterModelData.MaxAutoAimingRocketCount);
        }

        public static HelicopterModelType GetHelicopterModelForBot(int difficultnessInPercentage, bool isBotRussian)
        {
            #region  from easy to hard


            HelicopterModelType helicopterModel;

            // The difficulty is bucketed by tens with integer division. Russian bots: 20–29 gives
            // Mi24, 60–79 gives Ka52, and everything else, including 0–19, 30–59, 80 and above, or
            // negatives, gives Ka58.
            if (isBotRussian)
            {
                // there is from easy to hard.
                switch (difficultnessInPercentage / 10)
                {
                    case 2:
                        helicopterModel = HelicopterModelType.Mi24;
                        break;
                    case 6:
                        helicopterModel = HelicopterModelType.Ka52;
                        break;
                    case 7:
                        helicopterModel = HelicopterModelType.Ka52;
                        break;
                    case 8:
                        helicopterModel = HelicopterModelType.Ka58;
                        break;
                    case 9:
                        helicopterModel = HelicopterModelType.Ka58;
                        break;
                    // Cases 8 and 9 return the same model as this default, so they change nothing
                    // on their own.
                    default:
                        helicopterModel = HelicopterModelType.Ka58;
                        break;
                }
            }
            else
            {
                // there is from easy to hard.
                switch (difficultnessInPercentage / 10)
                {
                    // Non-Russian bots: 10–19 gives Uh1, 50–59 As332, 60–69 Ah64, 70–79 Pah2, and
                    // every other value gives Rah66. For example, 65 gives Ah64 here and Ka52 on
                    // the Russian side.
                    case 1:
                        helicopterModel = HelicopterModelType.Uh1;
                        break;
                    case 5:
                        helicopterModel = HelicopterModelType.As332;
                        break;
                    case 6:
                        helicopterModel = HelicopterModelType.Ah64;
                        break;
                    case 7:
                        helicopterModel = HelicopterModelType.Pah2;
                        break;
                    case 8:
                        helicopterModel = HelicopterModelType.Rah66;
                        break;
                    case 9:
                        helicopterModel = HelicopterModelType.Rah66;
                        break;
                    default:
                        helicopterModel = HelicopterModelType.Rah66;
                        break;
                }
            }


            return helicopterModel;


            #endregion
        }

        /// <summary>
        /// Without the flag, the Russian model table is used.
        /// </summary>
        public static HelicopterModelType GetHelicopterModelForBot(int difficultnessInPercentage)
        {
            return GetHelicopterModelForBot(difficultnessInPercentage, true);
        }

        /// <summary>
        /// The menu picture of the model. The pictures are named after the models, except W3a, and
        /// the Shambi variant shows the Rah66 picture; Undefined has none and gives null.
        /// </summary>
        public static Texture GetTextureForHelicopter(HelicopterModelType helicopterModelType)
        {
            string name = helicopterModelType.ToString();
            switch (helicopterModelType)
            {
                case HelicopterModelType.W3A:
                    name = "W3a";
                    break;
                case HelicopterModelType.Rah66Shambi:
                    name = HelicopterModelType.Rah66.ToString();
                    break;
            }

            // The texture key is the fixed prefix plus the chosen name; for example, Rah66Shambi
            // looks up "GUI/Textures/Menu3/MenuHelicopterRah66".
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopter" + name];
        }

        /// <summary>
        /// The checks run in order so that each member access happens only after its owner is known
        /// to be non-null. tournamentGame is only checked for null; the tournament data itself is
        /// read from GuiTournamentUpdater.
        /// </summary>
        public static bool IsHelicopterTestDrive(TournamentGame tournamentGame)
        {
            return tournamentGame != null
                   && GuiTournamentUpdater.CurrentTournament != null
                   && GuiTournamentUpdater.CurrentTournament.Requirements != null
                   && GuiTournamentUpdater.CurrentTournament.Requirements.HelicopterModelType != null
                   && GuiTournamentUpdater.CurrentTournament.Requirements.IsHelicopterTestDrive;
        }


        #endregion
    }
}
