using System;
using GameEngine.Data;

/// <summary>
/// Air defence placed by the scripted missions (MCreator) and on their ships, with isRocket set on
/// the prefab. Unlike PvoRocketObject it takes no damage from its own team and shows its health;
/// whoever placed it shows the explosion.
/// </summary>
public class CustomPvoRocketObject : PvoRocketObject
{
    private float maxHealth;

    public override string IndicatorTexturePath
    {
        get { return PlayerTeam == Team.Team1 ? "Textures/ggui house marker" : PlayerTeam == Team.Team2 ? "Textures/ggui ship marker" : "Textures/ggui target"; }
    }

    public override void Hit(int playerId, int damage)
    {
        // Health only reaches zero once, so a hit after destruction does nothing.
        if (Health <= 0)
        {
            return;
        }

        Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);
        if (helicopter != null && helicopter.PlayerTeam == PlayerTeam)
        {
            return;
        }

        MissionObject missionObject = manager.GetMissionObjectById(playerId);
        if (missionObject != null && missionObject.PlayerTeam == PlayerTeam)
        {
            return;
        }

        Health -= damage;
        GuiManager.Instance.UpdateMissionObjectHealth(this, String.Format("{0}/{1}", Health, maxHealth));

        if (Health <= 0)
        {
            OnMissionObjectDestroyed(new EventArgs());
            GuiManager.Instance.DestroyMissionObjectHealth(this);
            manager.RemoveMissionObject(UserId);
            Destroy(gameObject);
        }
    }

    public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        base.Init(userId, playerTeam, health, missionManager, isShar);

        maxHealth = health;
        GuiManager.Instance.UpdateMissionObjectHealth(this, String.Format("{0}/{1}", Health, maxHealth));
    }
}
