/*
 * Builds a static map of zone GameObjects from the MGameTargets component on a linked object, and
 * resolves zone keys to world positions. The constructor stores the link and runs Init, which
 * fills the map through MUtils.ADD. Because the map is static, GetPosition works without an
 * instance, but only after some MTargets has been constructed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*
	//********************************** Объекты страны ******************************************//
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*
	internal class MTargets {
		private GameObject _link;
		private MGameTargets _reference;

		public static Dictionary<string, GameObject> _zones;

		private static Vector3 temp;
		private static GameObject _zone;

		//******************************** Constructor/Destructor ********************************//
		public MTargets(GameObject link) {
			_link = link;
			Init();
		}

		/// <summary>
		/// An unknown key returns the zero vector. TryGetValue resets the shared _zone to null on a
		/// miss, so a zone found by an earlier call is never returned again.
		/// </summary>
		public static Vector3 GetPosition(string input) {
			temp = new Vector3();
			_zones.TryGetValue(input, out _zone);
			if (_zone != null) return _zone.transform.position;
			return new Vector3();
		}

		public void Init() {
			// The linked object must carry an MGameTargets component, because Zones reads its
			// _zones array right away.
			_reference = (MGameTargets)_link.GetComponent("MGameTargets");
			_zones = new Dictionary<string, GameObject>();

			Zones();
		}

		public void Zones() {
			// Keys follow array order: the first zone becomes "Zone1", the second "Zone2", and so
			// on.
			MUtils.ADD("Zone", _reference._zones, _zones);
		}
	}
}
