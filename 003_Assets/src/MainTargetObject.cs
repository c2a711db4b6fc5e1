/*
 * Models a mission target whose 3D model gets more damaged as its health falls, and which is
 * removed once its health reaches zero. Init stores the starting health as the maximum, sets state
 * 1 and builds the first model. Each Hit lowers health only for damage from the other team, may
 * step the model to its next stage, refreshes the GUI health text and tears the object down at
 * zero or below.
 */
using System;
using GameEngine.Data;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class MainTargetObject : MissionObject
{
    #region Indicator Texture

    public override string IndicatorTexturePath
    {
        get { return "Textures/ggui ship marker"; }
    }

    #endregion

    #region Fields

    #region Private

    private GameObject baseObject;
    private float maxHealth;
    private int state;

    #endregion

    #endregion

    #region Methods

    #region Public

    public override void Hit(int playerId, int damage)
    {
        Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);
        // Damage counts only if the id resolves to a helicopter on a different team; hits from an
        // unknown id or from the same team leave Health unchanged.
        if (helicopter != null && helicopter.PlayerTeam != PlayerTeam)
        {
            Health -= damage;
        }

        // Negative ids are also looked up as mission objects, so other mission objects on the
        // opposing team can deal damage.
        if (playerId < 0 && MissionManager.Instance != null)
        {
            MissionObject missionObject = MissionManager.Instance.GetMissionObjectById(playerId);
            if (missionObject != null && missionObject.PlayerTeam != PlayerTeam)
            {
                Health -= damage;
            }
        }

        // Each stage sits 20% of max health below the last. With maxHealth 1000 and state 1, the
        // threshold is 800; at state 2 it is 600. Only one stage is taken per hit, even if a
        // single hit crosses several thresholds. State stops at 5.
        if (state < 5 && Health <= maxHealth * (1 - (0.2f * state)))
        {
            state++;

            // The old model is destroyed before the next one is made, so only one stage model is
            // attached at a time.
            Destroy(baseObject);
            GenerateBaseObject();
        }

        GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));

        // The destroyed event fires before the manager entry and the GameObject are removed.
        if (Health <= 0)
        {
            OnMissionObjectDestroyed(new EventArgs());
            manager.RemoveMissionObject(UserId);
            Destroy(gameObject);
        }
    }

    public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        base.Init(userId, playerTeam, health, missionManager, isShar);

        maxHealth = health;
        state = 1;

        GenerateBaseObject();
        GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
    }

    #endregion

    private void GenerateBaseObject()
    {
        // The prefab path ends in the state digit, so states 1 to 5 map to base_01 through
        // base_05.
        baseObject = UnityBehaviour.InstantiateObject("Objects/Missions/Prefabs/base_0" + state, Vector3.zero, Quaternion.identity, 0);

        baseObject.transform.parent = Transform;
        baseObject.transform.localPosition = Vector3.zero;
        // Rotates the model 270 degrees about its X axis after it is parented at the local origin.
        baseObject.transform.Rotate(Vector3.right, 270);
    }

    #endregion
}
