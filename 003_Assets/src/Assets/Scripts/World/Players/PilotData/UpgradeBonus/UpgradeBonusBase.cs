/*
 * Base for timed boosts that count down in seconds and can renew themselves by spending the
 * pilot's gold. Each bonus keeps a remaining-seconds value and the moment it was last set;
 * UdpateExpirationTime, which the SecondsLeft getter calls, subtracts the time passed since then
 * and runs the auto-buy logic when time runs out. Serialize and Deserialize turn a list of bonuses
 * into a compact XML fragment and back, and both GetInstance overloads map each enum value to its
 * concrete subclass. Because reading SecondsLeft or IsActive can charge gold, even a read changes
 * the pilot's state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using UnityEngine;
using UnityUtils.Extensions;
using UnityUtils.Secure;
using Enums;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    public abstract class UpgradeBonusBase
    {
        private const string AttributeLastSetLeftTime = "c";

        private const string AttributeLeftTime = "lt";

        private const string AttributeUpgradeBonus = "b";

        private const string AttributeUpgradeBonusFreeUsed = "f";

        private const string AttributeAutoBuyPeriod = "p";

        private const string TagUpgradeBonus = "ub";

        private const string TagUpgradeBonuses = "ubs";

        /// <summary>
        /// Remaining seconds; it may go negative while auto-buy is off, and SecondsLeft clamps it
        /// at zero.
        /// </summary>
        private readonly SecureDouble leftTime = new SecureDouble(0);

        /// <summary>
        /// Holds only 0, 1, 7 or 30 because the setter maps any other value to 0; 0 turns auto-buy
        /// off.
        /// </summary>
        private int autoBuyPeriod = 0;

        protected UpgradeBonusBase()
        {
        }

        protected UpgradeBonusBase(double leftSeconds, DateTime lastSetLeftTime)
        {
            leftTime.Value = leftSeconds;
            LastSetLeftTime = lastSetLeftTime;
        }

        public abstract string Description { get; }

        public bool IsActive
        {
            get
            {
                return SecondsLeft > 0;
            }
        }

        public bool IsUpgradeBonusFreeUsed { get; set; }

        public abstract string Name { get; }

        public abstract int PriceInGoldForOneDay { get; }

        public abstract int PriceInGoldForOneMonth { get; }

        public abstract int PriceInGoldForOneWeek { get; }

        public double SecondsLeft
        {
            get
            {
                // The getter first applies elapsed time and any auto-buy, so reading it can spend
                // gold.
                this.UdpateExpirationTime();

                var time = this.leftTime.Value;

                if (time > 0)
                {
                    return time;
                }

                return 0;
            }
        }

        public abstract Texture Texture { get; }

        public abstract UpgradeBonus UpgradeBonus { get; }

        private DateTime LastSetLeftTime { get; set; }

        public int AutoBuyPeriod 
        {
            get
            {
                return this.autoBuyPeriod;
            }
            set
            {
                this.autoBuyPeriod = value == 1 || value == 7 || value == 30 ? value : 0;
            }
        }

        /// <summary>
        /// Reads every ub element under ubs in the pilot element; a null pilot gives an empty list.
        /// </summary>
        public static List<UpgradeBonusBase> Deserialize(XmlElement pilot)
        {
            var upgradeBonuses = new List<UpgradeBonusBase>(10);
            if (pilot != null)
            {
                var nodes = pilot.SelectNodes(string.Format("{0}/{1}", TagUpgradeBonuses, TagUpgradeBonus));

                if (nodes != null)
                {
                    foreach (XmlElement node in nodes)
                    {
                        // A node without a parseable "b" attribute is skipped, but an integer with
                        // no matching subclass makes GetInstance throw and ends the whole read.
                        if (node != null && node.HasAttributes && node.HasAttribute(AttributeUpgradeBonus))
                        {
                            int upgradeBonusInt;
                            var freeUsed = false;
                            var autoBuyPeriod = 0;
                            if (int.TryParse(node.GetAttribute(AttributeUpgradeBonus), out upgradeBonusInt))
                            {
                                var upgradeBonus = (UpgradeBonus)upgradeBonusInt;
                                
                                var lastSetLeftTime = DateTime.MinValue;
                                if (node.HasAttribute(AttributeLastSetLeftTime))
                                {
                                    lastSetLeftTime = node.GetAttribute(AttributeLastSetLeftTime).StringToDateTime(lastSetLeftTime);
                                }

                                // A missing or unparseable "lt" leaves 0 seconds, so the bonus
                                // loads inactive.
                                var leftTime = 0d;
                                if (node.HasAttribute(AttributeLeftTime))
                                {
                                    Double.TryParse(node.GetAttribute(AttributeLeftTime), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out leftTime);
                                }

                                // Only the attribute's presence counts, matching Serialize, which
                                // writes it with an empty value.
                                if(node.HasAttribute(AttributeUpgradeBonusFreeUsed))
                                {
                                    freeUsed = true;
                                }
                                
                                if (node.HasAttribute(AttributeAutoBuyPeriod))
                                {
                                    int.TryParse(node.GetAttribute(AttributeAutoBuyPeriod), out autoBuyPeriod);
                                }

                                var ub = GetInstance(upgradeBonus, leftTime, lastSetLeftTime);
                                ub.IsUpgradeBonusFreeUsed = freeUsed;
                                // Goes through the setter, so a stored period other than 1, 7 or
                                // 30 loads as 0.
                                ub.AutoBuyPeriod = autoBuyPeriod;

                                upgradeBonuses.Add(ub);
                            }
                        }
                    }
                }
            }

            return upgradeBonuses;
        }

        public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus)
        {
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    return new UpgradeBonusXp();

                case UpgradeBonus.Repair:
                    return new UpgradeBonusRepair();

                case UpgradeBonus.Shield:
                    return new UpgradeBonusShield();

                case UpgradeBonus.Gesture:
                    return new UpgradeBonusGesture();

                case UpgradeBonus.Silver:
                    return new UpgradeBonusSilver();

                case UpgradeBonus.Radar:
                    return new UpgradeBonusRadar();

                default:
                    throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
            }
        }

        public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus, double leftSeconds, DateTime lastSetLeftTime)
        {
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    return new UpgradeBonusXp(leftSeconds, lastSetLeftTime);

                case UpgradeBonus.Repair:
                    return new UpgradeBonusRepair(leftSeconds, lastSetLeftTime);

                case UpgradeBonus.Shield:
                    return new UpgradeBonusShield(leftSeconds, lastSetLeftTime);

                case UpgradeBonus.Gesture:
                    return new UpgradeBonusGesture(leftSeconds, lastSetLeftTime); 

                case UpgradeBonus.Silver:
                    return new UpgradeBonusSilver(leftSeconds, lastSetLeftTime);

                case UpgradeBonus.Radar:
                    return new UpgradeBonusRadar(leftSeconds, lastSetLeftTime);

                default:
                    throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
            }
        }

        public static string Serialize(List<UpgradeBonusBase> upgradeBonuses)
        {
            var result = new StringBuilder(10);

            result.Append(string.Format("<{0}>", TagUpgradeBonuses));
            foreach (var upgradeBonus in upgradeBonuses)
            {
                // Optional attributes become empty strings when unset, so the element carries only
                // what Deserialize needs.
                var freeUsedAttribute = upgradeBonus.IsUpgradeBonusFreeUsed ? string.Format(" {0}=\"\"", AttributeUpgradeBonusFreeUsed) : string.Empty;
                var autoBuyPeriodAttribute = upgradeBonus.AutoBuyPeriod != 0 ? string.Format(" {0}=\"{1}\"", AttributeAutoBuyPeriod, upgradeBonus.AutoBuyPeriod) : string.Empty;

                // Invariant culture writes the seconds with a dot, which the invariant-culture
                // parse in Deserialize expects.
                result.Append(string.Format(CultureInfo.InvariantCulture,
                                                    "<{0}{1} {2}=\"{3}\" {4}=\"{5}\" {6}=\"{7}\" {8}></{0}>",
                                                    TagUpgradeBonus,
                                                    freeUsedAttribute,
                                                    AttributeUpgradeBonus,
                                                    (int)upgradeBonus.UpgradeBonus,
                                                    AttributeLastSetLeftTime,
                                                    upgradeBonus.LastSetLeftTime.DateTimeToString(),
                                                    AttributeLeftTime,
                                                    upgradeBonus.leftTime.Value,
                                                    autoBuyPeriodAttribute));
            }

            result.Append(string.Format("</{0}>", TagUpgradeBonuses));
            return result.ToString();
        }

        /// <summary>
        /// Elapsed time is counted from LastSetLeftTime. While a game or alert is active, or when
        /// 10 seconds or less have passed, nothing changes and the stamp stays put, so the skipped
        /// time is charged on a later call.
        /// </summary>
        public void UdpateExpirationTime()
        {
            if (DialogsHelper.IsInGame || AlertHelper.IsActive)
            {
                return;
            }
            
            var currentTime = DateTime.UtcNow;
            
            var secondsTimePassed = (currentTime - this.LastSetLeftTime).TotalSeconds;
            
            // A stored time ahead of now only resets the stamp; no seconds are taken off.
            if(secondsTimePassed < 0)
            {
                LastSetLeftTime = currentTime;
            }
            else if (secondsTimePassed > 10)
            {
                // Auto-buy runs only when the elapsed time has used up the remaining seconds.
                // Example with a 1-day period: 100 seconds left and 200000 passed give 199900
                // seconds past expiry, two whole periods (172800) and a tail of 27100.
                if (this.leftTime.Value <= secondsTimePassed && AutoBuyPeriod > 0)
                {
                    bool isEnoughMoney = false;
                    double autoBuyPeriodSeconds = 86400 * AutoBuyPeriod;
                    var leftTimePass = secondsTimePassed - this.leftTime.Value;
                    var leftTimeTail = 0d;
                    // The stamp moves to the expiry moment, so each missed whole period is charged
                    // from there.
                    LastSetLeftTime = LastSetLeftTime.AddSeconds(this.leftTime.Value);
                    this.leftTime.Value = 0;

                    if (leftTimePass >= autoBuyPeriodSeconds)
                    {
                        // Each missed whole period is charged with zero duration and moves the
                        // stamp one period on. The loop stops at the first call that returns true,
                        // which happens only when gold falls short.
                        var buyingTimes = Mathf.FloorToInt(Mathf.Abs((float)(leftTimePass / autoBuyPeriodSeconds)));
                        leftTimeTail = leftTimePass - buyingTimes * autoBuyPeriodSeconds;

                        for (var i = 0; i < buyingTimes; ++i)
                        {
                            isEnoughMoney = AutoBuyUpgradeBonus(0, this.LastSetLeftTime.AddDays(AutoBuyPeriod));
                            if (isEnoughMoney)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        leftTimeTail = leftTimePass;
                    }

                    // After the missed periods are paid, the current period is bought for the part
                    // not yet used up: in the example 86400 - 27100 = 59300 seconds, stamped at
                    // now.
                    if (!isEnoughMoney)
                    {
                        AutoBuyUpgradeBonus(autoBuyPeriodSeconds - leftTimeTail, currentTime);
                    }
                }
                else
                {
                    // With auto-buy off, time is still taken off only while some is left, and the
                    // getter clamps the result at zero.
                    if(leftTime.Value > 0)
                    {
                        this.leftTime.Value -= Math.Abs(secondsTimePassed);
                    }

                    LastSetLeftTime = currentTime;
                } 
            }
        }

        /// <summary>
        /// Maps the period in days to the matching abstract price; any other period gives 0.
        /// </summary>
        private int GetPriceByAutoBuyPeriod()
        {
            int price = 0;

            switch(AutoBuyPeriod)
            {
                case 1:
                    price = PriceInGoldForOneDay;
                    break;
                case 7:    
                    price = PriceInGoldForOneWeek;
                    break;
                case 30:
                    price = PriceInGoldForOneMonth;
                    break;
            }

            return price;
        }

        /// <summary>
        /// When the discounted price is positive and the pilot has enough gold, adds the duration,
        /// restamps, deducts the gold and logs the spend, returning false. When gold is short it
        /// shows a message and returns true. When the price is not positive it changes nothing and
        /// returns false.
        /// </summary>
        private bool AutoBuyUpgradeBonus(double durationInSeconds, DateTime lastSetLeftTime)
        {
            var isEnoughMoney = false;
            var price = PriceManager.GetPriceWithDiscount(GetPriceByAutoBuyPeriod(), VipStatusHelper.BoostDiscountInPercentages);
            if (price > 0)
            {
                if (Profile.Pilot.Gold >= price)
                {
                    this.leftTime.Value += durationInSeconds;
                    LastSetLeftTime = lastSetLeftTime;

                    Profile.Pilot.Gold -= price;
                    NetworkManager.LogMoney(MoneyHistoryType.Expense, string.Format("{0}Boost", this.UpgradeBonus), -price, true, true, string.Format("Discount={0}%, AutobuyPeriod={1} days", VipStatusHelper.BoostDiscountInPercentages, AutoBuyPeriod));
                }
                else
                {
                   isEnoughMoney = true;
                   UpgradeBonusHelper.ShowNotEnoughMoneyForAutoBuyBoostMessage(new object[] { this.UpgradeBonus, this.Name });
                }
            }

            return isEnoughMoney;
        }
    }
}
