using System;
using GameEngine.Data;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;

using UnityEngine;

#if UNITY_WEBGL
using SampleClassLibrary;
#else
using System.Xml.Serialization;
#endif

using Assets.Scripts.MManager;

using Irrelevant.Assets.Scripts.Menu;

	public class MissionManagerMain : MissionStateBase
	{
		private ComplexityDegree complexityDegree;

		private int countEnemyDeath;
		private int countSelfDeath;

		private Helicopter mineHelicopter;

		private HelicopterModelType model;

		// пути к файлам с миссиями
		private string _mission;

		// ссылку на chaosmanager
		private MissionManager _chaosmanager;

		// расширение
		public GameObject M;

		// управление расширением
		public MMissionManager MMANAGER;

		private float time;
		private bool SUCCESS;
		public static bool END;
		
        private CustomMainTargetObject mainTarget;
		
        private ShipObject target2;

		private Vector3 basePosition;

		private float timelimit = 4f;

        private ShipObject[] guardsTarget = new ShipObject[3];
        private Vector3[] guardsPositions = { new Vector3(-1000, 0, -125), new Vector3(-1200, 0, 250), new Vector3(-1300, 0, -75) };

		public MissionManagerMain (string mission, MissionManager manager)
		{
			_mission = mission;
			_chaosmanager = manager;
		}

		public bool UseCastomRespawnPoint { get; private set; }

		public override float GetMissionBonus1 ()
		{
			float res = 0f;
			res = MCalculator.GetBonus1Complexity (this.MissionManager.MissionDescription.ComplexityDegree);
			return Mathf.Round (res);
		}
        public override float GetMissionEarning ()
        {
            float res = 0f;
            res = MCalculator.GetEarningComplexity(MissionManager.MissionDescription.ComplexityDegree);
            return res;
        }

		public override void Init (MissionManager manager)
		{
            Options.GameType = GameType.Mission;

            GameContent.Instance.DefineGameCamera (Camera.main);
            Helicopter.MinePosition = GameContent.Instance._gameCamera.transform.position;

            base.Init(manager);

			complexityDegree = this.MissionManager.MissionDescription.ComplexityDegree;

			countEnemyDeath = 0;
			countSelfDeath = 0;

			// инициализация расширения
			M = (GameObject)MonoBehaviour.Instantiate(Resources.Load("MExtension/MMISSIONEXTENSION"),Vector3.up * 4000f,Quaternion.identity);
			M.name = MReference.EXTENSION_NAME;
			MMANAGER = M.GetComponent<MMissionManager> ();
			MMANAGER._chaosmanager = this._chaosmanager;
			MMANAGER.Init (this, _mission, complexityDegree);

			END = false;

			GuiManager.Instance.ShowLives(true, false);
			GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());
			LoadModel();
			InitMineHelicopterPosition(MMissionManager._mission.PLAYER._position,MMissionManager._mission.PLAYER._rotation);
            GuiManager.Instance.CameraView = CameraState.ThirdPerson;

			GameContent.Player.GetComponent<Helicopter>().Model.Visible = false;
			GameContent.Player.GetComponent<Helicopter>().Model.ShowHelicopterBody(true);
        }

		public static List<MActor> GetActors (Team? team = null, bool? visible = null)
		{
            if (MMissionManager._mission != null && MMissionManager._mission.ACTORS != null)
			{
                return MMissionManager._mission.ACTORS;
			}
			return null;
		}

		public static void HideGui ()
		{
			GuiManager.Instance.HideGuiElements ();
		}

		public override void OnUpdate ()
		{
			// миссия успешно завершена или неуспешна
			if (END)
			{
				// увеличение времени до результатов
				// остановить показ миссии (трек и т.п.)
				time += Time.unscaledDeltaTime;
				if(time >= timelimit)
				{

					MMissionManager.Pause = true;
					MMissionManager._viewer.Clear = true;
					END = false;

					if(SUCCESS)
					{
						OnMissionStateEnded(EventArgs.Empty);
					}
					else
					{
						OnMissionStateFailed (EventArgs.Empty);
					}

				}
				if(time > timelimit)
				{
					time = timelimit + 1f;
				}
            }

        }

		private void InitMineHelicopterPosition (Vector3 position, Quaternion rotation)
		{
			// создаём хеликоптер для игрока
			PlayerFactory.UserStartDetails.Team = Team.Team1;
			mineHelicopter = PlayerFactory.GetMineHelicopter();

            // если хеликоптер не заспавнен - respawn
            mineHelicopter.IsNeedToRespawn = true;
            mineHelicopter.Transform.position = position;
			mineHelicopter.Transform.rotation = rotation;
			mineHelicopter.HelicopterDied += OnSelfDeath;
			mineHelicopter.HelicopterRespawn += OnSelfStart;

			GameContent.Player = mineHelicopter.gameObject;
        }
		
		public GameObject LoadBot (Vector3 pos, int fraction)
		{
			UseCastomRespawnPoint = false;
			HelicopterAI helicopter = this.LoadBot(model, pos, (Team) fraction, complexityDegree);
			UseCastomRespawnPoint = true;
			return helicopter.gameObject;		
		}

		public GameObject LoadBoss (Vector3 pos, int fraction)
		{
            UseCastomRespawnPoint = false;
            HelicopterAI helicopter = this.LoadBot(model, pos, (Team)fraction, complexityDegree);
            UseCastomRespawnPoint = true;
            helicopter.transform.localScale = new Vector3(10f, 10f, 10f);
			return helicopter.gameObject;		
		}

		private void LoadModel()
		{
			switch (complexityDegree)
			{
				case ComplexityDegree.Easy:	
					model = HelicopterModelType.Uh1;
					break;
				case ComplexityDegree.Normal:
					model = HelicopterModelType.Mi24;
					break;
				case ComplexityDegree.Hard:
					model = HelicopterModelType.Ka58;
					break;
			}
		}
		
		public void OnHelicopterDied(object sender, EventArgs e)
		{
			countEnemyDeath++;
		}
		
		public void OnSelfStart (object sender, EventArgs e)
		{
			// изменить позицию хеликоптера по сравнению с миссией
            if (mineHelicopter != null && MMissionManager._mission != null)
            {
                mineHelicopter.Transform.position = MMissionManager._mission.PLAYER._position;
                mineHelicopter.Transform.rotation = MMissionManager._mission.PLAYER._rotation;
            }
        }
		
		private void OnSelfDeath(object sender, EventArgs e)
		{
			countSelfDeath++;
            if (MMissionManager._mission.PLAYER._respawn)
            {
                // изменить позицию на raycast of ground +150 m up
                Vector3 res = MCalculator.RaycastToGround(GameContent.Player.transform.position);

                MMissionManager._mission.PLAYER._position.x = res.x;
                MMissionManager._mission.PLAYER._position.y = res.y + 150f;
                MMissionManager._mission.PLAYER._position.z = res.z;
            }
			GuiManager.Instance.SetLivesText((3 - countSelfDeath).ToString());
			if (countSelfDeath == 3)
			{
				mineHelicopter.IsNeedToRespawn = false;
				FAIL();
			}
		}

		public void WIN ()
		{
			END = true;
			SUCCESS = true;
		}

		public void FAIL ()
		{
			END = true;
			SUCCESS = false;
		}

		private Transform SearchNearestTarget () 
		{
			if(mineHelicopter != null)
			{
				return mineHelicopter.Model.BodyObject;
			}
			return null;
		}

        public GameObject LoadBase(Vector3 pos, Team team, float ahealth)
        {
			basePosition = pos;

            mainTarget = UnityBehaviour.InstantiateObject("Prefabs/MTent", basePosition, Quaternion.identity, 0).GetComponent<CustomMainTargetObject>();
			float health = Mathf.Round (ahealth * MCalculator.Difficulty());
            mainTarget.Init(MissionManager.NextMissionObjectIndex, team, health , MissionManager, false);
            mainTarget.MissionObjectDestroyed += this.OnBaseDestroyed;
            MissionManager.AddMissionObject(mainTarget.UserId, mainTarget);
            return mainTarget.gameObject;         
        }
		
		private void OnBaseDestroyed(object sender, EventArgs e)
		{
			// вызывается когда база уничтожена
			// для добавления эффектов взрыва
			MissionObject destroyedBase = (MissionObject)sender;
	        if (Options.IsHdCapable)
            {
                MonoBehaviour.Instantiate(GameContent.Instance.BaseExplosion, 
					destroyedBase.transform.position, Quaternion.identity);
            }
            else
            {
                MonoBehaviour.Instantiate(GameContent.Instance.HelicopterExplosion, 
					destroyedBase.transform.position, Quaternion.identity);
            }
		}

        private void OnShipDestroyed(object sender, EventArgs e)
        {
            this.OnMissionStateEnded(EventArgs.Empty);
        }

        private void LoadShips()
        {
            target2 = UnityBehaviour.InstantiateObject("Objects/Missions/Prefabs/ship", new Vector3(-1200, 27, 0), Quaternion.Euler(270, 270, 0), 0).GetComponent<ShipObject>();
            float health = (int)MissionManager.MissionDescription.ComplexityDegree * 50;
            target2.Init(MissionManager.NextMissionObjectIndex, Team.Team2, health, MissionManager, false);
            target2.Priority = 1;
            target2.MissionObjectDestroyed += this.OnShipDestroyed;
            MissionManager.AddMissionObject(target2.UserId, target2);
            for (int i = 0; i < guardsTarget.Length && i < guardsPositions.Length; i++)
            {
                guardsTarget[i] = UnityBehaviour.InstantiateObject("Objects/Missions/Prefabs/guardShip", guardsPositions[i], Quaternion.Euler(270, 270, 0), 0).GetComponent<ShipObject>();
                health = (int)MissionManager.MissionDescription.ComplexityDegree * 10;
                guardsTarget[i].NeedShowHealth = false;
                guardsTarget[i].Init(MissionManager.NextMissionObjectIndex, Team.Team2, health, MissionManager, false);
                guardsTarget[i].Priority = 3;
                MissionManager.AddMissionObject(guardsTarget[i].UserId, guardsTarget[i]);
            }
        }
	}
