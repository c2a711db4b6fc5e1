/*
 * Turns installed pilot upgrade bonuses into float factors. Each bonus-aware getter asks
 * UpgradeBonusHelper on every call whether its bonus is installed, then returns the boosted
 * constant if it is and a neutral value if not. Nothing is cached, so a change in installed
 * bonuses shows up at the next call. The three ammo regeneration rates never check any bonus.
 */
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    static class HelicopterBoosts
    {
        const float EnergyMultiplier = 2f;

        const float ExperiencePercentage = 1.3f;

        const float MoneyPercentage = 1.3f;

        const float RegenarationSpeed = 4f;

        const float RegenarationDefaultSpeed = 2f;

        const float BulletRegenarationSpeed = 2f;

        const float RocketRegenarationSpeed = 0.75f;

        /// <summary>
        /// The auto-rocket rate of 0.075 is one tenth of the rocket rate of 0.75.
        /// </summary>
        const float AutoRocketRegenarationSpeed = 0.075f;

        const float ShieldPercentage = 0.7f;

        public static float GetEnergyMultiplier()
        {
            return UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Gesture) ? EnergyMultiplier : 1f;
        }

        /// <summary>
        /// Passing false skips the Xp check and returns 1.3 regardless. With the check, 1.3 applied
        /// to 200 gives 260, and without the bonus the factor is 1.
        /// </summary>
        public static float GetExperiencePercentage(bool checkIfBonusInstalled = true)
        {
            float experienceBonusInPercentage = ExperiencePercentage;
            if (checkIfBonusInstalled)
            {
                experienceBonusInPercentage = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp) ? experienceBonusInPercentage : 1f;
            }

            return experienceBonusInPercentage;
        }

        public static float GetMoneyPercentage(bool checkIfBonusInstalled = true)
        {
            float moneyBonusInPercentage = MoneyPercentage;

            if (checkIfBonusInstalled)
            {
                moneyBonusInPercentage = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver) ? moneyBonusInPercentage : 1f;
            }

            return moneyBonusInPercentage;
        }

        /// <summary>
        /// Repair doubles the rate from 2 to 4; this is the only getter whose fallback is not 1.
        /// </summary>
        public static float GetRegenarationSpeed()
        {
            return UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair) ? RegenarationSpeed : RegenarationDefaultSpeed;
        }

        public static float GetBulletRegenarationSpeed()
        {
            return BulletRegenarationSpeed;
        }

        public static float GetRocketRegenarationSpeed()
        {
            return RocketRegenarationSpeed;
        }

        public static float GetAutoRocketRegenarationSpeed()
        {
            return AutoRocketRegenarationSpeed;
        }

        /// <summary>
        /// Shield is the only factor below 1: 0.7 scales 100 down to 70, while without the bonus 1
        /// leaves it at 100.
        /// </summary>
        public static float GetShieldPercentage()
        {
            return UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Shield) ? ShieldPercentage : 1f;
        }
    }
}
