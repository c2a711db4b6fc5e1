/*
 * Moves a rocket or bullet straight ahead each frame and, on the master client, sweeps a ray over
 * the distance covered since the last frame to find hits. Init must fill in the type, ids, damage
 * and speed. After that, Update steers auto-aiming rockets, moves the projectile and runs the hit
 * check. A hit, expiry after 15 s of hit checks, or leaving the world ends in an explosion or
 * removal through ProjectileFactory, and any projectile older than 22.5 s is removed.
 */
using Assets.Scripts;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// Базовый класс для снаряда ракеты и пули.
/// <remarks>
/// В клиенте движется по прямой со скоростью, на сервере использутется рэйкаст для вычисления попадения в цель.
/// Вслучае попадения создается взрыв, который в конечном итоге приводит к вызову процедуры RemoveProjectile.
/// Если снаряд существует более 22.5 сек то он удаляется.
/// </remarks>  
/// </summary>
public abstract class ProjectileBase : UnityBehaviour
{
	/// <summary>
	/// Время жизни.
	/// </summary>
	private float lifeTime;

	/// <summary>
	/// Время старта.
	/// </summary>
	private float startTime;

	/// <summary>
	/// Цель ракеты.
	/// </summary>
	private IRCM AutoAimingRocketIRCMTarget;

	/// <summary>
	/// Start sets this to true, so the first Update takes the current position as PrevPosition;
	/// setting it again makes the next ray start where the projectile is now instead of spanning a
	/// jump.
	/// </summary>
	protected bool isAfterDeath;

	/// <summary>
	/// Наносимый урон.
	/// </summary>
	[HideInInspector]
	public int Damage
	{
		get;
		private set;
	}

	/// <summary>
	/// Идентификатор.
	/// </summary>
	[HideInInspector]
	public int Id
	{
		get;
		private set;
	}

	/// <summary>
	/// Является снаряд ракетой.
	/// </summary>
	[HideInInspector]
	public bool IsRocket
	{
		get
		{
			// Every type other than Bullet counts as a rocket, including auto-aiming ones.
			return this.Type != ProjectileType.Bullet;
		}
	}

	/// <summary>
	/// Идентификатор пользователя который выстрелил.
	/// </summary>
	[HideInInspector]
	public int PlayerId
	{
		get;
		private set;
	}

	/// <summary>
	/// Скорость.
	/// </summary>
	[HideInInspector]
	public float Speed
	{
		get;
		private set;
	}

	public int TargetUserId { get; set; }

	/// <summary>
	/// Тип.
	/// </summary>
	[HideInInspector]
	public ProjectileType Type
	{
		get;
		private set;
	}

	protected Transform CameraTransform { get; private set; }

	/// <summary>
	/// Предыдущая позиция.
	/// </summary>
	protected Vector3 PrevPosition { get; set; }

	/// <summary>
	/// Тип оружия.
	/// </summary>
	public ArmoryItem ArmoryItemType { get; set; }

	/// <summary>
	/// CorrectFireTarget runs once here for any type with a target, turning it slightly before its
	/// first frame; ExtraInit lets subclasses react after all fields are set.
	/// </summary>
	public void Init(ProjectileType type, int id, int playerId, int damage, float speed, int fireTargetUserId, int armoryType)
	{
		this.Type = type;
		this.Id = id;
		this.PlayerId = playerId;
		this.Damage = damage;
		this.Speed = speed;
		this.TargetUserId = fireTargetUserId;
		this.ArmoryItemType = (ArmoryItem)armoryType;
		this.CorrectFireTarget();
		this.PlaySound(this.Transform.position, playerId == PlayerFactory.UserId);
		this.ExtraInit();
	}

	public virtual void ExtraInit()
	{
	}

	protected void ShowExplosion(Collider colisionCollider, int projectileId, Vector3 point)
	{
		switch (this.Type)
		{
		case ProjectileType.RocketWithAutoAiming:
			ProjectileFactory.Instance.ShowAutoAimingRockerExplosion(colisionCollider, projectileId, point);
			break;
		case ProjectileType.Rocket:
			ProjectileFactory.Instance.ShowRocketExplosion(colisionCollider, projectileId, point);
			break;
		case ProjectileType.Bullet:
			ProjectileFactory.Instance.ShowBulletExplosion(colisionCollider, projectileId, point);
			break;
		}
	}

	protected override void Start()
	{
		this.startTime = Time.time;
		this.lifeTime = 15f;
		this.CameraTransform = Camera.main.transform;
		this.isAfterDeath = true;
		this.PrevPosition = this.Transform.position;
	}

