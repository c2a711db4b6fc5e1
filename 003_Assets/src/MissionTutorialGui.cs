using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
///     For GUI rendering, including updating/starting/finishing missions
/// </summary>
public class MissionTutorialGui : UnityBehaviour, IGui
{
	#region Class methods

	/// <summary>
	///     For GUI rendering
	/// </summary>
	public void OnGUI()
	{
		// Mission screens are drawn only when game content exists and is not paused.
		if (GameContent.Instance != null && !GameContent.Instance.IsPaused)
		{
			MissionManager.Instance.DrawGUI();
		}
	}

	#endregion
}
