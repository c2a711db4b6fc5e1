using System;
using UnityEngine;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;

using GameEngine.Data;

public class MissionSurvivalMain : MissionStateBase
{
	#region Attributes
	
	/// <summary>
	/// Count Bots.
	/// </summary>
	private int countBots;	
	
	/// <summary>
	/// Count death enemy.
	/// </summary>
	private int countEnemyDeath;	

	/// <summary>
	/// Count death enemy old.
	/// </summary>
	private int countEnemyDeathOld;
	
	/// <summary>
	/// Count death.
	/// </summary>
	private int countSelfDeath;

	/// <summary>
	/// Helicopter degree complexity.
	/// </summary>
	private ComplexityDegree complexityDegree;
	
	/// <summary>
	/// Upgrade degree complexity flag.
	/// </summary>
	private bool isUpgrade;
	
	/// <summary>
	/// Helicopter model.
	/// </summary>
	private HelicopterModelType model;
	
	/// <summary>
	/// Need count of bots in death match.
	/// </summary>
	private int needCountBots;
	
	/// <summary>
	/// Timer for creating new bot.
	/// </summary>
	private float timer;
	
	/// <summary>
	/// Game Time
	/// </summary>
	private float gameTime;
		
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
		float result = 0;
		
		switch(this.MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				// Pays per kill: 500, 1000 or 1500 by the mission's starting difficulty, not the
				// raised one. For example, 12 kills on Easy pay 6000.
				result = countEnemyDeath * 500;
				break;
			case ComplexityDegree.Normal:
				result = countEnemyDeath * 1000;
				break;
			case ComplexityDegree.Hard:
				result = countEnemyDeath * 1500;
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
		base.Init(manager);
		this.isUpgrade = false;
		this.countBots = 1;
		// The mission lasts 600 seconds. Winning needs needCountBots kills by then or at the third
		// death.
		this.gameTime = 600;
		this.countEnemyDeath = 0;
		this.countSelfDeath = 0;
		this.timer = 0;
		// countEnemyDeathOld holds the last accepted kill count XORed with 170. Here 170 ^ 170
		// gives 0, matching countEnemyDeath.
		this.countEnemyDeathOld = 170;
		this.complexityDegree = this.MissionManager.MissionDescription.ComplexityDegree;
		
		this.LoadModel();
		
		GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, true);
		GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());
		
		this.LoadBot();
		this.InitMineHelicopterPosition();
	}
	
	/// <summary>
	/// Update state.
	/// </summary>
	public override void OnUpdate()
	{
		this.timer += Time.unscaledDeltaTime;
		this.gameTime -= Time.unscaledDeltaTime;
		
		GuiManager.Instance.SetTimer(Mathf.RoundToInt(this.gameTime));
		
		if(this.gameTime <= 0)
		{			
			// This branch runs every frame after time runs out. Only the first call raises an
			// event, because of the base latch.
			if(this.countEnemyDeath >= this.needCountBots)
			{
				this.OnMissionStateEnded(new EventArgs());
			}
			else
			{
				this.OnMissionStateFailed(new EventArgs());
			}
		}
		
		if(!this.isUpgrade)
		{
			// Every 100 s one more bot joins, until there are 5 (at 400 s). Subtracting 100
			// instead of zeroing keeps the schedule from drifting.
			if(timer >= 100)
			{
				this.countBots++;
				if(countBots == 5)
				{
					this.isUpgrade = true;
				}
				this.LoadBot();
				this.timer -= 100;
			}
		} 
		else if(timer >= 200)
		{
			if(this.complexityDegree == ComplexityDegree.Easy)
			{
				this.complexityDegree = ComplexityDegree.Normal;
				this.LoadModel();
			}
			else if(this.complexityDegree == ComplexityDegree.Normal)
			{
				this.complexityDegree = ComplexityDegree.Hard;
				this.LoadModel();
			}
			this.timer -= 200;
		}
	}
	#endregion
	
	#region Private Methods
	/// <summary>
	/// Init helicopter position and event.
	/// </summary>
	private void InitMineHelicopterPosition()
	{
		Helicopter helicopter = PlayerFactory.GetMineHelicopter();
		helicopter.HelicopterDied += this.OnSelfDeath;
	}
	
	/// <summary>
	/// Load Bot.
	/// </summary>
	private void LoadBot()
	{
		HelicopterAI helicopter = this.LoadBot(this.model, RespawnManager.Instance.GetRespawnPoint(1), Team.Team2, this.complexityDegree);
		helicopter.HelicopterDied += this.OnHelicopterDied;
	}
	
	/// <summary>
	/// Load model from complixity.
	/// </summary>
	private void LoadModel()
	{
		switch(this.complexityDegree)
		{
		case ComplexityDegree.Easy:
			this.model = HelicopterModelType.Uh1;
			this.needCountBots = 10;
			break;
		case ComplexityDegree.Normal:
			this.model = HelicopterModelType.Mi24;
			this.needCountBots = 10;
			break;
		case ComplexityDegree.Hard:
			// Every difficulty needs 10 kills, so raising difficulty never changes the target.
			this.needCountBots =10;
			this.model = HelicopterModelType.Ka58;
			break;
		}
	}
	
	/// <summary>
	/// OnHelicopterDied
	/// </summary>
	/// <param name="sender">
	/// A <see cref="System.Object"/>
	/// </param>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>	
	private void OnHelicopterDied(object sender, EventArgs e)
	{
		this.countEnemyDeath++;		
		// A kill counts only if it is exactly one more than the stored count. Otherwise the count
		// is rebuilt from countEnemyDeathOld plus one.
		if(((this.countEnemyDeathOld ^ 170) + 1) == this.countEnemyDeath)
		{
			this.countEnemyDeathOld = (this.countEnemyDeath ^ 170);
		}
		else
		{
			this.countEnemyDeath = (this.countEnemyDeathOld ^ 170) + 1;
		}
		GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, true);
		// Every dead bot is replaced, so the number of live bots never falls.
		this.LoadBot();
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
		GuiManager.Instance.SetDeathmatchRatings(this.countEnemyDeath, this.countSelfDeath, true);
		GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());
		// A third death ends the mission early. It is a win if the kill target was already met.
		if(this.countSelfDeath == 3)
		{
			if(this.countEnemyDeath >= this.needCountBots)
			{
				this.OnMissionStateEnded(new EventArgs());
			}
			else
			{
				this.OnMissionStateFailed(new EventArgs());
			}
		} 
	}
						
	#endregion
	#endregion
}
