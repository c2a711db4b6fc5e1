using UnityEngine;
using GameEngine.Data;

namespace Irrelevant.Assets.Scripts.World.Players
{
	/// <summary>
	/// Детали старта для пользователя.
	/// </summary>
	public class UserStartDetails
	{
		/// <summary>
		/// Starts with no team and a respawn point at the world origin, so an unset record is
		/// recognisable by Team.Undefined.
		/// </summary>
		public UserStartDetails()
		{
			this.RespawnPoint = Vector3.zero;
			this.Team = Team.Undefined;
		}

		/// <summary>
		/// Место где воскреснет пользователь.
		/// </summary>
		public Vector3 RespawnPoint { get; set; }

		/// <summary>
		/// Команда пользователя.
		/// </summary>
		public Team Team { get; set; }
	}
}
