/*
 * Reads the current pilot's VIP perk percentages from the shared Profile.Pilot and returns 0 for
 * each one when the pilot has no VIP status.
 */
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.VipStatus
{
	public static class VipStatusHelper
	{
		public static int HelicopterDiscountInPercentages
		{
			get
			{
				// A pilot without VIP status gets 0 here, so a price reduced by this percentage
				// stays unchanged.
				return Profile.Pilot.HasVipStatus ? Profile.Pilot.VipStatus.HelicopterDiscountInPercentages : 0;
			}
		}
		
		public static int ArmoryDiscountInPercentages
		{
			get
			{
				return Profile.Pilot.HasVipStatus ? Profile.Pilot.VipStatus.ArmoryDiscountInPercentages : 0;
			}
		}
		
		public static int XpBonusInPercentages
		{
			get
			{
				return Profile.Pilot.HasVipStatus ? Profile.Pilot.VipStatus.XpBonusInPercentages : 0;
			}
		}
		
		public static int RoundBonusInPercentages
		{
			get
			{
				return Profile.Pilot.HasVipStatus ? Profile.Pilot.VipStatus.RoundBonusInPercentages : 0;
			}
		}
		
		public static int BoostDiscountInPercentages
		{
			get
			{
				return Profile.Pilot.HasVipStatus ? Profile.Pilot.VipStatus.BoostDiscountInPercentages : 0;
			}
		}
		
		/// <summary>
		/// Does nothing for a pilot without VIP status; otherwise hands off to
		/// VipStatus.UdpateExpirationTime.
		/// </summary>
		public static void CheckVipStatusForExpire()
		{
			if(Profile.Pilot.HasVipStatus)
			{
				Profile.Pilot.VipStatus.UdpateExpirationTime(); 
			}
		}
	}
}
