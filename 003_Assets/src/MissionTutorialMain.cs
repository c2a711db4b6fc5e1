using UnityEngine;

/// <summary>
///		State for initializing mission
/// </summary>
public class MissionTutorialMain : MissionStateBase
{
	#region Constructors



	#endregion

	#region Class methods

	public override void Init(MissionManager manager)
	{
		// The player's helicopter is moved and healed before the other GUI elements are hidden.
		base.Init(manager);

		// reset player helicopter on position in tutorial
		InitMineHelicopterPosition();

		// do not show more GUI elements
		GuiManager.Instance.HideGuiElements();
	}

	private static void InitMineHelicopterPosition()
	{
		Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();

		// set position
		mineHelicopter.Transform.position = new Vector3(-340.0f, 150.0f, 1000.0f);
		// Rotation is reset first so the 160 degree turn about the up axis always gives the same
		// heading, not one added to the old rotation.
		mineHelicopter.Transform.rotation = Quaternion.identity;
		mineHelicopter.Transform.Rotate(Vector3.up, 160.0f);

		//change hp health
		mineHelicopter.HelicopterInfo.HitPoints = 100.0f;
	}

	#endregion
}
