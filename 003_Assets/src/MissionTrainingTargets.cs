/*
 * Runs a timed target-shooting mission. Init uses the difficulty to choose the target layout, the
 * countdown and the target health, spawns a random target prefab at each position and places the
 * player's helicopter at its start point. OnUpdate counts the timer down in real time. The mission
 * fails when the timer reaches zero or the helicopter dies, and succeeds once every target is
 * destroyed. The shared isEnd flag keeps whichever outcome comes first.
 */
using GameEngine.Data;
using UnityEngine;
using System;
using Irrelevant.Assets.Scripts.Menu;

public class MissionTrainingTargets : MissionStateBase
{	
	public MissionTrainingTargets()
	{
		
	}

	/// <summary>
	/// The bonus is the seconds left multiplied by a difficulty factor, so Normal with 30 s left
	/// gives 100 × 30 = 3000. A timer above 120 is replaced by -120 before multiplying, and any
	/// other difficulty gives 0.
	/// </summary>
	public override float GetMissionBonus1()
	{
		float koefTarget = 0;
		
		if( timer > 120 ) 
			timer = -120;
		
		switch(MissionManager.MissionDescription.ComplexityDegree)
		{
		case ComplexityDegree.Easy:
		{
			koefTarget = 25f * (timer);
			break;
		}
		case ComplexityDegree.Normal:
		{
			koefTarget = 100f * (timer);
			break;
		}
		case ComplexityDegree.Hard:
		{
			koefTarget = 450f * (timer);
			break;
		}
		}
		return koefTarget;
	}
	
	/// <summary>
	/// This is a fixed payout per difficulty that does not depend on time or targets, and any other
	/// difficulty pays 0.
	/// </summary>
	public override float GetMissionEarning()
	{
		float earning = 0;
		switch(MissionManager.MissionDescription.ComplexityDegree)
		{
		case ComplexityDegree.Easy:
		{
			earning = 5000f;
			break;
		}
		case ComplexityDegree.Normal:
		{
			earning = 10000f;
			break;
		}
		case ComplexityDegree.Hard:
		{
			earning = 15000f;
			break;
		}
		}

		return earning;
	}

	private void InitMineHelicopterPosition()
	{
		var mineHelicopter = PlayerFactory.GetMineHelicopter();
		
		mineHelicopter.Transform.position = new Vector3(-340, 150, 1250);
		mineHelicopter.Transform.rotation = Quaternion.identity;
		// After the reset to identity, local up and world up are the same axis, so this turns the
		// helicopter 160 degrees about the vertical.
		mineHelicopter.Transform.Rotate(Vector3.up, 160);
		mineHelicopter.HelicopterDied += OnHelicopterDied;		
	}

	private void OnHelicopterDied(object sender, EventArgs e)
	{
		// Setting isEnd stops the countdown in OnUpdate and stops OnTargetDestroyed from reporting
		// success later.
		isEnd = true;
		OnMissionStateFailed(new EventArgs());
	}

	private float timer   = 0;
	private bool  isEnd   = false;

    /// <summary>
    /// Easy has 9 positions, Normal 16 and Hard 25. The sets share their opening points and the
    /// same final point.
    /// </summary>
    private readonly Vector3[] targetsPositionsEasy = new Vector3[] { new Vector3(-250f, 150, 700), new Vector3(-450, 140, 450), 
		new Vector3(-575, 130, 300), new Vector3(-550, 120, 190), new Vector3(-445, 210, 150), new Vector3(-175, 80, 150), 
        new Vector3(106, 210, 150), new Vector3(550, 120, 150), new Vector3(-45, 220, -920)};

