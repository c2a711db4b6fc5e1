/*
 * Models a timed VIP membership whose remaining time is stored as seconds in a SecureDouble. Days,
 * GoldBonus, SilverBonus and BoostBonus have protected setters for derived classes to fill, while
 * the XP, round and discount percentages are fixed here. Static GetInstance factories map a
 * purchased Product or a stored VipStatusEnum to a concrete subclass, and one overload restores
 * the remaining seconds and the timestamp they were last set. Reading SecondsLeft first calls
 * UdpateExpirationTime, which subtracts the UTC time elapsed since LastSetLeftTime. Name and
 * Description turn the same values into localized display text.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData.VipStatus
{
    public abstract class VipStatusBase
    {
        public abstract VipStatusEnum Status { get; }
        public abstract Product Product { get; }

        #region fields

        /// <summary>
        /// Protected so derived classes can reach it directly. It can go negative after a large
        /// deduction in UdpateExpirationTime, and SecondsLeft clamps it at zero.
        /// </summary>
        protected readonly SecureDouble leftTime = new SecureDouble(0);
        readonly SecureInt32 days = new SecureInt32(0);
        readonly SecureInt32 goldBonus = new SecureInt32(0);
        readonly SecureInt32 silverBonus = new SecureInt32(0);

        /// <summary>
        /// These perk values have no setters, so every tier reports the same percentages and the
        /// same boost duration.
        /// </summary>
        private readonly SecureInt32 xpBonusInPercentages = new SecureInt32(30);
        private readonly SecureInt32 roundBonusInPercentages = new SecureInt32(30);
        private readonly SecureInt32 armoryDiscountInPercentages = new SecureInt32(50);
        private readonly SecureInt32 boostDiscountInPercentages = new SecureInt32(50);
        private readonly SecureInt32 helicopterDiscountInPercentages = new SecureInt32(50);
        private readonly SecureInt32 boostDays = new SecureInt32(30);

        #endregion

        #region constructors

        protected VipStatusBase() { }

        /// <summary>
        /// LastSetLeftTime becomes the baseline for the next elapsed-time check, so the gap between
        /// it and the first read of SecondsLeft is deducted then.
        /// </summary>
        protected VipStatusBase(double leftSeconds, DateTime lastSetLeftTime)
        {
            leftTime.Value = leftSeconds;
            LastSetLeftTime = lastSetLeftTime;
        }

        #endregion

        #region public properties

        public string Name
        {
            get
            {
                // The localized VipForDays pattern receives Days as its {0} argument.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.VipForDays),
                    Days
                );
            }
        }

        public string Description
        {
            get
            {
                // Builds eight lines: five percentage perks, a blank separator, then the boost
                // bonus with its day count and the gold and silver grants.
                return
                    string.Format(
                        "{0}\n{1}\n{2}\n{3}\n{4}\n\n{5}\n{6}\n{7}\n",
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ExperienceBonusInPercentage), XpBonusInPercentages),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RoundBonusInPercentage), RoundBonusInPercentages),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DiscountOnAmmoInPercentage), ArmoryDiscountInPercentages),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DiscountOnBoostsInPercentage), BoostDiscountInPercentages),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DiscountOnHelicoptersInPercentage), HelicopterDiscountInPercentages),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.BoostForDays), UpgradeBonusHelper.GetNameForUpgradeBonus(BoostBonus), boostDays.Value),
                        string.Format("{0} {1}", GoldBonus, LocalizationManager.ToLocalizedString(LocalizationKey.Gold)),
                        string.Format("{0} {1}", SilverBonus, LocalizationManager.ToLocalizedString(LocalizationKey.Silver))
                    );
            }
        }

        public int Days
        {
            get { return days.Value; }
            protected set { days.Value = value; }
        }

        public int GoldBonus
        {
            get { return goldBonus.Value; }
            protected set { goldBonus.Value = value; }
        }

        public int SilverBonus
        {
            get { return silverBonus.Value; }
            protected set { silverBonus.Value = value; }
        }

        public UpgradeBonus.UpgradeBonus BoostBonus { get; protected set; }

        public int BoostDays { get { return boostDays.Value; } }
        public int XpBonusInPercentages { get { return xpBonusInPercentages.Value; } }
        public int RoundBonusInPercentages { get { return roundBonusInPercentages.Value; } }
        public int ArmoryDiscountInPercentages { get { return armoryDiscountInPercentages.Value; } }
        public int BoostDiscountInPercentages { get { return boostDiscountInPercentages.Value; } }
        public int HelicopterDiscountInPercentages { get { return helicopterDiscountInPercentages.Value; } }

        /// <summary>
        /// Indicates the time of the last setting LeftTime.
        /// </summary>
        public DateTime LastSetLeftTime { get; set; }

        /// <summary>
        /// Sets or gets the left seconds.
        /// When user is in game or the game is paused the timer is not ticking.
        /// </summary>
        public double SecondsLeft
        {
            get
            {
                // Reading the property has a side effect: it may lower leftTime and move
                // LastSetLeftTime forward.
                UdpateExpirationTime();

                var seconds = leftTime.Value;

                // For example, a stored value of -120 is reported as 0.
                return seconds > 0 ? seconds : 0;
            }

            set
            {
                // Does not touch LastSetLeftTime, so the next read deducts time measured from
                // whatever baseline it already holds.
                leftTime.Value = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Products without a matching case yield null, whereas the VipStatusEnum overloads throw.
        /// </summary>
        public static VipStatusBase GetInstance(Product product)
        {
            switch (product)
            {
                case Product.Vip3Days:
                    return new VipStatus3Days();
                case Product.Vip14Days:
                    return new VipStatus14Days();
                case Product.Vip30Days:
                    return new VipStatus30Days();
                case Product.Vip365Days:
                    return new VipStatus365Days();
            }

            return null;
        }

        public static VipStatusBase GetInstance(VipStatusEnum vipStatus)
        {
            switch (vipStatus)
            {
                case VipStatusEnum.Vip3Days:
                    return new VipStatus3Days();
                case VipStatusEnum.Vip14Days:
                    return new VipStatus14Days();
                case VipStatusEnum.Vip30Days:
                    return new VipStatus30Days();
                case VipStatusEnum.Vip365Days:
                    return new VipStatus365Days();
                default:
                    throw new NotImplementedException("no class for VipStatusEnum " + vipStatus);
            }
        }

        /// <summary>
        /// Rebuilds a concrete status with its saved remaining seconds and baseline timestamp.
        /// </summary>
        public static VipStatusBase GetInstance(VipStatusEnum vipStatus, double leftSeconds, DateTime lastSetLeftTime)
        {
            switch (vipStatus)
            {
                case VipStatusEnum.Vip3Days:
                    return new VipStatus3Days(leftSeconds, lastSetLeftTime);
                case VipStatusEnum.Vip14Days:
                    return new VipStatus14Days(leftSeconds, lastSetLeftTime);
                case VipStatusEnum.Vip30Days:
                    return new VipStatus30Days(leftSeconds, lastSetLeftTime);
                case VipStatusEnum.Vip365Days:
                    return new VipStatus365Days(leftSeconds, lastSetLeftTime);
                default:
                    throw new NotImplementedException("no class for VipStatusEnum " + vipStatus);
            }
        }

        /// <summary>
        /// This method updates the vip status respecting the time that is passed away 
        /// and the time the user was outside of the game (e.g. in the game or when the 
        /// game is paused)
        /// </summary>
        public void UdpateExpirationTime()
        {
            // While a game or an alert is active, the method returns without changing leftTime or
            // LastSetLeftTime.
            if (DialogsHelper.IsInGame || AlertHelper.IsActive)
            {
                return;
            }

            var currentTime = DateTime.UtcNow;
            // Measured in UTC against LastSetLeftTime, so the value is the seconds since the last
            // time the baseline moved.
            var passedTime = (currentTime - LastSetLeftTime).TotalSeconds;

            // A negative gap means the clock now reads earlier than the baseline. The baseline is
            // reset without deducting anything.
            if (passedTime < 0)
            {
                //date time settings were changed to past
                LastSetLeftTime = currentTime;
                return;
            }

            // Gaps of ten seconds or less change nothing, so they add up until a later read
            // exceeds the threshold. For example, reads at 4 s and 8 s deduct nothing, and a read
            // at 12 s deducts the full 12 s.
            if (passedTime > 10)
            {
                // Once the time has run out, no further deduction happens, but the baseline below
                // still advances.
                if (leftTime.Value > 0)
                {
                    leftTime.Value -= Math.Abs(passedTime);
                }

                // Moving the baseline to now keeps the same interval from being deducted twice on
                // the next read.
                LastSetLeftTime = currentTime;
            }
        }
        #endregion
    }
}
