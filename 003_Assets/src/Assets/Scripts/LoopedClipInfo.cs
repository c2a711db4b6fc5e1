/*
 * Read-only record of one looping AudioSource held by AudioManager, with its fade flag and repeat
 * count.
 */
using UnityEngine;

namespace Assets.Scripts
{
	/// <summary>
	/// Информация о зацикленном звуке.
	/// </summary>
	internal class LoopedClipInfo
	{
		private AudioSource source;
		private bool needToFade;
		private int repeatTimes;

		public LoopedClipInfo(AudioSource source, bool needToFade, int repeatTimes)
		{
			this.source = source;
			this.needToFade = needToFade;
			this.repeatTimes = repeatTimes;
		}

		public AudioSource Source
		{
			get { return source; }
		}

		public bool NeedToFade
		{
			get { return needToFade; }
		}

		public int RepeatTimes
		{
			get { return repeatTimes; }
		}

		public float WholePlayingTime
		{
			// Fade duration: a 4 s clip with 2 repeats gives 8 s. It reads source.clip, so the
			// source must still exist.
			get { return source.clip.length * repeatTimes; }
		}
	}
}
