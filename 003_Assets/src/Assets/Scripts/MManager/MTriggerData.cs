/*
 * Serializable settings for a trigger: the actor names it watches, the resolved actors, a team and
 * the name of a task it depends on. MTriggerInstance compares _actors_names against each entering
 * actor's _uname.
 */
using System;
using GameEngine.Data;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	[Serializable]
	public class MTriggerData {
		public string[] _actors_names;
		public List<MActor> _actors;
		public Team _fraction;
		public string _depends_on_task_name;
	}
}
