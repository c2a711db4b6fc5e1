/*
 * Chooses whether a bonus state pays money or an upgrade bonus.
 */
namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
	public enum FreeBonusStatePrizeType
	{
		Money = 0,
		UpgradeBonus = 1,
	}
}
