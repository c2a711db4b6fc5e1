/*
 * Builds a snapshot of one room for the menu from the room's name, player counts and custom
 * properties read through RoomHelper. It reports whether the room is full and whether a player of
 * a given experience may join it.
 */
namespace Irrelevant.Assets.Scripts.Utils.Network {
	using System;

	using global::Assets.Scripts.Utils.Network;
	using global::Irrelevant.Assets.Scripts.Menu;

	using UnityUtils.Secure;

	public class ServerInformation : EventArgs {
		private const Char ServerInformationDelimiter = (Char)0x2002;

		public ServerInformation() {}

		/// <summary>
		/// Properties absent from the room come back as 0 or null, so Map and GameType get whatever
		/// enum value 0 is and Name is null.
		/// </summary>
		public ServerInformation(RoomInfo roomInfo) : base() {
			this.GameTime           = roomInfo.GetAttribute<int>(RoomHelper.GameTimeAttribute);
			this.RoundStake         = roomInfo.GetAttribute<Int32>(RoomHelper.RoundStakeAttribute);
			this.OwnerExperience    = roomInfo.GetAttribute<int>(RoomHelper.OwnerExperienceAttribute);
			this.GameType           = (GameType) roomInfo.GetAttribute<int>(RoomHelper.GameTypeAttribute);
			this.Map                = (Level)roomInfo.GetAttribute<int>(RoomHelper.MapAttribute);
			this.Name               = roomInfo.GetAttribute<string>(RoomHelper.NameAttribute);
			this.RoomName           = roomInfo.name;
			this.ConnectedPlayers   = roomInfo.playerCount;
			this.MaxConnections     = roomInfo.maxPlayers - 1; // except master client slot
			this.GameCost = new SecureInt32(roomInfo.GetAttribute<Int32>(RoomHelper.GameCost));
		}

		public Int32 ConnectedPlayers {get;set;}
		public Int32 GameTime {get;set;}
		public SecureInt32 GameCost { get; set; }
		public GameType GameType {get;set;}
		/// <summary>
		/// Adds back the slot subtracted in the constructor: maxPlayers 8 gives MaxConnections 7,
		/// and the room is full once playerCount reaches 8.
		/// </summary>
		public Boolean HasMaxConnections {
			get {return this.ConnectedPlayers >= this.MaxConnections + 1;}
		}
		public Level Map {get;set;}
		public String Name { get; set; }
		public String RoomName { get; private set; }
		public Int32 MaxConnections {get;set;}
		public Int32 OwnerExperience {get;set;}
		public Int32 RoundStake {get;set;}

		/// <summary>
		/// A player's rank may be at most one below the owner's: owner rank 5 accepts player rank 4
		/// (4 + 1 &gt;= 5) but not 3. Rooms whose map or game type is NotImplemented are refused
		/// whatever the rank.
		/// </summary>
		public Boolean IsGameAvailableForPlayer(Int32 experience) {
			var ownerRank = (int)RankHelper.GetRankByExperience(this.OwnerExperience);
			var playerRank = (int)RankHelper.GetRankByExperience(experience);

			return playerRank + 1 >= ownerRank
				&& this.Map != Level.NotImplemented
				&& this.GameType != GameType.NotImplemented;
		}
	}
}
