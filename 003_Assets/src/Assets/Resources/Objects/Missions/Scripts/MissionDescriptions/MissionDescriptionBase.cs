/*
 * Defines what every mission description must supply: display text and textures, the level,
 * rewards for each complexity, the mission states a manager runs, and win/lose notification. A
 * subclass builds its states in GetMissionStates and later calls OnMissionWin or OnMissionLose.
 * Those calls raise MissionWin or MissionLose to whichever handler subscribed last.
 */
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
	using Irrelevant.Assets.Scripts.Menu;
	using System;
	using UnityEngine;

	public abstract class MissionDescriptionBase
	{
		public ComplexityDegree ComplexityDegree = ComplexityDegree.Normal;

		/// <summary>
		/// Starts as an empty lambda, so raising before anyone subscribes does nothing instead of
		/// hitting null.
		/// </summary>
		private EventHandler missionLose = (sender, e) => { };
		private EventHandler missionWin = (sender, e) => { };

		public event EventHandler MissionLose
		{
			add {
				// Strips every handler already attached, including the initial empty lambda, so
				// the event keeps one subscriber at a time. If screen A subscribes and then screen
				// B subscribes, only B is notified.
				Delegate[] delegates = missionLose != null ? missionLose.GetInvocationList() : new Delegate[0];
				for (int i = 0; i < delegates.Length; i++) {
					missionLose -= (EventHandler)delegates[i];
				}
				missionLose += value;
			}
			remove {
				// Removing the sole handler leaves the field null, which is why the raise methods
				// check for null.
				missionLose -= value;
			}
		}
		public event EventHandler MissionWin
		{
			add {
				Delegate[] delegates = missionWin != null ? missionWin.GetInvocationList() : new Delegate[0];
				for (int i = 0; i < delegates.Length; i++) {
					missionWin -= (EventHandler)delegates[i];
				}
				missionWin += value;
			}
			remove {
				missionWin -= value;
			}
		}
		public virtual string Bonus1Label { get { return null; } }
		public int Bonus1Value { get; protected set; }
		public virtual string Bonus2Label { get { return null; } }
		public int Bonus2Value { get; protected set; }

		public abstract string Description { get; }

		public abstract string FullName { get; }

		public abstract Texture Icon { get; }

		public abstract string Key { get; }

		public abstract global::Level Level { get; }

		public virtual bool OneTimeExperience { get { return true; } }

		public abstract Texture Picture { get; }

		public abstract string ShortName { get; }

		public virtual bool UseCastomRespawnPoint { get { return false; } }

		public abstract float GetMissionEarning();

		public abstract float GetMissionExperience();

		public abstract MissionStateBase[] GetMissionStates(global::MissionManager manager);

		public virtual Vector3 GetRespawnPoint()
		{
			return Vector3.zero;
		}

		public abstract void OnUpdate();

		public void OnMissionLose(EventArgs e)
		{
			// The delegate is copied to a local so the null check and the call see the same value.
			EventHandler handler = missionLose;
			if (handler != null)
				handler(this, e);
		}

		public void OnMissionWin(EventArgs e)
		{
			EventHandler handler = missionWin;
			if (handler != null)
				handler(this, e);
		}

		public virtual void OnGUI()
		{

		}
	}
}
