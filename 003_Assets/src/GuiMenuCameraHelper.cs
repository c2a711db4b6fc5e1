/*
 * Drives the menu camera object's rotation and the main camera's distance from it, using static
 * state shared by every caller. An AnimateCameraRotation overload records start and end rotations,
 * a delay and a duration, and arms a one-shot animation. Each Update call then advances the delay
 * and then the progress in unscaled time, and slerps the camera object between the two rotations.
 * Once the animation has finished, Update falls back to spinning around the world Y axis at the
 * speed set by StartRotation, until StopRotation sets it to zero. Neither motion advances unless
 * Update is called.
 */
using Assets.Scripts.Device;
using UnityEngine;

public static class GuiMenuCameraHelper
{
	private static float animationProgress;

	private static float animationTime;

	private static float delay;

	private static float delayProgress;

	private static bool needToRotateAnimation;

	private static Quaternion quaternionFrom;

	private static Quaternion quaternionTo;

	private static float rotationSpeed;

	public static bool IsCompleted => animationProgress >= animationTime;

	/// <summary>
	/// A zero duration gives 1, so the slerp goes straight to the target instead of dividing by
	/// zero; progress 0.25 of 1.0 gives 0.25.
	/// </summary>
	private static float AnimationPercentage => (!(animationTime == 0f)) ? (animationProgress / animationTime) : 1f;

	private static bool IsDelayCompleted => delayProgress >= delay;

	/// <summary>
	/// Calling again overwrites any animation in progress and resets both counters, so the delay
	/// runs again from zero.
	/// </summary>
	public static void AnimateCameraRotation(Quaternion quaternionFromParameter, Quaternion quaternionToParameter, float delayParameter, float animationTimeParameter)
	{
		quaternionFrom = quaternionFromParameter;
		quaternionTo = quaternionToParameter;
		delay = delayParameter;
		animationTime = animationTimeParameter;
		delayProgress = 0f;
		animationProgress = 0f;
		needToRotateAnimation = true;
	}

