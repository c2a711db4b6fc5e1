using System.Collections.Generic;

namespace Irrelevant.Utils
{
	/// <summary>
	/// The head of a recorded game: frames per second and the players, nick by user id.
	/// </summary>
	public class VideoHeader
	{
		public float Framerate;

		public Dictionary<string, string> Players = new Dictionary<string, string>();
	}
}
