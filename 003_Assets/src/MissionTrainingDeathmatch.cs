using System;
using UnityEngine;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;

using GameEngine.Data;

public class MissionTrainingDeathmatch : MissionStateBase
{
	#region Attributes
	
	/// <summary>
	/// Helicopter model.
	/// </summary>
	private HelicopterModelType model;
	
	/// <summary>
	/// Count death enemy.
	/// </summary>
	private int countEnemyDeath;	
	
	/// <summary>
	/// Count death.
	/// </summary>
	private int countSelfDeath;
	
	/// <summary>
	/// End flag.
	/// </summary>
	private bool isEnd;

	#endregion
	
	#region Methods
	#region Public Mehods
	
	/// <summary>
	/// Gets mission bonus1.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public override float GetMissionBonus1()
	{
		// Pays for deaths avoided out of 5. For example, 2 deaths on Normal pay (5 - 2) * 2000 =
		// 6000.
		float result = 0;
		if (countSelfDeath<0)
		{
			countSelfDeath=10;
		}			
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				result = (5 - countSelfDeath)*1000;
				break;
			case ComplexityDegree.Normal:
				result = (5 - countSelfDeath)*2000;
				break;
			case ComplexityDegree.Hard:
				result = (5 - countSelfDeath)*3000 ;
				break;
		}
		
		return result;
	}
	
	/// <summary>
	/// Gets mission earning.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public override float GetMissionEarning()
	{
		float result = 0;
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				result = 10000;
				break;
			case ComplexityDegree.Normal:
				result = 12000;
				break;
			case ComplexityDegree.Hard:
				result = 15000;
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
		base.Init(manager);
		
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
		case ComplexityDegree.Easy:
			this.model = HelicopterModelType.Uh1;
			break;
		case ComplexityDegree.Normal:
			this.model = HelicopterModelType.Mi24;
			break;
		case ComplexityDegree.Hard:
			this.model = HelicopterModelType.Ka58;
			break;
		}
		
		this.countEnemyDeath = 0;
		this.countSelfDeath = 0;
		this.isEnd = false;
		GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, false);
		
		// Only one enemy exists at a time. A new one spawns only after the previous one dies.
		this.InitMineHelicopter();
		this.InitEnemyHelicopter();
	}
	
	#endregion
	
	#region Private Methods
	/// <summary>
	/// Init enemy helicopter.
	/// </summary>
	private void InitEnemyHelicopter()
	{
		HelicopterAI helicopter = this.LoadBot(this.model, RespawnManager.Instance.GetRespawnPoint(1), Team.Team2);
		helicopter.HelicopterDied += this.OnEnemyDied;
		helicopter.SetSearchNearestTargetHandler(SearchNearestTarget);
	}
	
	/// <summary>
	/// Init self helicopter.
	/// </summary>
	private void InitMineHelicopter()
	{
		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		helicopter.HelicopterDied += this.OnSelfDied;
	}
		
	/// <summary>
	/// OnEnemyDied.
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>	
	private void OnEnemyDied(object sender, EventArgs e)
	{
		// isEnd blocks deaths that arrive after the result, so the score stays fixed and no extra
		// bot spawns.
		if(!this.isEnd)
		{
			this.countEnemyDeath++;
			GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, false);
			// The first side to reach 5 kills decides the duel.
			if(this.countEnemyDeath >= 5)
			{
				this.isEnd = true;
				this.OnMissionStateEnded(new EventArgs());
			}
			else
			{
				this.InitEnemyHelicopter();
			}
		}
	}
	
	/// <summary>
	/// OnSelfDied.
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>	
	private void OnSelfDied(object sender, EventArgs e)
	{
		if(!this.isEnd)
		{
			this.countSelfDeath++;
			GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, false);
			if(this.countSelfDeath >= 5)
			{
				this.isEnd = true;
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
	private Transform SearchNearestTarget()
	{
		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		if (helicopter != null)		
		{
			return helicopter.Model.BodyObject;
		}
		else
		{
			return null;
		}
	}	

	#endregion
	#endregion
}