	private readonly Vector3[] targetsPositionsHard = new Vector3[] {new Vector3(-250f, 150, 700), new Vector3(-450, 140, 450), 
		new Vector3(-575, 130, 300), new Vector3(-550, 120, 190), new Vector3(-445, 210, 150), new Vector3(-175, 80, 150), 
		new Vector3(106, 210, 150), new Vector3(550, 120, 150), new Vector3(850, 130, 260), new Vector3(880, 140, 400), 
		new Vector3(760, 150, 565), new Vector3(570, 150, 525),new Vector3(560, 165, 150), new Vector3(560, 150, -150), 
		new Vector3(405, 150, -255), new Vector3(260, 120, -300), new Vector3(240, 90, -445), new Vector3(290, 50, -550), 
		new Vector3(500, 50, -570),	new Vector3(730, 50, -550), new Vector3(790, 70, -715), new Vector3(730, 50, -805),
		new Vector3(500, 50, -850),	new Vector3(180, 80, -900), new Vector3(-45, 220, -920) };

    private readonly Vector3[] targetsPositionsNormal = new Vector3[] {new Vector3(-250f, 150, 700), new Vector3(-450, 140, 450), 
		new Vector3(-575, 130, 300), new Vector3(-550, 120, 190), new Vector3(-445, 210, 150), new Vector3(-175, 80, 150), 
		new Vector3(106, 210, 150), new Vector3(550, 120, 150), new Vector3(850, 130, 260), new Vector3(880, 140, 400), 
		new Vector3(760, 150, 565), new Vector3(570, 150, 525), new Vector3(560, 165, 150), new Vector3(560, 150, -150),
		new Vector3(405, 150, -255), new Vector3(-45, 220, -920) };
    /// <summary>
    /// Holds one of the three arrays above; its length is the target total used by the counter text
    /// and the win check.
    /// </summary>
    private Vector3[] targetsPositions;

    private int countDestroyed = 0;
	private float health;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        // targetsPositions must be set here before LoadTargets and the counter text below read it.
        switch (MissionManager.MissionDescription.ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                targetsPositions = targetsPositionsEasy;
				timer = 120;
				health = 1;
                break;

            case ComplexityDegree.Normal:
                targetsPositions = targetsPositionsNormal;
				timer = 90;
				health = 45;
                break;

            case ComplexityDegree.Hard:
                targetsPositions = targetsPositionsHard;
				timer = 90;
				health = 120;
                break;
        }

        countDestroyed = 0;
        isEnd = false;
        LoadTargets();

        // On Easy the counter starts as 0\9, showing the destroyed count, a backslash, then the
        // total.
        GuiManager.Instance.SetSharText(string.Format("{0}\\{1}", countDestroyed, targetsPositions.Length));
        InitMineHelicopterPosition();
    }

    public override void OnUpdate()
    {
        if (!isEnd)
        {
            // Unscaled time keeps the countdown running even when Time.timeScale is changed or is
            // zero.
            timer -= Time.unscaledDeltaTime;
            GuiManager.Instance.SetTimer((int)timer);
            if (timer <= 0)
            {
                isEnd = true;
                OnMissionStateFailed(new EventArgs());
            }
        }
    }

    private void LoadTargets()
    {
        foreach (var position in targetsPositions)
        {
            // The integer overload of Range excludes its upper bound, so each target gets one of
            // the three prefabs with equal chance.
            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:                    
                    // Each target spawns on Team2 with the difficulty's health and is subscribed
                    // so that its destruction advances the counter.
                    LoadMissionObject("Objects/Missions/Prefabs/target 1", position, Team.Team2, health, true).MissionObjectDestroyed += OnTargetDestroyed;
                    break;
                case 1:
                    LoadMissionObject("Objects/Missions/Prefabs/target 2", position, Team.Team2, health, true).MissionObjectDestroyed += OnTargetDestroyed;
                    break;
                case 2:
                    LoadMissionObject("Objects/Missions/Prefabs/target 3", position, Team.Team2, health, true).MissionObjectDestroyed += OnTargetDestroyed;
                    break;
            }
        }
    }

    private void OnTargetDestroyed(object sender, EventArgs e)
    {
        countDestroyed++;
        GuiManager.Instance.SetSharText(string.Format("{0}\\{1}", countDestroyed, targetsPositions.Length));
        // The count keeps updating after the mission ends, but success fires at most once and only
        // if no failure came first; on Easy it fires on the 9th kill.
        if (!isEnd && countDestroyed >= targetsPositions.Length)
        {
            isEnd = true;
            OnMissionStateEnded(new EventArgs());
        }
    }
}
