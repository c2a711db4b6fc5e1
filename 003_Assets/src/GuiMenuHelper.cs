/*
 * Charges for a helicopter repair only after the player confirms it. When the pilot's money is
 * below the repair cost, a not-enough-money message is shown instead. Otherwise a confirmation
 * alert opens, and isAlertRepairShowed stays true until either alert callback runs: Repair fixes
 * the helicopter and RepairRefuse does nothing else. The class also maps a page and row position
 * to an index in a flat list.
 */
using Assets.Scripts.Localization;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class GuiMenuHelper
{
	#region Public Static Variables

	/// <summary>
	/// Raised just before the repair confirmation alert is added, and lowered again by whichever of
	/// Repair or RepairRefuse the alert calls.
	/// </summary>
	public static bool isAlertRepairShowed;

	#endregion

	#region Public Static Methods

	public static void OnRepairClick(object[] objects)
	{
		if (Profile.Pilot.Money < MoneyHelper.GetCostOfRepair())
		{
			Draw.ShowNotEnoughMoneyMessage(new object[] { false, MoneyHelper.GetCostOfRepair() });
			return;
		}
		isAlertRepairShowed = true;
		AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
		                     string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RepairConfirm),
		                                   MoneyHelper.GetFormattedMoneyString(MoneyHelper.GetCostOfRepair())),
		                     true,
		                     Repair,
		                     null,
		                     RepairRefuse,
		                     null,
		                     false,
		                     0f,
		                     true,
		                     true,
		                     false,
		                     false,
		                     true,
		                     false,
		                     string.Empty);
	}

	/// <summary>
	/// The index in the whole list of the item at a row of a page: pages hold itemsPerPage rows.
	/// </summary>
	public static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex, int itemsPerPage)
	{
		// Example: page 2, row 3, with 5 rows per page gives 2 * 5 + 3 = 13.
		return horizontalIndex * itemsPerPage + verticalIndex;
	}

	#endregion

	#region Private Static Methods

	private static void Repair(params object[] objects)
	{
		Profile.Pilot.Helicopter.Repair();
		isAlertRepairShowed = false;
	}

	private static void RepairRefuse(params object[] objects)
	{
		isAlertRepairShowed = false;
	}

	#endregion
}
