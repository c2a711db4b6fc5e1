using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.GroundObjects.Scripts
{
	/// <summary>
	/// One waypoint of a ground vehicle's route: its number in the route and its place.
	/// </summary>
	public class Route
	{
		public int Order;

		public Vector3 Position;
	}
}
