/*
 * Draws a machine-gun bullet whose body grows with distance from the camera so it stays visible
 * far away. Start stores the prefab scale and shrinks the body, Update rescales it every frame
 * before the base movement runs, and PrepareDeath shrinks it back.
 */
using UnityEngine;

/// <summary>
/// Пулемётная пуля.
/// </summary>
public class Bullet : ClientProjectileBase
{
	/// <summary>
	/// Максимальный размер ствола.
	/// </summary>
	private const float MaxWidth = 1f;

	/// <summary>
	/// Минимальный размер ствола.
	/// </summary>
	private const float MinWidth = 0.1f;

	/// <summary>
	/// Максимальная дистанция.
	/// </summary>
	private const float MaxDistance = 40000f;

	/// <summary>
	/// Масштаб ствола пули.
	/// </summary>
	private Vector3 bodyScale;

	[SerializeField]
	private ChaosEffectBullet playerBullet;

	protected override void Start()
	{
		base.Start();
		this.BodyTransform = this.Transform;
		this.BodyObject = this.BodyTransform.gameObject;
		this.bodyScale = this.BodyTransform.localScale;
		this.BodyTransform.localScale = this.bodyScale * Bullet.MinWidth;
	}

	protected override void Update()
	{
		float sqrMagnitude = (base.CameraTransform.position - this.Transform.position).sqrMagnitude;
		// The squared camera distance is divided by MaxDistance, so full width is reached at 200
		// units; at a squared distance of 20000 the width is 0.1 + 0.5 × 0.9 = 0.55.
		float width = Bullet.MinWidth + Mathf.Clamp01(sqrMagnitude / Bullet.MaxDistance) * (Bullet.MaxWidth - Bullet.MinWidth);
		this.BodyTransform.localScale = this.bodyScale * width;
		base.Update();
	}

	protected override void PrepareDeath()
	{
		base.PrepareDeath();
		this.BodyTransform.localScale = this.bodyScale * Bullet.MinWidth;
	}

	public override void ExtraInit()
	{
		if (this.playerBullet != null)
		{
			// The extra effect is switched on only for bullets fired by the local player's own
			// helicopter.
			this.playerBullet.enabled = PlayerFactory.IsMineHelicopter(this.PlayerId);
		}
	}
}
