using System;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// How an actor moves: the routes it follows, named by the script's behaviors section.
	/// </summary>
	[Serializable]
	public class MActorBehavior {
		public string _id;
		public MWay _way;

		public MActorBehavior() {
			_way = new MWay();
		}
	}
}
