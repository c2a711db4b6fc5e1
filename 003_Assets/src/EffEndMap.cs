/*
 * Shows one shared wall effect at the map edge for as long as callers keep requesting it. All
 * state is static: CreateWall lazily loads the prefab, aims it, moves it only when first shown or
 * when the new point is over 100 units away, and refreshes a 0.1 s timer. Update hides the wall
 * once that timer runs out in unscaled time.
 */
using UnityEngine;

public class EffEndMap : UnityBehaviour
{
	private const string Prefab = "Prefabs/eff end map";

	private const float WallRadius = 100f;

	private const float WallLifeTime = 0.1f;

	private static Transform wallTransform;

	private static float timer;

	private static bool isShowed;

	public static void CreateWall(Vector3 forward, Vector3 position)
	{
		if (wallTransform == null)
		{
			wallTransform = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load(Prefab))).transform;
		}
		wallTransform.forward = forward;
		if (!isShowed || Vector3.Distance(wallTransform.position, position) > WallRadius)
		{
			wallTransform.position = position;
		}
		if (!isShowed)
		{
			wallTransform.gameObject.SetActive(true);
			isShowed = true;
		}
		timer = WallLifeTime;
	}

	protected override void Update()
	{
		if (timer > 0f)
		{
			timer -= Time.unscaledDeltaTime;
			return;
		}
		if (wallTransform != null)
		{
			wallTransform.gameObject.SetActive(false);
		}
		if (isShowed)
		{
			isShowed = false;
		}
	}
}