	/// <summary>
	/// Angle overloads build rotations about the Y axis only, with no pitch or roll.
	/// </summary>
	public static void AnimateCameraRotation(float angleInDegreesFromParameter, Quaternion quaternionToParameter, float delayParameter, float animationTimeParameter)
	{
		Quaternion quaternionFromParameter = Quaternion.Euler(0f, angleInDegreesFromParameter, 0f);
		AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, animationTimeParameter);
	}

	public static void AnimateCameraRotation(float angleInDegreesFromParameter, float angleInDegreesToParameter, float delayParameter, float animationTimeParameter)
	{
		Quaternion quaternionFromParameter = Quaternion.Euler(0f, angleInDegreesFromParameter, 0f);
		Quaternion quaternionToParameter = Quaternion.Euler(0f, angleInDegreesToParameter, 0f);
		AnimateCameraRotation(quaternionFromParameter, quaternionToParameter, delayParameter, animationTimeParameter);
	}

	/// <summary>
	/// Starts from the camera object's current rotation, so an interrupted animation continues from
	/// wherever the camera is.
	/// </summary>
	public static void AnimateCameraRotationTo(float angleInDegreesToParameter, float duration, float delayParameter = 0f)
	{
		Quaternion rotation = GuiMenuManager.Instance.CameraObject.transform.rotation;
		Quaternion quaternionToParameter = Quaternion.Euler(0f, angleInDegreesToParameter, 0f);
		AnimateCameraRotation(rotation, quaternionToParameter, delayParameter, duration);
	}

	/// <summary>
	/// Does nothing when the menu manager or its camera object is missing.
	/// </summary>
	public static void AnimateCameraRotationTo(GameDialog nextDialog, float duration, float delayParameter = 0f)
	{
		if (GuiMenuManager.Instance != null && GuiMenuManager.Instance.CameraObject != null)
		{
			Quaternion rotation = GuiMenuManager.Instance.CameraObject.transform.rotation;
			Quaternion quaternionToParameter = Quaternion.Euler(0f, GetInitialCameraRotationInDegreesForMenu(nextDialog), 0f);
			AnimateCameraRotation(rotation, quaternionToParameter, delayParameter, duration);
		}
	}

	public static float GetInitialCameraRotationInDegreesForMenu(GameDialog gameDialog)
	{
		// Dialogs not listed below use a yaw of -30 degrees.
		float result = -30f;
		switch (gameDialog)
		{
		case GameDialog.MainMenu:
			result = 0f;
			break;
		case GameDialog.Helicopter:
			result = -50f;
			break;
		case GameDialog.Shop:
			result = -20f;
			break;
		case GameDialog.Armory:
			result = 0f;
			break;
		case GameDialog.UpgradeBonus:
			result = 20f;
			break;
		case GameDialog.Profile:
			result = -20f;
			break;
		case GameDialog.Multiplayer:
			result = -50f;
			break;
		}
		return result;
	}

	public static float GetRotationSpeed(GameDialog gameDialog)
	{
		// Used as degrees per second, because Update scales it by unscaled frame time before
		// RotateCamera; unlisted dialogs get 0.5.
		float result = 0.5f;
		switch (gameDialog)
		{
		case GameDialog.MainMenu:
			result = 0.5f;
			break;
		case GameDialog.Helicopter:
			result = 2f;
			break;
		case GameDialog.Shop:
			result = 5f;
			break;
		}
		return result;
	}

	public static void MoveCameraCloser(float delta)
	{
		float stepFraction = 0.02f;
		// Each step covers 2% of the current offset per unit of delta, so positive delta moves
		// closer; at distance 50, delta 1 moves 1 unit, leaving 49.
		Vector3 toCameraObject = GuiMenuManager.Instance.CameraObject.transform.position - Camera.main.gameObject.transform.position;
		float speed = 1f;
		// The nearest allowed distance is 20 for the Hd version and 30 otherwise.
		float minDistance = ((Profile.ProfileData.EffectiveVersionType != VersionType.Hd) ? 30f : 20f);
		float maxDistance = 60f;
		// Moves only inside [minDistance, maxDistance], or back toward that range from outside it.
		if ((Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) <= maxDistance && Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) >= minDistance) || (Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) > maxDistance && delta > 0f) || (Vector3.Distance(GuiMenuManager.Instance.CameraObject.transform.position, Camera.main.gameObject.transform.position) < minDistance && delta < 0f))
		{
			Camera.main.gameObject.transform.position += toCameraObject * delta * speed * stepFraction;
		}
	}

	public static void MoveCameraHigher(float delta)
	{
		float x = GuiMenuManager.Instance.CameraObject.transform.localRotation.eulerAngles.x;
		// Euler x comes back in 0 to 360; values above 180 are remapped, so 350 becomes -10, which
		// keeps pitch within -30 to 0.
		if (x > 180f)
		{
			x -= 360f;
		}
		// Returns unless delta points back inside the range: positive delta only while x is below
		// 0, negative only while x is above -30.
		if ((!(delta > 0f) || !(x < 0f)) && (!(delta < 0f) || !(x > -30f)))
		{
			return;
		}
		// Clamps the step to land on a limit; x of -5 with delta 10 becomes delta 5, ending at 0.
		if (x + delta > 0f)
		{
			delta = 0f - x;
		}
		if (x + delta < -30f)
		{
			delta = -30f - x;
		}
		GuiMenuManager.Instance.CameraObject.transform.Rotate(new Vector3(delta, 0f, 0f));
	}

	public static void RotateCamera(float angleInDegreesDeltaParameter)
	{
		// Space.World keeps the spin about the vertical axis even while the camera is pitched.
		GuiMenuManager.Instance.CameraObject.transform.Rotate(new Vector3(0f, angleInDegreesDeltaParameter, 0f), Space.World);
	}

	public static void StartRotation(float speed)
	{
		rotationSpeed = speed;
	}

	public static void StartRotation(GameDialog dialog)
	{
		StartRotation(GetRotationSpeed(dialog));
	}

	public static void StopRotation()
	{
		rotationSpeed = 0f;
	}

	public static void Update()
	{
		// A timed animation takes precedence; the continuous spin resumes only after the flag is
		// cleared.
		if (needToRotateAnimation)
		{
			UpdateTime();
			UpdateCamera();
		}
		else if (GuiMenuManager.Instance != null && rotationSpeed != 0f && GuiMenuManager.Instance.CameraObject != null)
		{
			RotateCamera(rotationSpeed * Time.unscaledDeltaTime);
		}
	}

	private static void UpdateCamera()
	{
		// During the delay the camera is left as it is, not snapped to the start rotation.
		if (IsDelayCompleted && GuiMenuManager.Instance.CameraObject != null)
		{
			GuiMenuManager.Instance.CameraObject.transform.rotation = Quaternion.Slerp(quaternionFrom, quaternionTo, AnimationPercentage);
		}
	}

	private static void UpdateTime()
	{
		// The flag clears one call after progress reaches the end, after the final slerp at 1 has
		// been applied.
		if (!IsCompleted)
		{
			if (IsDelayCompleted)
			{
				animationProgress += Time.unscaledDeltaTime;
				if (animationProgress > animationTime)
				{
					// Clamping makes the last frame land exactly on the target rotation.
					animationProgress = animationTime;
				}
			}
			else
			{
				// Time left over on the frame that ends the delay is not carried into the
				// animation progress.
				delayProgress += Time.unscaledDeltaTime;
			}
		}
		else
		{
			needToRotateAnimation = false;
		}
	}
}
