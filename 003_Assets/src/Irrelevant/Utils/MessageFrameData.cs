using Assets.Scripts.Utils.GameVideo;

namespace Irrelevant.Utils
{
	/// <summary>
	/// A game message of a recorded frame with the nicks it names.
	/// </summary>
	public class MessageFrameData
	{
		public GuiMessageType MessageType;

		public string[] MessageParams;
	}
}
