/*
 * Mission object with health that ignores damage from its own team and reports health to the GUI
 * as "current/max". At zero or below it removes itself from the mission manager and marks the
 * MInstance link on itself and on its parent as "died". Init records the maximum health, looks for
 * a "PVO" child (under "Warship_01" when that exists) and registers its CustomPvoRocketObject as a
 * separate mission object on the same team. Colliding with the local player's helicopter deals
 * 1000 damage. Every frame the "collider" child is moved to the object's position and rotation.
 */
using UnityEngine;
using GameEngine.Data;
using Assets.Scripts;
using Assets.Scripts.MManager;
using Assets.Scripts.Utils;


public class SimpleShipObject : MissionObject
{


    private float angle;
    private float maxHealth;
    private float onBoradPVOHitPoints;
    private float timeMultuplayer;

    private CustomPvoRocketObject onBoardPVO;
    private MissionObject cal;
    private Helicopter calheli;

    private GameObject parent_object;


    public override string IndicatorTexturePath
    {
        get
        {
            // Team1 gets the house marker, Team2 the ship marker, and any other team the generic
            // target.
            return PlayerTeam == Team.Team1 ? "Textures/ggui house marker" : PlayerTeam == Team.Team2 ? "Textures/ggui ship marker" : "Textures/ggui target";
        }
    }

    public override void Hit(int playerId, int damage)
    {
        // The attacker id may belong to a helicopter or to another mission object, so both are
        // looked up; either one being on this team cancels the hit.
        Helicopter hit = PlayerFactory.GetHelicopter(playerId);
        if (hit != null && hit.PlayerTeam == PlayerTeam)
            return;

        if (MissionManager.Instance != null)
        {
            MissionObject hitObject = MissionManager.Instance.GetMissionObjectById(playerId);
            if (hitObject != null && hitObject.PlayerTeam == PlayerTeam)
                return;
        }

        Health -= damage;

        base.Hit(playerId, damage);

        if (NeedShowHealth)
            GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));

        if (Health <= 0)
        {
            GuiManager.Instance.DestroyMissionObjectHealth(this);

            manager.RemoveMissionObject(UserId);

            if (transform.parent != null && transform.parent.gameObject.GetComponent<Assets.Scripts.MManager.MInstance>() != null)
            {
                transform.parent.gameObject.GetComponent<Assets.Scripts.MManager.MInstance>()._link._state = "died";
            }

            if (transform.gameObject.GetComponent<Assets.Scripts.MManager.MInstance>() != null)
            {
                transform.gameObject.GetComponent<Assets.Scripts.MManager.MInstance>()._link._state = "died";
            }
        }
    }

    public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        base.Init(userId, playerTeam, health, missionManager, isShar);

        maxHealth = health;
        GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));

        Transform shipTransform = gameObject.transform.FindChild("Warship_01");

        Transform temp = null;
        Priority = 2;
        if (shipTransform != null)
        {
            temp = shipTransform.FindChild("PVO");
        }
        else
        {
            temp = gameObject.transform.FindChild("PVO");
        }

        if (temp != null)
        {
            onBoardPVO = temp.gameObject.GetComponent<CustomPvoRocketObject>();
            if (onBoardPVO != null)
            {
                onBoradPVOHitPoints = 300f;
                onBoardPVO.SetPvoType(onBoardPVO.isRocket, false);
                // The PVO takes the manager's NextMissionObjectIndex as its id and is registered
                // under that id, with its own 300 hit points rather than a share of the ship's
                // health.
                onBoardPVO.Init(missionManager.NextMissionObjectIndex, playerTeam, onBoradPVOHitPoints, missionManager);
                onBoardPVO.Priority = 2;
                onBoardPVO.VisibilityRadius = 1000;
                onBoardPVO.VisibilityAngle = 90;
                onBoardPVO.MinAttackAngle = 20;
                onBoardPVO.PlayerTeam = PlayerTeam;
                missionManager.AddMissionObject(onBoardPVO.UserId, onBoardPVO);
            }
        }

    }

    protected override void Start()
    {
        timeMultuplayer = 1 / 15.75f;
    }
    /// <summary>
    /// Walks up the transform chain and returns the topmost ancestor, or the object's own transform
    /// if it has no parent.
    /// </summary>
    private Transform getParent(GameObject go)
    {
        Transform res = go.transform;
        while (res.parent != null)
        {
            res = res.parent;
        }
        return res;
    }    
    protected override void OnCollisionEnter(Collision other)
    {
        if(other != null && other.gameObject != null &&
            other.gameObject.layer == LayerMask.NameToLayer("Actor") ||
            other.gameObject.layer == LayerMask.NameToLayer("Helicopter") ||
            other.gameObject.layer == LayerMask.NameToLayer("Vehicle") ||
            other.gameObject.layer == 0 )
        {
            calheli = null;
            // The helicopter is searched for anywhere under the root of the colliding object, so a
            // hit on any child part counts; only the first Helicopter found is used.
            parent_object = getParent(other.gameObject).gameObject;
            calheli =parent_object.GetComponentsInChildren<Helicopter>() != null? parent_object.GetComponentsInChildren<Helicopter>().Length>0? parent_object.GetComponentsInChildren<Helicopter>()[0]:null:null;
            if (calheli != null)
            {
                // Only the local player's helicopter causes damage, and it goes through Hit, so
                // the same-team check there still applies.
                if (GameContent.Player != null && GameContent.Player.GetComponent<Helicopter>() == calheli)
                {
                        Hit(calheli.UserId, 1000);
                }

            }
            cal = null;
        }
    }

    protected override void Update()
    {
        // Requires a child named "collider"; it is looked up on every frame, once for each
        // assignment.
        gameObject.transform.FindChild("collider").transform.position = gameObject.transform.position;
        gameObject.transform.FindChild("collider").transform.rotation = gameObject.transform.rotation;        
    }

}
