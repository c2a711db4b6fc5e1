/*
 * Sets up free-flight training by switching the map, fixing the round stake and deathmatch game
 * type, then starting a round and three bots through the game content singleton.
 */
using UnityEngine;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.Menu;

public class MissionTrainingFreeFly : MissionStateBase
{	
	/// <summary>
	/// Init state.
	/// </summary>
	/// <param name="manager">
	/// A <see cref="MissionManager"/>
	/// </param>
	public override void Init(MissionManager manager)
	{
		base.Init(manager);
		MissionDescriptionTrainingFreeFly.ChangeMap();
		Options.RoundStake = 18000;
		Options.GameType = Irrelevant.Assets.Scripts.Menu.GameType.DeathMatch;
		GameContent.Instance.StartRound();
		GameContent.Instance.StartBot();
		GameContent.Instance.StartBot();
		GameContent.Instance.StartBot();
	}
}
