using System;

namespace Irrelevant.Assets.Scripts.World.Players
{
	/// <summary>
	/// Аргументы для события <see cref="GameController.UserHit"/>. 
	/// </summary>
	public class UserHitEventArgs : EventArgs
	{
		/// <summary>
		/// Пользователь который совершил выстрел.
		/// </summary>
		public Helicopter Helicopter { get; set; }

		/// <summary>
		/// Пользователь в которого попали.
		/// </summary>
		public Helicopter OpponentHelicopter { get; set; }
	}
}
