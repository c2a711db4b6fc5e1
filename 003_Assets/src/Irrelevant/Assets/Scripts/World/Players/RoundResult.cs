using Assets.Resources.Objects.Helicopters.Scripts;
using GameEngine.Data;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.World.Players
{
	/// <summary>
	/// Результат раунда для броадкаста.
	/// </summary>
	public class RoundResult
	{
		/// <summary>
		/// Количество смертей.
		/// </summary>
		public int DeathCount { get; set; }

		/// <summary>
		/// Опыт.
		/// </summary>
		public float Experience { get; set; }

		/// <summary>
		/// Количество попаданий.
		/// </summary>
		public int HitCount { get; set; }

		/// <summary>
		/// Количество денег заработанных пользователем.
		/// </summary>
		public int Money { get; set; }

		/// <summary>
		/// Модель вертолета пользователя.
		/// </summary>
		public HelicopterModelType? HelicopterModel { set; get; }

		/// <summary>
		/// Rank of the player reported together with the round result.
		/// </summary>
		public Rank Rank { get; set; }

		/// <summary>
		/// Идентификатор команды пользователя.
		/// </summary>
		public Team Team { get; set; }

		/// <summary>
		/// Colour used to draw this player in the results.
		/// </summary>
		public Color UserColor { get; set; }

		/// <summary>
		/// Имя пользователя.
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// Profile identifier of the player in the game's own account system.
		/// </summary>
		public int ProfileUserId { get; set; }

		/// <summary>
		/// Facebook identifier of the player, stored as a string unlike the integer profile and
		/// Game Center identifiers.
		/// </summary>
		public string FacebookUserId { get; set; }

		public int GameCenterUserId { get; set; }
	}
}
