/*
 * Runs a timed ship-attack mission. Init picks the enemy helicopter model by difficulty, listens
 * for the player's deaths, spawns one main ship and three guard ships, and then spawns one attack
 * bot and two defence bots. OnUpdate counts a 420-second clock down and fails the mission when it
 * reaches zero. Destroying the main ship ends the mission successfully, and a third player death
 * fails it. Bot and player deaths are counted by event handlers and later turned into two bonuses
 * scaled by difficulty, while isEnd stops the clock once an outcome has fired.
 */
using UnityEngine;
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;

public class MissionShipMain : MissionStateBase
{
	/// <summary>
	/// Deaths of both attack and defence bots; GetMissionBonus1 caps it at 3 and stores the cap
	/// back here.
	/// </summary>
	private int countBotDied;
	/// <summary>
	/// Player deaths; the lives shown in the GUI are 3 minus this value.
	/// </summary>
	private int countSelfDeath;

	/// <summary>
	/// Set when any outcome fires, so OnUpdate stops counting the clock down.
	/// </summary>
	private bool isEnd;

	private ShipObject mainTarget;
	/// <summary>
	/// Guard ships, paired by index with guardsPositions.
	/// </summary>
	private ShipObject[] guardsTarget = new ShipObject[3];

	private Vector3[] guardsPositions = new Vector3[]{
		new Vector3(-1000, 0f, -125),
		new Vector3(-1200, 0f, 250),
		new Vector3(-1300, 0f, -75)
	};

	private HelicopterModelType model;

	/// <summary>
	/// Seconds left before the mission fails.
	/// </summary>
	private float timer;

	public override float GetMissionBonus1()
	{
		float result = 0;
		// Kills are capped at 3, so 5 kills on Normal give 3 * 2000 = 6000.
		if (countBotDied>3)
		{
			countBotDied = 3;
		}		
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				result = countBotDied*1000;
				break;
			case ComplexityDegree.Normal:
				result = countBotDied*2000;
				break;
			case ComplexityDegree.Hard:
				result = countBotDied*3000;
				break;
		}
		
