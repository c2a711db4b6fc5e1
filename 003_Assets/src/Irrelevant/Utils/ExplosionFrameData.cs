using Assets.Scripts.Utils.GameVideo;
using UnityEngine;

namespace Irrelevant.Utils
{
	/// <summary>
	/// An explosion or a countermeasure start in a recorded frame. Params[0] holds the rocket id of
	/// a rocket explosion and the owner's user id of a countermeasure.
	/// </summary>
	public class ExplosionFrameData
	{
		public ExplosionType ExplosionType;

		public Vector3 Position;

		public string[] Params;
	}
}
