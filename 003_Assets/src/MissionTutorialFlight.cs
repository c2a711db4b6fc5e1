using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
///     Mission for help user to practice flight controlls
/// </summary>
public class MissionTutorialFlight : MissionStateBase
{
	#region Class members

	/// <summary>
	/// Text shown in the label, chosen once in Init by platform.
	/// </summary>
	private GUIContent labelContent = new GUIContent();
	private bool isCurrentMission;
	/// <summary>
	/// Set by the mobile button or the N key; the mission ends on the next OnUpdate after it is
	/// set.
	/// </summary>
	private bool isEnough;          // needs to show actions before complete tutorial
	private Rect labeTextRect;
	private bool animateLabelSlide = false;
	private float forceAnimateHeight;

	#endregion

	#region Constructors



	#endregion

	#region Class methods

	/// <summary>
	///     Should be called by Initializer
	/// </summary>
	/// <param name="manager"></param>
	public override void Init(MissionManager manager)
	{
		base.Init(manager);

		// start description text
		if (Version.IsMobileOs)
		{
			labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialFreeFlight);
		}
		else
		{
			labelContent.text = LocalizationManager.ToLocalizedString(LocalizationKey.TutorialKeyboardFreeFlight);
		}

		// Starts slide label animation
		MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

		// mark mission as current
		isCurrentMission = true;
	}

	/// <summary>
	///     For GUI stuff
	/// </summary>
	public override void OnGUI()
	{
		// Once the mission has ended, nothing more is drawn or handled here.
		if (!isCurrentMission)
		{
			return;
		}

		// show label GUI
		GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);

		// test mobile version 
		if (Version.IsMobileOs && !(animateLabelSlide) && MissionDescriptionTutorial.ButtonNext())
		{
			isEnough = true;
		}

		// While the slide animation runs the mobile next button is held back, so the player can't
		// finish before the text is in place.
		if (animateLabelSlide)
		{
			animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
		}
	}

	public override void OnUpdate()
	{
		if (!isCurrentMission)
		{
			return;
		}

		// has user learned everything?
		if (isEnough)
		{
			// mark mission as no longer current
			isCurrentMission = false;

			// inform manager that mission is complete
			OnMissionStateEnded(new System.EventArgs());
		}

		// Checked after the isEnough test, so pressing N ends the mission one update later.
		if (Input.GetKey(KeyCode.N))
		{
			// skip to mission end
			isEnough = true;
		}
	}

	#endregion
}
