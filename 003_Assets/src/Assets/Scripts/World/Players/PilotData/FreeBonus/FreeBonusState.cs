using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
	/// <summary>
	/// Класс хранит состояние приза за серию выполнения действий.
	/// </summary>
	public class FreeBonusState
	{
		/// <summary>
		/// Parameterless constructor leaves every reward empty, so all four IsGiven flags read
		/// false until a property is set.
		/// </summary>
		public FreeBonusState()
		{
		}

		/// <summary>
		/// Первый вариант состояний бесплатного приза.
		/// </summary>
		/// <param name="actionsCountToDo"> Количество действий, которые нужно совершить для получения приза </param>
		/// <param name="upgradeBonusDictionary"> Словарь даваемых апгрейдов </param>
		public FreeBonusState(
			int actionsCountToDo,
			Dictionary<UpgradeBonus.UpgradeBonus, int> upgradeBonusDictionary)
		{
			ActionsCountToDo = actionsCountToDo;
			UpgradeBonusDictionary = upgradeBonusDictionary;
		}

		/// <summary>
		/// Второй вариант состояний бесплатного приза.
		/// </summary>
		public FreeBonusState(
			int actionsCountToDo,
			SecureInt32 money,
			bool isGold)
		{
			ActionsCountToDo = actionsCountToDo;
			Money = money;
			IsGold = isGold;
		}

		public FreeBonusState(
			int actionsCountToDo,
			Dictionary<ArmoryItem, int> armoryItemDictionary)
		{
			ActionsCountToDo = actionsCountToDo;
			ArmoryItemDictionary = armoryItemDictionary;
		}

		public FreeBonusState(
			int actionsCountToDo,
			List<HelicopterModelType> helicopterModelTypes)
		{
			ActionsCountToDo = actionsCountToDo;
			HelicopterModelTypes = helicopterModelTypes;
		}

		public SecureInt32 Money { get; set; }
		public bool IsGold { get; set; }

		public Dictionary<UpgradeBonus.UpgradeBonus, int> UpgradeBonusDictionary { get; set; }
		public Dictionary<ArmoryItem, int> ArmoryItemDictionary { get; set; }
		public List<HelicopterModelType> HelicopterModelTypes { get; set; }

		/// <summary>
		/// A state that gives boosts shows its boost on the button; any other shows its money.
		/// </summary>
		public FreeBonusStatePrizeType PrizeType
		{ get { return IsGivenUpgradeBonuses ? FreeBonusStatePrizeType.UpgradeBonus : FreeBonusStatePrizeType.Money; } }

		/// <summary>
		/// The first boost the state gives, the one pictured on the button; Xp when it gives none.
		/// </summary>
		public UpgradeBonus.UpgradeBonus UpgradeBonus
		{ get { return IsGivenUpgradeBonuses ? UpgradeBonusDictionary.Keys.First() : default(UpgradeBonus.UpgradeBonus); } }

		public int ActionsCountToDo { get; set; }
		public String Description { get; set; }

		/// <summary>
		/// True only for a non-null dictionary with at least one entry; an empty dictionary gives
		/// no upgrades.
		/// </summary>
		public bool IsGivenUpgradeBonuses
		{ get { return UpgradeBonusDictionary != null && UpgradeBonusDictionary.Count > 0; } }

		/// <summary>
		/// Money counts as given only when above zero, so a zero or negative amount reports no
		/// money reward.
		/// </summary>
		public bool IsGivenMoney { get { return Money != null && Money.Value > 0; } }

		public bool IsGivenHelicopter
		{ get { return HelicopterModelTypes != null && HelicopterModelTypes.Count > 0; } }

		public bool IsGivenArmory { get { return ArmoryItemDictionary != null && ArmoryItemDictionary.Count > 0; } }
	}
}
