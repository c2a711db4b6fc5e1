/*
 * Defines the 30-day VIP tier: its length, its gold and silver grants, the Repair boost bonus, and
 * its status and store product. The parameterless constructor starts a new full period from now.
 * The second constructor passes a saved remaining time and timestamp to the base class and then
 * sets only the fixed tier values.
 */
using System;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Helicopters;


namespace Assets.Scripts.World.Players.PilotData.VipStatus
        {
        public class VipStatus30Days : VipStatusBase
                {
                public VipStatus30Days()
                        {
                        Days        = 30;
                        GoldBonus   = 1000;
                        SilverBonus = 10000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Repair;
                        LastSetLeftTime = DateTime.UtcNow;
                        // At 86400 seconds per day, 30 days gives 2,592,000 seconds, counted from
                        // the LastSetLeftTime stamp set just above.
                        leftTime.Value = 86400 * Days;
                        }

                public VipStatus30Days(double leftSeconds, DateTime lastSetLeftTime) : base(leftSeconds, lastSetLeftTime)
                        {
                        Days        = 30;
                        GoldBonus   = 1000;
                        SilverBonus = 10000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Repair;
                        }

                public override VipStatusEnum Status
                        {
                        get { return VipStatusEnum.Vip30Days; }
                        }

                public override Product Product
                        {
                        get { return Product.Vip30Days; }
                        }
                }
        }
