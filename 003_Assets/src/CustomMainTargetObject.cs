/*
 * Defines a mission target that loses health when hit by a player from another team and updates
 * its health text. At zero health it raises its destroyed event, removes the health display,
 * unregisters from the manager and destroys its GameObject. Init sets _maxHealth for the text.
 */
using System;
using GameEngine.Data;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts;

public class CustomMainTargetObject : MissionObject {

	// Public.

	public override string IndicatorTexturePath {
		// Teams other than Team1 and Team2 get the generic target marker.
		get { return PlayerTeam == Team.Team1 ? "Textures/ggui house marker" : PlayerTeam == Team.Team2 ? "Textures/ggui ship marker" : "Textures/ggui target"; }
	}

	public override void Hit(int playerId, int damage) {
		Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);
		// Damage is ignored when the attacker id matches a same-team helicopter or a same-team
		// mission object.
		if (helicopter != null && helicopter.PlayerTeam == this.PlayerTeam)
			return;

		if (MissionManager.Instance != null) {
			var missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
			if (missionObject != null && missionObject.PlayerTeam == PlayerTeam)
				return;
		}

		Health -= damage;
		GuiManager.Instance.UpdateMissionObjectHealth(this, String.Format("{0}/{1}", Health, _maxHealth));

		// Uses <= so overkill counts, e.g. 10 health minus 25 damage gives -15.
		if (Health <= 0) {
			this.OnMissionObjectDestroyed(new EventArgs());
			GuiManager.Instance.DestroyMissionObjectHealth(this);
			manager.RemoveMissionObject(UserId);
			Destroy(gameObject);
		}
	}

	public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false) {
		base.Init(userId, playerTeam, health, missionManager, isShar);

		_maxHealth = health;

		_stateNumber = 1;

		if (NeedShowHealth)
			GuiManager.Instance.UpdateMissionObjectHealth(this, String.Format("{0}/{1}", Health, _maxHealth));
	}

	// Private.

	private GameObject _baseObject;
	private float _maxHealth;
	private int _stateNumber;

	private void GenerateBaseObject() {
		// With _stateNumber 1 the path is "Objects/Missions/Prefabs/base_01".
		_baseObject = UnityBehaviour.InstantiateObject(String.Format("Objects/Missions/Prefabs/base_0{0}", _stateNumber), Vector3.zero, Quaternion.identity, 0);
		_baseObject.transform.parent = Transform;
		_baseObject.transform.localPosition = Vector3.zero;
		_baseObject.transform.Rotate(Vector3.right, 270);
	}
}
