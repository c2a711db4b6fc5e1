/*
 * Defines the 14-day VIP tier: its length, its gold and silver grants, the Gesture boost bonus,
 * and its status and store product. The parameterless constructor starts a new full period from
 * now. The second constructor restores a saved remaining time and timestamp through the base class
 * and then reapplies only the fixed tier values.
 */
using System;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.Helicopters;


namespace Assets.Scripts.World.Players.PilotData.VipStatus
        {
        public class VipStatus14Days : VipStatusBase
                {
                public VipStatus14Days()
                        {
                        Days        = 14;
                        GoldBonus   = 500;
                        SilverBonus = 5000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Gesture;
                        LastSetLeftTime = DateTime.UtcNow;
                        // At 86400 seconds per day, 14 days gives 1,209,600 seconds remaining at
                        // the moment LastSetLeftTime was taken.
                        leftTime.Value = 86400 * Days;
                        }

                public VipStatus14Days(double leftSeconds, DateTime lastSetLeftTime) : base(leftSeconds, lastSetLeftTime)
                        {
                        Days        = 14;
                        GoldBonus   = 500;
                        SilverBonus = 5000000;
                        BoostBonus  = UpgradeBonus.UpgradeBonus.Gesture;
                        }

                public override VipStatusEnum Status
                        {
                        get { return VipStatusEnum.Vip14Days; }
                        }

                public override Product Product
                        {
                        get { return Product.Vip14Days; }
                        }
                }
        }
