/*
 * Calls a delegate at a fixed interval, driven by the owner calling Update every frame while run
 * is true. It counts unscaled delta time, so pausing or slowing Time.timeScale does not stop it.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.MManager {
	public class MTimer {
		public TimeFunc Function;
		public delegate void TimeFunc();

		public bool run = false;

		private float timetrigger = 2.0f;

		private float curtime;
		private ArrayList _link;

		public MTimer(float limit) {
			timetrigger = limit;
		}

		public void Update() {
			if (!run) return;

			curtime += Time.unscaledDeltaTime;

			if (curtime > timetrigger) {
				// Subtracting the interval, rather than resetting to zero, keeps the overshoot.
				// With a limit of 2 and curtime at 2.1, 0.1 carries into the next interval. Only
				// one call happens per Update even if several intervals have passed.
				curtime -= timetrigger;

				if (Function != null) Function();
			}
		}
	}
}
