/*
 * Names the sections of a mission file as an enum. The trailing comments record each member's
 * implicit integer value, 0 through 19, which follow declaration order.
 */
using UnityEngine;

namespace Assets.Scripts.MManager {
	class MSpecification {
		public enum FILE {
			NAME,			//0
			VERSION,		//1
			SETTINGS,		//2

			PLAYER,			//3

			TRIGGERS,		//4			
			DESCRIPTION,	//5
			IMAGE,			//6
			TASKS,			//7
			BEHAVIORS,		//8

			RULES,			//9			
			ACTORS,			//10
			LANDSCAPE,		//11
			DEFINITIONS,	//12
			ROUTES,			//13
			DIALOGES,		//14

			L_FNAME,		//15
			L_SNAME,		//16
			L_DESCRIPTION,	//17
			L_ICON,			//18
			L_PICTURE		//19
		}

	}
}