	protected override void Update()
	{
		if (this.Type == ProjectileType.RocketWithAutoAiming)
		{
			this.CorrectFireTarget();
		}
		this.UpdatePrevPosition();
		this.UpdateClient();
		this.UpdatePhysics();
	}

	protected virtual void UpdatePhysics()
	{
		// Only clients that are not a non-master in a room run hit checks; the other clients just
		// move the projectile for display.
		if (!PhotonNetwork.isNonMasterClientInRoom)
		{
			this.UpdateServer();
		}
		if (Time.time - this.startTime > 22.5)
		{
			ProjectileFactory.Instance.RemoveProjectile(this.Id);
		}
	}

	private void CorrectFireTarget()
	{
		if (this.AutoAimingRocketIRCMTarget != null)
		{
			Vector3 decoyPosition = this.AutoAimingRocketIRCMTarget.Position;
			Vector3 toDecoy = (decoyPosition - this.Transform.position).normalized;
			Vector3 direction = (this.Transform.forward * this.Speed).normalized;
			// Each frame the heading turns a small step toward the decoy: the correction has
			// length 1.5 per second, so at 0.02 s per frame the direction shifts by 0.03 before it
			// is renormalized.
			direction += (toDecoy - direction).normalized * Time.unscaledDeltaTime * 1.5f;
			this.Transform.forward = direction.normalized;
			return;
		}
		if (this.TargetUserId > 0)
		{
			Helicopter helicopter = PlayerFactory.GetHelicopter(this.TargetUserId);
			if (helicopter != null)
			{
				// Once the target launches a decoy, the rocket locks onto the best-matching one
				// and ProjectileFactory.RemoveFromMeProjectile is called with its id; the
				// helicopter is never followed again, because the decoy branch above returns
				// first.
				if (IRCMManager.IsHelicopterLaunchedIRCM(this.TargetUserId))
				{
					this.AutoAimingRocketIRCMTarget = IRCMManager.GetBestMatchIRCM(this.Transform.position, this.TargetUserId);
					ProjectileFactory.Instance.RemoveFromMeProjectile(this.Id);
					return;
				}
				Vector3 targetPosition = helicopter.Model.Body.position;
				Vector3 toTarget = (targetPosition - this.Transform.position).normalized;
				Vector3 direction = (this.Transform.forward * this.Speed).normalized;
				direction += (toTarget - direction).normalized * Time.unscaledDeltaTime * 1.5f;
				this.Transform.forward = direction.normalized;
			}
		}
	}

	private void PlaySound(Vector3 position, bool isLocal)
	{
		// Only rockets fired at a target play the targeting sound: without a position for the
		// local shooter, and at the launch point for everyone else.
		if (!this.IsRocket || this.TargetUserId <= 0)
		{
			return;
		}
		if (isLocal)
		{
			AudioManager.Play(AudioEvent.FireRocketWithTargeting, 1, 1f);
			return;
		}
		AudioManager.Play(AudioEvent.FireRocketWithTargeting, position);
	}

	private void UpdatePrevPosition()
	{
		if (this.isAfterDeath)
		{
			this.PrevPosition = this.Transform.position;
			this.isAfterDeath = false;
		}
	}

	private void UpdateClient()
	{
		this.Transform.Translate(this.Speed * Vector3.forward * Time.unscaledDeltaTime);
	}

	private void UpdateServer()
	{
		this.lifeTime -= Time.unscaledDeltaTime;
		Vector3 travelled = this.Transform.position - this.PrevPosition;
		// The ray spans exactly the movement since the last frame, so fast projectiles cannot skip
		// past thin colliders between frames.
		Ray ray = new Ray(this.PrevPosition, travelled);
		RaycastHit hitInfo;

        if (Physics.Raycast(ray, out hitInfo, travelled.magnitude))
        {
            // Trigger colliders are still passed to HitManager but produce no explosion.
            if (!hitInfo.collider.isTrigger)
            {
                this.ShowExplosion(hitInfo.collider, this.Id, hitInfo.point);
            }

            Assets.Scripts.Utils.HitUtils.HitManager.CheckHits(this, hitInfo);
		}
		else if (GameContent.OutWorld(this.Transform.position) || this.lifeTime <= 0f)
		{
			// Expired projectiles explode where they are. Projectiles leaving the world vanish
			// without an explosion, except nuclear missiles, which still explode.
			if (this.lifeTime <= 0f)
			{
				this.ShowExplosion(hitInfo.collider, this.Id, this.Transform.position);
			}
			else if (this.ArmoryItemType != ArmoryItem.MissileNuclear)
			{
				ProjectileFactory.Instance.RemoveProjectile(this.Id);
			}
			else
			{
				this.ShowExplosion(hitInfo.collider, this.Id, this.Transform.position);
			}
		}
		this.PrevPosition = this.Transform.position;
	}
}
