/*
 * Runs a timed ring-course training mission. Init picks a per-difficulty table of seconds, then
 * LoadRing steps through rings, adding each ring's seconds to a shared countdown and spawning
 * rings ahead of the player. Each ring pickup calls back into LoadRing. OnUpdate drains the
 * countdown every frame and fails the mission at zero, and stepping past the end of the table
 * completes it. The seconds left over feed the bonus score, and isEnd stops the countdown and
 * blocks completion after a failure.
 */
using UnityEngine;
using System;
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;

public class MissionTrainingRings : MissionStateBase
{
	private int currentRingIndex;
	private bool isBegin;
	private bool isEnd;
	private float ringTimer;
	private float[] timeBonus;
	/// <summary>
	/// Only the first timeBonus.Length entries are used, so Easy flies 8 rings and Hard all 25.
	/// ringsRotations is indexed in step with this array.
	/// </summary>
	private readonly Vector3[] ringsPositions = new[]
	{
		new Vector3(-250, 150, 700),
		new Vector3(-450, 140, 450),
		new Vector3(-575, 130, 300),
		new Vector3(-550, 120, 190),
		new Vector3(-445, 110, 150),
		new Vector3(-175, 80, 150),
		new Vector3(106, 110, 150),
		new Vector3(550, 120, 150),
		new Vector3(850, 130, 260),
		new Vector3(880, 140, 400),
		new Vector3(760, 150, 565),
		new Vector3(570, 150, 525),
		new Vector3(560, 150, 150),
		new Vector3(560, 150, -150),
		new Vector3(405, 150, -255),
		new Vector3(260, 120, -300),
		new Vector3(240, 90, -445),
		new Vector3(290, 50, -550),
		new Vector3(500, 50, -570),
		new Vector3(730, 50, -550),
		new Vector3(790, 70, -715),
		new Vector3(730, 50, -805),
		new Vector3(500, 50, -850),
		new Vector3(180, 80, -900),
		new Vector3(-45, 120, -920),
	};
	private readonly float[] ringsRotations = new[]
	{
		20.0f, 45, 0, 135, 90,
		90, 90, 90, 45, 0,
		-60, 30, 0, 45, 90,
		45, 0, -45, 90, -45,
		0, 45, 90, 90, 90
	};
	/// <summary>
	/// Seconds granted per ring index. Entry 0 is the starting time granted from Init, and each
	/// later entry is added by the pickup that advances to it.
	/// </summary>
	private readonly float[] timeBonus1 = new[]
	{
		12.0f, 7, 7, 7, 7,
		7, 7, 7
	};
	private readonly float[] timeBonus2 = new[]
	{
		6.0f, 3, 3, 3, 3,
		3, 3, 2, 2, 2,
		2, 2, 2, 2, 2
	};
	private readonly float[] timeBonus3 = new[]
	{
		4.0f, 2, 2, 2, 2,
		2, 2, 2, 2, 2,
		2, 2, 2, 2, 2,
		2, 2, 2, 2, 2,
		2, 2, 2, 1, 1
	};

	public override float GetMissionBonus1()
	{
		float resultBonus = 0;
		if (MissionManager != null)
		{
			//  суммируем время всех колец
			float resultTime = timeBonus.Aggregate(0f, (current, t) => current + t);

			// A timer above the sum of all grants becomes a -100 penalty, and this overwrites
			// ringTimer itself. Easy totals 61s, so 70s left gives 25 * -100 = -2500.
			if (ringTimer > resultTime)
			{
				ringTimer = -100f;
			}

			// The bonus scales with the seconds left, so Normal with 5s left scores 300 * 5 =
			// 1500.
			switch (MissionManager.MissionDescription.ComplexityDegree)
			{
				case ComplexityDegree.Easy:
					resultBonus = 25 * ringTimer;
					break;
				case ComplexityDegree.Normal:
					resultBonus = 300 * ringTimer;
					break;
				case ComplexityDegree.Hard:
					resultBonus = 700 * ringTimer;
					break;
			}
		}
		return resultBonus;
	}

