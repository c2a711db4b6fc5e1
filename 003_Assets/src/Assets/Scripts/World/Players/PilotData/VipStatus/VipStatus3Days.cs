/*
 * Defines the 3-day VIP tier: its length, its gold and silver grants, the Radar boost bonus, and
 * its status and store product. The parameterless constructor starts a new full period from now.
 * The second constructor restores a saved remaining time and timestamp through the base class and
 * then reapplies only the fixed tier values.
 */
using System;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Helicopters;


namespace Assets.Scripts.World.Players.PilotData.VipStatus
        {
        public class VipStatus3Days : VipStatusBase
                {
                public VipStatus3Days()
                        {
                        Days        = 3;
                        GoldBonus   = 200;
                        SilverBonus = 1000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Radar;
                        LastSetLeftTime = DateTime.UtcNow;
                        // At 86400 seconds per day, 3 days gives 259,200 seconds, counted from the
                        // LastSetLeftTime stamp set just above.
                        leftTime.Value = 86400 * Days;
                        }

                public VipStatus3Days(double leftSeconds, DateTime lastSetLeftTime) : base(leftSeconds, lastSetLeftTime)
                        {
                        Days        = 3;
                        GoldBonus   = 200;
                        SilverBonus = 1000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Radar;
                        }

                public override VipStatusEnum Status
                        {
                        get { return VipStatusEnum.Vip3Days; }
                        }

                public override Product Product
                        {
                        get { return Product.Vip3Days; }
                        }
                }
        }