		return result;
	}

	public override float GetMissionBonus2()
	{
		float result = 0;
		if (countSelfDeath<0)
		{
			countSelfDeath = 10;
		}		
		// Pays for lives kept: on Hard with one death, (3 - 1) * 3000 = 6000; a difficulty outside
		// the three cases returns 0.
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				result = (3 - countSelfDeath)*1000;
				break;
			case ComplexityDegree.Normal:
				result = (3 - countSelfDeath)*2000;
				break;
			case ComplexityDegree.Hard:
				result = (3 - countSelfDeath)*3000;
				break;
		}
		
		return result;
	}

	public override float GetMissionEarning()
	{
		float result = 0;
		// Fixed payout of 15000, 20000 or 30000 by difficulty; 0 for any other value.
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				result = 15000;
				break;
			case ComplexityDegree.Normal:
				result = 20000;
				break;
			case ComplexityDegree.Hard:
				result = 30000;
				break;
		}
		
		return result;
	}

	/// <summary>
	/// Init state.
	/// </summary>
	/// <param name="manager">
	/// A <see cref="MissionManager"/>
	/// </param>
	public override void Init(MissionManager manager)
	{
		// Must run first, because it stores the manager that the difficulty lookups below read.
		base.Init(manager);
		this.isEnd = false;
		// Seven minutes, i.e. 420 seconds.
		this.timer = 7 * 60;
		this.countBotDied = 0;
		
		GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());

		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
		case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
			this.model = HelicopterModelType.Uh1;
			break;
		case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
			this.model = HelicopterModelType.Mi24;
			break;
		case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
			this.model = HelicopterModelType.Ka58;
			break;
		}
		
		// Ships are spawned before bots so mainTarget is already set when the defence bots start
		// asking SearchMainTarget for points.
		InitMineHelicopterPosition();
		LoadShips();
		LoadBots();
	}
	
	/// <summary>
	/// Update state.
	/// </summary>
	public override void OnUpdate()
	{
		if(!this.isEnd)
		{
			// Unscaled time keeps the clock running whatever Time.timeScale is.
			this.timer -= Time.unscaledDeltaTime;
			// The cast truncates, so 12.8 seconds shows as 12.
			GuiManager.Instance.SetTimer((int)this.timer);			
			if(this.timer <= 0)
			{
				this.isEnd = true;
				// The base class raises this at most once per state.
				this.OnMissionStateFailed(new EventArgs());
			}
		}
	}
		
	/// <summary>
	/// Search target.
	/// </summary>
	/// <returns>
	/// A <see cref="Transform"/>
	/// </returns>
	private static Transform SearchNearestTarget()
	{
		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		if (helicopter != null)		
		{
			// The player's body transform is the attack bot's target; null when there is no player
			// helicopter.
			return helicopter.Model.BodyObject;
		}
		else
		{
			return null;
		}
	}
	
	/// <summary>
	/// Init self helicopter position and event.
	/// </summary>
	private void InitMineHelicopterPosition()
	{
		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		// Player deaths feed OnSelfDeath, which fails the mission on the third.
		helicopter.HelicopterDied += this.OnSelfDeath;
	}

	/// <summary>
	/// Load Attack Bot.
	/// </summary>
	private void LoadAttackBot()
	{
		// The attack bot hunts the player through SearchNearestTarget.
		HelicopterAI helicopter = LoadBot(this.model, RespawnManager.Instance.GetRespawnPoint(1), GameEngine.Data.Team.Team2);
		helicopter.HelicopterDied += this.OnHelicopterDied;
		helicopter.SetSearchNearestTargetHandler(SearchNearestTarget);
	}
	
	/// <summary>
	/// Load bots.
	/// </summary>
	private void LoadBots()
	{
		// One attacker and two defenders, all on Team2 at respawn point 1.
		LoadAttackBot();
		LoadDefenceBot();
		LoadDefenceBot();
	}	
	
	/// <summary>
	/// Load Defence Bot.
	/// </summary>
	private void LoadDefenceBot()
	{
		HelicopterAI helicopter = LoadBot(this.model, RespawnManager.Instance.GetRespawnPoint(1), GameEngine.Data.Team.Team2);
		helicopter.HelicopterDied += this.OnHelicopterDefenceDied;
		// Defenders take their next points from SearchMainTarget, so they stay above the main
		// ship.
		helicopter.SetSearchNextPointHandler(SearchMainTarget);
	}	

	/// <summary>
	/// Load ships.
	/// </summary>
	private void LoadShips()
	{
		this.mainTarget = UnityBehaviour.InstantiateObject("Objects/Missions/Prefabs/ship", new Vector3(-1200, 27f, 0f), Quaternion.Euler(270, 270, 0), 0).GetComponent<ShipObject>();
		// Health scales with the difficulty enum's integer value, 50 per step here and 10 per step
		// for the guards below.
		float health = 50 * (int)this.MissionManager.MissionDescription.ComplexityDegree;
		this.mainTarget.Init(this.MissionManager.NextMissionObjectIndex, GameEngine.Data.Team.Team2, health, this.MissionManager, false);
		// Only the main ship subscribes to MissionObjectDestroyed, so sinking guards never ends
		// the mission.
		this.mainTarget.Priority = 1;
		this.mainTarget.MissionObjectDestroyed += OnShipDestroyed;
		this.MissionManager.AddMissionObject(this.mainTarget.UserId, this.mainTarget);
		
		// Bounded by both arrays, which hold 3 entries each.
		for(int i = 0; i < this.guardsTarget.Length && i < this.guardsPositions.Length; i++)
		{
			this.guardsTarget[i] = UnityBehaviour.InstantiateObject("Objects/Missions/Prefabs/guardShip", this.guardsPositions[i], Quaternion.Euler(270, 270, 0), 0).GetComponent<ShipObject>();
			health = 10 * (int) this.MissionManager.MissionDescription.ComplexityDegree;
			// Set before Init so the guard's health is hidden from the start.
			this.guardsTarget[i].NeedShowHealth = false;
			this.guardsTarget[i].Init(this.MissionManager.NextMissionObjectIndex, GameEngine.Data.Team.Team2, health, this.MissionManager, false);
			this.guardsTarget[i].Priority = 3;
			this.MissionManager.AddMissionObject(this.guardsTarget[i].UserId, this.guardsTarget[i]);
		}
	}

	/// <summary>
	/// OnHelicopterDefenceDied.
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>
	private void OnHelicopterDefenceDied(object sender, EventArgs e)
	{
		// Defence and attack bot deaths share one counter.
		this.countBotDied++;
	}

	/// <summary>
	/// OnHelicopterDied.
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>
	private void OnHelicopterDied(object sender, EventArgs e)
	{
		this.countBotDied++;
	}	

	/// <summary>
	/// OnSelfDeath
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>	
	private void OnSelfDeath(object sender, EventArgs e)
	{
		this.countSelfDeath++;
		// With one death the text reads 2.
		GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());
		// Exactly the third death fails the mission.
		if(this.countSelfDeath == 3)
		{
			this.isEnd = true;
			this.OnMissionStateFailed(new EventArgs());
		} 
	}	

	/// <summary>
	/// OnShipDestroyed
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>	
	private void OnShipDestroyed(object sender, EventArgs e)
	{
		// Stops the clock so a later timeout cannot also fire.
		this.isEnd = true;
		this.OnMissionStateEnded(new EventArgs());
	}
	
	/// <summary>
	/// SearchMainTarget.
	/// </summary>
	/// <returns>
	/// A <see cref="Vector3"/>
	/// </returns>
	private Vector3 SearchMainTarget()
	{
		if(mainTarget != null)
		{
			// Random height of 50 to 199 above the ship (the int overload excludes the maximum),
			// drawn fresh on each call.
			return this.mainTarget.Transform.position 
				+ Vector3.up * UnityEngine.Random.Range(50, 200);
		} 
		else
		{
			// With no main ship the bots are sent to the world origin.
			return Vector3.zero;
		}		
	}
}
