/*
 * Defines the 365-day VIP tier: its length, its gold and silver grants, the Shield boost bonus,
 * and its status and store product. The parameterless constructor begins a full year from now. The
 * second constructor lets the base class restore saved seconds and a timestamp and then sets only
 * the constant tier values.
 */
using System;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Helicopters;


namespace Assets.Scripts.World.Players.PilotData.VipStatus
        {
        public class VipStatus365Days : VipStatusBase
                {
                public VipStatus365Days()
                        {
                        Days        = 365;
                        GoldBonus   = 5000;
                        SilverBonus = 50000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Shield;
                        LastSetLeftTime = DateTime.UtcNow;
                        // At 86400 seconds per day, 365 days gives 31,536,000 seconds, which still
                        // fits in an int before it is assigned.
                        leftTime.Value = 86400 * Days;
                        }

                public VipStatus365Days(double leftSeconds, DateTime lastSetLeftTime) : base(leftSeconds, lastSetLeftTime)
                        {
                        Days        = 365;
                        GoldBonus   = 5000;
                        SilverBonus = 50000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Shield;
                        }

                public override VipStatusEnum Status
                        {
                        get { return VipStatusEnum.Vip365Days; }
                        }

                public override Product Product
                        {
                        get { return Product.Vip365Days; }
                        }
                }
        }
