/*
 * Copies GameObject arrays into string-keyed dictionaries, either under generated numbered keys or
 * under the objects' own names.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.MManager {
	public class MUtils {
		public MUtils() {}

		public static void ADD(string type, GameObject[] input, Dictionary<string, GameObject> output) {
			int count = 1;
			foreach (var item in input) {
				// Keys are the type plus a 1-based index, such as "Zone1" and "Zone2".
				// Dictionary.Add throws ArgumentException if a key already exists, so filling the
				// same dictionary twice with one type throws.
				output.Add(type + count++, item);
			}
		}

		public static void ADDBYNAME(GameObject[] input, Dictionary<string, GameObject> output) {
			foreach (var item in input) {
				// Two objects with the same name make Add throw ArgumentException on the second
				// one.
				output.Add(item.name, item);
			}
		}
	}
}
