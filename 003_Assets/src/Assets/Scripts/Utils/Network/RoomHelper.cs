/*
 * Short string keys name the custom properties a room carries, and two extension methods read and
 * write those properties in the room's customProperties table by key, without type checking beyond
 * a cast on read.
 */
namespace Assets.Scripts.Utils.Network {
	using UnityEngine;

	using ExitGames.Client.Photon;

	public static class RoomHelper {
		public const string CanJoinGameAttribute   = "cjg";
		public const string GameTimeAttribute      = "gtm";
		public const string GameTypeAttribute      = "gtp";
		public const string JoinTimeAttribute      = "jt";
		public const string MapAttribute           = "m";
		public const string NameAttribute          = "n";
		public const string OwnerExperienceAttribute       = "oe";
		public const string RoundStakeAttribute    = "rs";
		public const string ServerLevelAttribute   = "l";
		public const string ServerTypeAttribute    = "tp";
		public const string StartGameTimeAttribute = "sgt";
		public const string AllowSpectatorAttribute = "asa";
		public const string GameCost = "gc";

		/// <summary>
		/// A missing key yields default(TResult), so 0 for int and null for string; a present value
		/// is cast from object, so a stored value of another type, such as a long read as int,
		/// throws InvalidCastException.
		/// </summary>
		public static TResult GetAttribute<TResult>(this RoomInfo roomInfo, string attributeName) {
			return roomInfo.customProperties.ContainsKey(attributeName)
				? (TResult)roomInfo.customProperties[attributeName]
				: default(TResult);
		}

		/// <summary>
		/// Overwrites an existing key or adds a new one, so repeated calls with one name keep only
		/// the last value.
		/// </summary>
		public static void SetAttribute<TAttributeValue>(this RoomInfo roomInfo, string attributeName, TAttributeValue value) {
			if (roomInfo.customProperties.ContainsKey(attributeName)) {
				roomInfo.customProperties[attributeName] = value;
			} else {
				roomInfo.customProperties.Add(attributeName, value);
			}
		}
	}
}
