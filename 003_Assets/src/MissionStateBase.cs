using System;
using UnityEngine;
using Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// Base for one mission. A mission ends once, with either MissionStateEnded or MissionStateFailed,
/// never both.
/// </summary>
public class MissionStateBase
{
	/// <summary>
	/// MissionManager.
	/// </summary>
	protected MissionManager MissionManager;
	
	/// <summary>
	/// State finished flag.
	/// </summary>
	protected bool isStateFinished;		
	
	/// <summary>
	/// MissionStateEnded event.
	/// </summary>
	public event EventHandler MissionStateEnded;

	/// <summary>
	/// MissionStateFailed event.
	/// </summary>
	public event EventHandler MissionStateFailed;
	
	/// <summary>
	/// Gets mission bonus1.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public virtual float GetMissionBonus1()
	{
		return 0;
	}

	/// <summary>
	/// Gets mission bonus2.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public virtual float GetMissionBonus2()
	{
		return 0;
	}

	/// <summary>
	/// Gets mission earning.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public virtual float GetMissionEarning()
	{
		return 0;
	}

	/// <summary>
	/// Gets mission experience.
	/// </summary>
	/// <returns>
	/// A <see cref="System.Single"/>
	/// </returns>
	public virtual float GetMissionExperience()
	{
		return 0;
	}
	
	/// <summary>
	/// Init state.
	/// </summary>
	/// <param name="manager">
	/// A <see cref="MissionManager"/>
	/// </param>
	public virtual void Init(MissionManager manager)
	{
		// Clears the end latch, so a reused state can end again after a new Init.
		this.isStateFinished = false;
		this.MissionManager = manager;
	}

	/// <summary>
	/// OnMissionStateEnded event.
	/// </summary>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>
	public void OnMissionStateEnded(EventArgs e)
	{
		// Ended and failed share one latch. The first to be called wins, and later calls do
		// nothing.
		if(!isStateFinished)
		{
			this.isStateFinished = true;
			if(this.MissionStateEnded != null)
			{
				this.MissionStateEnded(this, e);
			}		
		}
	}

	/// <summary>
	/// OnMissionStateFailed event.
	/// </summary>
	/// <param name="e">
	/// A <see cref="EventArgs"/>
	/// </param>
	public void OnMissionStateFailed(EventArgs e)
	{
		if(!isStateFinished)
		{
			isStateFinished = true;
			if(this.MissionStateFailed != null)
			{
				this.MissionStateFailed(this, e);
			}		
		}
	}

	/// <summary>
	/// Update state.
	/// </summary>
	public virtual void OnUpdate()
	{
	}

	/// <summary>
	/// Draw state.
	/// </summary>
	public virtual void OnGUI()
	{
	}

	/// <summary>
	/// Load bot.
	/// </summary>
	protected HelicopterAI LoadBot(HelicopterModelType model, Vector3 position, GameEngine.Data.Team team)
	{
		// Uses the mission's difficulty. Subclasses that raise difficulty mid-mission call the
		// overload below.
		return this.LoadBot(model, position, team, this.MissionManager.MissionDescription.ComplexityDegree);
	}
	
	/// <summary>
	/// Load bot.
	/// </summary>
	protected HelicopterAI LoadBot(HelicopterModelType model, Vector3 position, GameEngine.Data.Team team, Irrelevant.Assets.Scripts.Menu.ComplexityDegree complexityDegree)
	{
		HelicopterAI helicopter = GameContent.Instance.CreateBot(model, position, team, complexityDegree);
		return helicopter;
	}

	/// <summary>
	/// Load mission objects.
	/// </summary>
	protected MissionObject LoadMissionObject(string prefabPath, Vector3 position, GameEngine.Data.Team team, float health, bool isShar = false)
	{
		MissionObject missionObject = UnityBehaviour.InstantiateObject(prefabPath, position, Quaternion.identity, 0).GetComponent<MissionObject>();
		missionObject.Init(this.MissionManager.NextMissionObjectIndex, team, health, this.MissionManager, isShar);
		// Ground objects and pvo objects all get priority 2, between the main ship's 1 and the
		// guards' 3.
		missionObject.Priority = 2;
		this.MissionManager.AddMissionObject(missionObject.UserId, missionObject);
		return missionObject;
	}

	/// <summary>
	/// Load pvo bullet.
	/// </summary>
	protected PvoRocketObject LoadPvoBullet(Vector3 position, GameEngine.Data.Team team, float health)
	{
		return this.LoadPvoObject("Objects/Missions/Prefabs/pvoBullet", position, team, false, health);
	}

	/// <summary>
	/// Load pvo bullet auto.
	/// </summary>
	protected PvoRocketObject LoadPvoBulletAuto(Vector3 position, GameEngine.Data.Team team, float health, bool isPatroling  = false)
	{
		return this.LoadPvoObject("Objects/Missions/Prefabs/pvoBulletAuto", position, team, false, health, isPatroling);
	}
	
	/// <summary>
	/// Load pvo rocket.
	/// </summary>
	protected PvoRocketObject LoadPvoRocket(Vector3 position, GameEngine.Data.Team team, float health)
	{
		return this.LoadPvoObject("Objects/Missions/Prefabs/pvoRocket", position, team, true, health);
	}

	/// <summary>
	/// Load pvo rocket auto.
	/// </summary>
	protected PvoRocketObject LoadPvoRocketAuto(Vector3 position, GameEngine.Data.Team team, float health, bool isPatroling  = false)
	{
		return this.LoadPvoObject("Objects/Missions/Prefabs/pvoRocketAuto", position, team, true, health, isPatroling);
	}
	
	/// <summary>
	/// Load pvo rocket.
	/// </summary>
	private PvoRocketObject LoadPvoObject(string prefab, Vector3 position, GameEngine.Data.Team team, bool isRocket, float health, bool isPatroling = false)
	{
		PvoRocketObject pvo = UnityBehaviour.InstantiateObject(prefab, position, Quaternion.identity, 0).GetComponent<PvoRocketObject>();
		pvo.Init(this.MissionManager.NextMissionObjectIndex, team, health, this.MissionManager, false);
		pvo.SetPvoType(isRocket, isPatroling);
		pvo.Priority = 2;
		this.MissionManager.AddMissionObject(pvo.UserId, pvo);
		return pvo;
	}

	// The engine's object helpers, which the states call as a MonoBehaviour would.
	protected static UnityEngine.Object Instantiate(UnityEngine.Object original, Vector3 position, Quaternion rotation)
	{
		return UnityEngine.Object.Instantiate(original, position, rotation);
	}

	protected static GameObject InstantiateObject(string prefabName, Vector3 position, Quaternion rotation)
	{
		return UnityBehaviour.InstantiateObject(prefabName, position, rotation);
	}

	protected static void Destroy(UnityEngine.Object obj)
	{
		UnityEngine.Object.Destroy(obj);
	}
}
