/*
 * A background thread repeatedly sleeps for 500 ms and compares the measured TickCount interval
 * with that expected sleep, and it raises a flag after enough net deviations. Update, on the main
 * thread, sees the flag, invokes the callback and disables the component. Start must come before
 * Restart or Stop, since both use the static instance it sets.
 */
namespace Fenlezo.UnityUtils.Security
{
	using System;
	using System.Threading;
	using UnityEngine;
	using Debug = UnityEngine.Debug;

	public class SpeedHackDetector : MonoBehaviour
	{
		const int SleepTime = 500;
		const int DetectTimes = 5;
		const float HackThreshold = 0.2f;

		static SpeedHackDetector instance;
		System.Action hackDetected;
		volatile bool isHackDetected;
		volatile bool isRunning = false;
		volatile int hackedTimes = 0;
		volatile Thread thread = null;

		public static void Start(MonoBehaviour monoBehaviour, System.Action detected)
		{
			instance = monoBehaviour.gameObject.AddComponent<SpeedHackDetector>();
			instance.hackDetected = detected;
			instance.StartDetection();
		}

		public static void Restart(System.Object o)
		{
			instance.enabled = true;
			instance.StartDetection();
		}

		public static void Stop()
		{
			instance.StopDetection();
			instance.enabled = false;
		}

		protected void Update()
		{
			if (isHackDetected)
			{
				// The delegate is copied to a local before the null check.
				System.Action hackDetected = this.hackDetected;
				if (hackDetected != null)
					hackDetected();
				isHackDetected = false;
				// A disabled component gets no Update calls until Restart re-enables it.
				enabled = false;
			}
		}

		void StopDetection()
		{
			if (thread != null)
			{
				// Clearing the flag only ends the loop after its current sleep; the thread is not
				// joined.
				isRunning = false;
				thread = null;
			}
		}

		void OnHackDetected()
		{
			isHackDetected = true;
			StopDetection();
		}

		void StartDetection()
		{
			if (thread == null)
			{
				isHackDetected = false;
				hackedTimes = 0;
				isRunning = true;
				thread = new Thread(new ParameterizedThreadStart(this.Detecting));
				thread.Start();
			}
		}

		void Detecting(System.Object o)
		{
			while (isRunning)
			{
				int beginTick = System.Environment.TickCount;
				Thread.Sleep(SleepTime);
				int endTick = System.Environment.TickCount;
				// For example, a measured 700 ms gives 1.4, which deviates by 0.4 (above 0.2) and
				// counts as a hit.
				float times = (float)(endTick - beginTick) / (float)SleepTime;

				if (Math.Abs(1 - times) > HackThreshold)
				{
					hackedTimes++;
					if (hackedTimes >= DetectTimes)
					{
						OnHackDetected();
						break;
					}
				}
				else if (hackedTimes > 0)
				{
					// Normal intervals cancel earlier hits, so only five net hits trigger
					// detection.
					hackedTimes--;
				}
			}
		}
	}
}
