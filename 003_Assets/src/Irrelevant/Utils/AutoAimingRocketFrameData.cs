namespace Irrelevant.Utils
{
	/// <summary>
	/// A homing rocket fired in a recorded frame, from one helicopter at another.
	/// </summary>
	public class AutoAimingRocketFrameData
	{
		public int Id;

		public int SentUserId;

		public int TargetUserId;
	}
}
