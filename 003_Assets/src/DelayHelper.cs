/*
 * Runs callbacks after delays counted in unscaled time, so Time.timeScale does not affect them;
 * Add queues an entry, and Update, called each frame from elsewhere, counts each entry down and
 * runs it once.
 */
using System.Collections.Generic;
using UnityEngine;

public static class DelayHelper
{
	private static readonly List<DelayHelperData> pendingDelays = new List<DelayHelperData>();

	public static void Add(float duration, Delegates.DelegateWithManyParameters delegateWithManyParameters, object[] objects)
	{
		pendingDelays.Add(new DelayHelperData(duration, delegateWithManyParameters, objects));
	}

	public static void Update()
	{
		for (int i = 0; i < pendingDelays.Count; i++)
		{
			DelayHelperData delayHelperData = pendingDelays[i];

			// The countdown comes after this check, so a due entry fires one Update later, and a
			// duration of 0 fires on the next Update.
			if (delayHelperData.TimeLeft <= 0)
			{
				delayHelperData.DelegateWithManyParameters(delayHelperData.Parameters);
				pendingDelays.RemoveAt(i);
				// Step back so the entry that shifted into slot i is still checked.
				i--;
			}
			else
			{
				pendingDelays[i].TimeLeft -= Time.unscaledDeltaTime;
			}
		}
	}

	private class DelayHelperData
	{
		public readonly Delegates.DelegateWithManyParameters DelegateWithManyParameters;
		public readonly object[] Parameters;
		public float TimeLeft;

		public DelayHelperData(float timeLeft, Delegates.DelegateWithManyParameters delegateWithManyParameters, object[] parameters)
		{
			TimeLeft = timeLeft;
			DelegateWithManyParameters = delegateWithManyParameters;
			Parameters = parameters;
		}
	}
}
