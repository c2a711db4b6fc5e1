/*
 * Sets up the SOS mission on the AirField level. It supplies the menu texts and textures, a fixed
 * respawn point, one-time experience, and a payout read from a single main state. GetMissionStates
 * creates a MissionSaveMain and keeps it privately, then returns an empty array; this class
 * advances that state itself through OnUpdate. When the main state ends or fails, the matching
 * handler hides the save statistics panel and raises the base win or lose event. GetMissionEarning
 * and the respawn flag both read mainState, so they rely on GetMissionStates having run first.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    public class MissionDescriptionSave : MissionDescriptionBase
     {

		/// <summary>
		/// Null until GetMissionStates runs. OnUpdate and UseCastomRespawnPoint check for null;
		/// GetMissionEarning expects it to be set.
		/// </summary>
		private MissionSaveMain mainState;
        /// <summary>
        /// Rebuilt on each GetMissionStates call and holds just the main state.
        /// </summary>
        private List<MissionStateBase> missionStates;

        #region abstract member implementation

		public override string FullName
		{
            get { return LocalizationKey.MissionSaveFullName.ToLocalizedString(); }
		}

		public override Texture Icon
		{
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSosIcon"]; }
		}

		public override string Key
		{
            get { return "SOS"; }
		}

		public override Level Level
		{
            get { return Level.AirField; }
		}

        public override bool OneTimeExperience
        {
            get { return true; }
        }

		public override Texture Picture
		{
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSosPicture"]; }
		}

		public override string ShortName
		{
            get { return LocalizationKey.MissionSaveShortName.ToLocalizedString(); }
		}

        public override bool UseCastomRespawnPoint
        {
            get
            {
                // Reports true before GetMissionStates creates the main state; after that, the
                // main state decides.
                if(mainState != null)
                {
                    return mainState.UseCastomRespawnPoint;
                }
                return true;
            }
        }

		#region Bonus

        public override string Bonus1Label
        {
            get { return LocalizationKey.MissionBonusLivesPenalty.ToLocalizedString(); }
        }

		public override string Description
		{
			get { return LocalizationKey.MissionDescriptionSave.ToLocalizedString(); }
		}
		#endregion
		#endregion

        #region game Finish 
        public override float GetMissionEarning()
        {
            // Stores the lives-penalty bonus in Bonus1Value as a whole number (a fractional 12.7
            // would be stored as 12), then returns the main state's earning.
            Bonus1Value = (int)mainState.GetMissionBonus1();
            return mainState.GetMissionEarning();
        }
        
        public override float GetMissionExperience()
        {
            float experience = 0.0f;
            // Every listed difficulty yields 30000. Any other ComplexityDegree value leaves the
            // result at 0.
            switch (ComplexityDegree)
            {
                case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                    experience = 30000.0f;
                    break;
                case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                    experience = 30000.0f;
                    break;
                case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                    experience = 30000.0f;
                    break;
            }
            return experience;
        }
        #endregion

        #region default methods

        public override MissionStateBase[] GetMissionStates(MissionManager manager)
        {
            missionStates = new List<MissionStateBase>();

           // The lives display is switched on before the main state is created.
           GuiManager.Instance.ShowLives(true, false);
            mainState = new MissionSaveMain();
            mainState.Init(manager);
            // Either outcome of the main state is routed into the mission-level win or lose event.
            mainState.MissionStateEnded += MainMissionEnded;
            mainState.MissionStateFailed += MainMissionFailed;
            missionStates.Add(mainState);
            // The main state is not in the returned array; it is advanced by this class's
            // OnUpdate.
            return new MissionStateBase[0];
        }

        private void MainMissionEnded(object sender, EventArgs e)
        {
            // Both outcome handlers hide the save statistics before raising their event.
            GuiManager.Instance.HideSaveStatistics();
            OnMissionWin(new EventArgs());
        }

        private void MainMissionFailed(object sender, EventArgs e)
        {
            GuiManager.Instance.HideSaveStatistics();
            OnMissionLose(new EventArgs());
        }
        #endregion

        #region Mission Update
        public override void OnUpdate()
        {
            if (mainState != null)
            {
                mainState.OnUpdate();
            }
        }
        #endregion

        public override Vector3 GetRespawnPoint()
        {
            // Fixed world position, returned whatever state the mission is in.
            return new Vector3(535f, 100f, -135f);
        }
    }
}
