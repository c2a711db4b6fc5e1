/*
 * Shared constants and enums used across the mission code, all nested in one class so they are
 * referenced as MReference.X. Enum members carry no explicit values, so each counts up from 0 in
 * declaration order. The default value of an enum-typed field is therefore its first member, for
 * example TaskStatus.ON and TriggerStatus.ON. Reordering members changes any stored or compared
 * integer value.
 */
using UnityEngine;

namespace Assets.Scripts.MManager {
	public class MReference {
		/// <summary>
		/// These static fields are not readonly or const, so any code can reassign them at runtime.
		/// </summary>
		public static string EXTENSION_NAME = "MMISSIONEXTENSION";
		public static string MISSION_NAME = "MissionAttack";

		public enum AIType {
			ATTACK,
			DEFEND,
			RETREAT,
			NEUTRAL,
			DEFAULT,
		}

		public enum ActorSubType {
			Drop,
			Container,
		}

		public enum ActorType {
			Vehicle,        Vertibird,     Seacraft,      Submarine, 
			Aircraft,       Special,       Tank,          Human,     
			Base,           Cinema,        Artillery,     
		}

		public enum EDITOR_MODE {
			MAIN_EDITOR,
			ROUTE_EDITOR,
			ACTOR_EDITOR,
			CAMERA_EDITOR,
			TRIGGER_MODE
		}

		public enum FRACTIONS {
			NEUTRAL,
			RUS,
			USA,
		}

		public enum MEditorPopupType {
			INPUTFIELD,
			TRIGGER_TASK,
			TRIGGER_ACTORS,
			OFF,
			COMPLETE,
			NONE,
		}

		public enum MISSION_EDITOR_DIFFICULTY {
			EASY,
			NORMAL,
			HARD,
		}

		public enum MissionSoundsGameplay {
			Sirena,
			Speech,
			RadioExplosion,
		}

		public enum Move {
			Position,
			Waypoints,
			Raycast,
		}

		public enum MoveDirection {
			FORWARD,
			REVERSE,
		}

		public enum MoveState {
			Accel,
			Move,
			Slow,
			Stop,
		}

		public enum MoveType {
			BASIC,
			LOOP,
			None,
		}

		public enum ROUTE_EDITOR_DIFFICULTY {
			EASY,
			NORMAL,
			HARD,
		}

		public enum ROUTE_EDITOR_MODE {
			ADD_POINTS,
			ONE_POSITION,
			SELECT_ROUTE,
			BUTTON_MODE,
			CAMERA_MODE,
			TRIGGER_MODE,
		}

		public enum RuleType {
			TIME,
			TIMEWIN,
			AMOUNT,
			AMOUNTLOOSE,
			OBJECT,
			TARGET,
			ZONE,
		}

		public enum Shoot {
			Target,
			Aim,
		}

		/// <summary>
		/// MTaskInstance and MTrigger set and compare these values directly. A task field left
		/// unassigned reads as ON.
		/// </summary>
		public enum TaskStatus {
			ON,
			CREATE,
			OFF,
			COMPLETE,
			FAIL,
		}

		public enum TaskType {
			ACTIVE,
			WAITING,
			ATTACK,
			DEFEND,
			GROUNDHOLDERS,
			SEAHOLDERS,
			CAPTURE,
			TRIGGER,
		}

		/// <summary>
		/// MTrigger.Update branches on ON, TRIGGERED and OFF. COMPLETE and FAIL are end states that
		/// its switch ignores.
		/// </summary>
		public enum TriggerStatus {
			ON,            TRIGGERED,  OFF,
			COMPLETE,      FAIL,
		}

		public enum TriggerType {
			TRIGGER,
			TRIGGER_ALL,
			FLAG,
			CAPTURE,
		}
	}
}
