/*
 * Holds every movement route in one static dictionary keyed by route name. Creating an MRoutes
 * instance resets that dictionary.
 */
using Assets.Scripts.MActions;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-
	//********************************** Маршруты движения юнитов  ******************************//
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-
	internal class MRoutes {
		public static Dictionary<string, MRouteData> _routes;

		//******************************** Constructor/Destructor ********************************//
		public MRoutes(GameObject link) {
			Init();
		}

		public void Init() {
			// This replaces the static dictionary, so constructing a second MRoutes or calling
			// Init again drops every route stored before. The constructor ignores its link
			// argument.
			_routes = new Dictionary<string, MRouteData>();
		}
	}
}
