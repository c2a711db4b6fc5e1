using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;

namespace Irrelevant.Utils
{
	/// <summary>
	/// One helicopter in one recorded frame. IsVisible is false while it is shot down.
	/// </summary>
	public class HelicopterFrameData
	{
		public int UserId;

		public HelicopterModelType HelicopterModel;

		public Skin HelicopterSkin;

		public Vector3 Position;

		public Quaternion Rotation;

		public bool IsVisible;
	}
}
