/*
 * A moving ship target that shows its health as current/max, explodes with the seacraft effect and
 * drifts along a slowly tightening curve. Init records the starting health as the maximum and sets
 * up any PvoRocketObject found on a PVO child as a separate mission object on the ship's team.
 */
using UnityEngine;
using GameEngine.Data;
using Assets.Scripts;
using Irrelevant;
using Irrelevant.Assets.Scripts;

public class ShipObject : MissionObject
{
	private float angle;
	private float maxHealth;
	/// <summary>
	/// Hit points given to the on-board PVO, separate from the ship's own health.
	/// </summary>
	private float onBoradPVOHitPoints = 300;
	private float timeMultuplayer;
	private PvoRocketObject onBoardPVO;

	public override string IndicatorTexturePath 
	{
		get 
		{
			return "Textures/ggui ship marker";
		}
	}
	
	public override void Hit(int playerId, int damage)
	{
		base.Hit(playerId, damage);
		GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));
	}

	public override void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
	{
		base.Init (userId, playerTeam, health, missionManager, isShar);
		this.maxHealth = health;

		if (NeedShowHealth)
			GuiManager.Instance.UpdateMissionObjectHealth(this, string.Format("{0}/{1}", Health, maxHealth));

		// The PVO is looked up under Warship_01 when that child exists, and otherwise directly
		// under the ship.
		Transform warship = gameObject.transform.FindChild("Warship_01");
		Transform pvo = null;
		if(warship != null )
		{
			pvo = warship.FindChild("PVO");
		}
		else
		{
			pvo = gameObject.transform.FindChild("PVO");
		}
		if(pvo != null)
		{
			onBoardPVO = pvo.gameObject.GetComponent<PvoRocketObject>();
			if(onBoardPVO != null)
			{
				onBoardPVO.Init(missionManager.NextMissionObjectIndex, playerTeam, onBoradPVOHitPoints, missionManager, false);
				onBoardPVO.SetPvoType(false,false);
				onBoardPVO.Priority = 2;
				onBoardPVO.VisibilityRadius = 1000;
				onBoardPVO.VisibilityAngle = 90;
				onBoardPVO.MinAttackAngle = 20;
				missionManager.AddMissionObject(onBoardPVO.UserId, onBoardPVO);
			}
		}
	}

	public override void ShowExplosion()
	{
		Object.Instantiate(GameContent.Instance.SeacraftExplosion, this.transform.position, Quaternion.identity);
		AudioManager.Play(AudioEvent.ExplosionHelicopter, this.transform.position);
	}

	// Use this for initialization
	protected override void Start () 
	{		
		angle = 10.0f;
		timeMultuplayer = 0.06349207f;
	}
	
	// Update is called once per frame
    protected override void Update()
    {
        // The ship moves along its local left at 300 × 0.0635 ≈ 19 units per real second. It
        // starts turning about its local forward axis at 10 × 0.0635 ≈ 0.63 degrees per second.
        this.Transform.Translate(Vector3.left * Time.unscaledDeltaTime * 300 * timeMultuplayer);
        this.Transform.Rotate(Vector3.forward, -angle * Time.unscaledDeltaTime * timeMultuplayer);
        // angle grows by 0.1 × 0.0635 ≈ 0.0063 per second, which raises the turn rate by about
        // 0.0004 degrees per second each second.
        angle += 0.1f * Time.unscaledDeltaTime * timeMultuplayer;
    }
}
