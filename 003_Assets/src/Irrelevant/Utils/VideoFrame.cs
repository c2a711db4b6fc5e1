using System.Collections.Generic;

namespace Irrelevant.Utils
{
	/// <summary>
	/// One recorded frame: where every helicopter is, and what happened in it.
	/// </summary>
	public class VideoFrame
	{
		public readonly List<HelicopterFrameData> HelicopterFrameDatas;

		public readonly List<ExplosionFrameData> FrameExplosions;

		public readonly List<MessageFrameData> FrameMessages;

		public readonly List<AutoAimingRocketFrameData> StartedAutoAimingRockets;

		private readonly Dictionary<int, float> ratingTable;

		public VideoFrame(List<HelicopterFrameData> helicopterFrameDatas, List<ExplosionFrameData> frameExplosions, List<MessageFrameData> frameMessages,
			List<AutoAimingRocketFrameData> startedAutoAimingRockets, Dictionary<int, float> ratingTable)
		{
			HelicopterFrameDatas = helicopterFrameDatas;
			FrameExplosions = frameExplosions;
			FrameMessages = frameMessages;
			StartedAutoAimingRockets = startedAutoAimingRockets;
			this.ratingTable = ratingTable;
		}

		/// <summary>
		/// Rating by user id, only in the frames where the table changed; null in the others.
		/// </summary>
		public Dictionary<int, float> GetRatingTable()
		{
			return ratingTable;
		}
	}
}