	public override float GetMissionEarning()
	{
		// Fixed payout per difficulty, or 0 when there is no manager.
		float resultBonus = 0;
		if (MissionManager != null)
		{
			switch (MissionManager.MissionDescription.ComplexityDegree)
			{
				case ComplexityDegree.Easy:
					resultBonus = 5000;
					break;
				case ComplexityDegree.Normal:
					resultBonus = 10000;
					break;
				case ComplexityDegree.Hard:
					resultBonus = 17000;
					break;
			}
		}
		return resultBonus;
	}

	public override void Init(MissionManager manager)
	{
		base.Init(manager);
		switch (MissionManager.MissionDescription.ComplexityDegree)
		{
			case ComplexityDegree.Easy:
				timeBonus = timeBonus1;
				break;
			case ComplexityDegree.Normal:
				timeBonus = timeBonus2;
				break;
			case ComplexityDegree.Hard:
				timeBonus = timeBonus3;
				break;
		}
		isBegin = true;
		isEnd = false;
		// Starting at -1 lets the LoadRing call below move to ring 0 and grant the starting time.
		currentRingIndex = -1;
		LoadRing();
	}

	public void OnHelicopterDied(object sender, EventArgs e)
	{
		// Setting isEnd first stops the countdown and keeps LoadRing from reporting completion.
		isEnd = true;
		OnMissionStateFailed(new EventArgs());
	}

	public override void OnUpdate()
	{
		if (!isEnd && isBegin)
		{
			// Unscaled time keeps the countdown running whatever Time.timeScale is. The display
			// truncates, so 0.7s shows as 0.
			ringTimer -= Time.unscaledDeltaTime;
			GuiManager.Instance.SetTimer((int)ringTimer);
			if (ringTimer <= 0)
			{
				isEnd = true;
				OnMissionStateFailed(new EventArgs());
			}
		}
	}

	private void LoadRing()
	{
		currentRingIndex++;
		// The counter shows index+1 over Length+1, for example "1\9" at the start of Easy.
		GuiManager.Instance.SetRingText(string.Format("{0}\\{1}", currentRingIndex + 1, timeBonus.Length + 1));
		if (currentRingIndex < timeBonus.Length)
		{
			ringTimer += timeBonus[currentRingIndex];
			GuiManager.Instance.AddMessage(string.Format("+{0} " + LocalizationManager.ToLocalizedString(LocalizationKey.MissionRingsSeconds), timeBonus[currentRingIndex]), 1);
			// The first call spawns rings 0 and 1, plus ring 2 below, so three rings are out. Each
			// later call spawns only the ring two ahead.
			if (currentRingIndex == 0)
			{
				BonusObjectManager.Instance.CreateRingBonusObject(ringsPositions[currentRingIndex], OnRingPickedUp, ringsRotations[currentRingIndex]);
				BonusObjectManager.Instance.CreateRingBonusObject(ringsPositions[currentRingIndex + 1], OnRingPickedUp, ringsRotations[currentRingIndex + 1]);
			}
			if (currentRingIndex + 2 < timeBonus.Length)
			{
				BonusObjectManager.Instance.CreateRingBonusObject(ringsPositions[currentRingIndex + 2], OnRingPickedUp, ringsRotations[currentRingIndex + 2]);

			}
		}
		else
		{
			// Reached on the pickup that moves past the last table entry, and skipped if the
			// mission already failed.
			if (!isEnd)
			{
				OnMissionStateEnded(new EventArgs());
			}
			isEnd = true;
		}
	}

	/// <summary>
	/// Any ring pickup advances the course; which object was picked is not checked.
	/// </summary>
	private void OnRingPickedUp(BonusObjectBase objectBase)
	{
		LoadRing();
	}
}
