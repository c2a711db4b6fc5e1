/*
 * Answers mission-progress questions from the pilot profile's completed-mission records and the
 * ordered mission list of the choose-mission menu. SetMissionCompleted is the only method here
 * that changes records: it raises a record's level or adds a new record, then syncs the profile to
 * player prefs. The other methods only read those records.
 */
using System;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Scripts.Menu;

public static class MissionHelper
{
	/// <summary>
	/// The unlock loop starts at this index, so missions listed before it are playable at any
	/// level.
	/// </summary>
	private const int IndexOfFirstClosedMission = 4;

	public static MissionDescriptionBase LastMission
	{
		get { return new MissionDescriptionShip(); }
	}

	/// <summary>
	/// From that index on, Easy needs the previous mission done at Easy, Normal needs this one done
	/// at Easy, and Hard needs it done at Normal; keys outside that range stay playable.
	/// </summary>
	public static bool CanPlayMission(String missionKey, ComplexityDegree complexityDegree)
	{
		if (Profile.Pilot.AllContentUnlocked)
		{
			return true;
		}

		bool result = true;

		for (int i = IndexOfFirstClosedMission; i < GuiMenuChooseMission.AllMissions.Count; i++)
		{
			if (GuiMenuChooseMission.AllMissions[i].Key == missionKey)
			{
				if (complexityDegree == ComplexityDegree.Easy)
				{
					result = IsMissionCompleted(GuiMenuChooseMission.AllMissions[i - 1].Key, ComplexityDegree.Easy);
				}

				if (complexityDegree == ComplexityDegree.Normal)
				{
					result = IsMissionCompleted(GuiMenuChooseMission.AllMissions[i].Key, ComplexityDegree.Easy);
				}

				if (complexityDegree == ComplexityDegree.Hard)
				{
					result = IsMissionCompleted(GuiMenuChooseMission.AllMissions[i].Key, ComplexityDegree.Normal);
				}

				break;
			}
		}

		return result;
	}

	public static bool IsMissionCompleted(String missionKey, ComplexityDegree complexityDegree)
	{
		bool result = false;

		MissionData missionData = GetMission(missionKey);

		// Enum order decides, so completion at a higher level also counts for lower ones.
		if (missionData != null && missionData.CompletedAtComplexityLevel >= complexityDegree)
		{
			result = true;	
		}

		return result;
	}

	public static void SetMissionCompleted(String missionKey, ComplexityDegree complexityDegree)
	{ 
		MissionData missionData = GetMission(missionKey);

		if (missionData != null)
		{
			// A level only rises; replaying at a lower level leaves it unchanged.
			if (complexityDegree > missionData.CompletedAtComplexityLevel)
			{
				missionData.CompletedAtComplexityLevel = complexityDegree;
			}
		} else
		{
			missionData = new MissionData(missionKey, complexityDegree);
			Profile.Pilot.CompletedMissions.Add(missionData);
		}

		Profile.SynchronizeWithPlayerPrefs(false);
	}

	public static MissionDescriptionBase GetNextMission(MissionDescriptionBase currentMission)
	{
		MissionDescriptionBase missionToPlay = currentMission;

		if (currentMission.Key == new MissionDescriptionTutorial().Key)
		{
			missionToPlay = GuiMenuChooseMission.AllMissions[1];
			missionToPlay.ComplexityDegree = ComplexityDegree.Easy;

			return missionToPlay;
		}

		// The description is changed in place. Easy steps to the level whose integer is half of
		// Hard's, other levels below Hard step to Hard, and after Hard the next listed mission
		// starts at Easy. The last mission or an unknown key comes back unchanged.
		if (currentMission.ComplexityDegree != ComplexityDegree.Hard)
		{
			missionToPlay.ComplexityDegree = (ComplexityDegree) ((currentMission.ComplexityDegree == ComplexityDegree.Easy) 
				? ((int) ComplexityDegree.Hard/2) 
				: (int) ComplexityDegree.Hard);
		} else if (currentMission.Key != LastMission.Key)
		{
			int missionIndex = GuiMenuChooseMission.AllMissions.FindIndex(mdb => mdb.Key == currentMission.Key);

			if (missionIndex >= 0 && missionIndex < GuiMenuChooseMission.AllMissions.Count - 1)
			{
				missionToPlay = GuiMenuChooseMission.AllMissions[missionIndex + 1];
				missionToPlay.ComplexityDegree = ComplexityDegree.Easy;
			}
		}

		return missionToPlay;
	}

	public static int GetNotCompletedMissionCount()
	{
		// One is taken off the list size and tutorial records are skipped; for example, 10 listed
		// missions and 4 other records give 5.
		int allMissionsCount = GuiMenuChooseMission.AllMissions.Count - 1;
		int completedMissionsCount = 0;

		foreach (MissionData missionData in Profile.Pilot.CompletedMissions)
		{
			if (missionData.MissionKey != new MissionDescriptionTutorial().Key)
			{
				completedMissionsCount++;
			}
		}

		return allMissionsCount - completedMissionsCount;
	}

	public static int GetCompletedMissionCount(ComplexityDegree complexityDegree)
	{
		int result = 0;

		foreach (MissionData missionData in Profile.Pilot.CompletedMissions)
		{
			if (missionData.MissionKey != new MissionDescriptionTutorial().Key && missionData.CompletedAtComplexityLevel >= complexityDegree)
			{
				result ++;
			}
		}

		return result;
	}

	public static int GetMissionNumber(MissionDescriptionBase mission)
	{
		int result = 0;

		for (int i = 0; i < GuiMenuChooseMission.AllMissions.Count; i++)
		{
			if (GuiMenuChooseMission.AllMissions[i].Key == mission.Key)
			{
				// The number is the 1-based position; the last match wins, and 0 means the mission
				// is not listed.
				result = i + 1;
			}
		}

		return result;
	}

	/// <summary>
	/// The last record with the key wins; null means there is none.
	/// </summary>
	private static MissionData GetMission(String missionKey)
	{
		MissionData result = null;

		foreach (MissionData missionData in Profile.Pilot.CompletedMissions)
		{
			if (missionData.MissionKey == missionKey)
			{
				result = missionData;
			}
		}

		return result;
	}
}
