using UnityEngine;

namespace Irrelevant.Assets.Scripts.World.Players
{
	/// <summary>
	/// Содержит рейтинг и данные для подсчета рейтинга пользователя.
	/// </summary>
	public class RatingRecord
	{
		/// <summary>
		/// Количество смертей пользователя.
		/// </summary>
		public int DeathCount;

		/// <summary>
		/// Количество попаданий пользователя.
		/// </summary>
		public int HitCount;

		/// <summary>
		/// Последняя позиция в которой был запущен таймер.
		/// </summary>
		public Vector3 LastPosition;

		/// <summary>
		/// Рейтинг пользователя.
		/// </summary>
		public float Rating;

		/// <summary>
		/// Возможно ли попадения в пользователя.
		/// </summary>
		public bool IsAvailable;
	}
}
