using System;
using System.Collections.Generic;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// A mission script as read (MMissionReader) or edited (MEditorController): its sections, with
	/// the records linked to each other by name.
	/// </summary>
	[Serializable]
	public class MMission {
		public MPlayer PLAYER = new MPlayer();
		public List<MActor> ACTORS = new List<MActor>();
		public List<MTask> TASKS = new List<MTask>();
		public List<MRule> RULES = new List<MRule>();
		public List<MTrigger> TRIGGERS = new List<MTrigger>();
		public List<MActorBehavior> BEHAVIORS = new List<MActorBehavior>();
		public List<MRouteData> ROUTES = new List<MRouteData>();
		// All speeches of the mission; a task's dialog number is a speech group.
		public MDialog DIALOG = new MDialog();

		public MMission() {
			DIALOG._speeches = new MSpeech[0];
		}
	}
}
