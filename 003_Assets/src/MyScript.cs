/*
 * Holds a public number and word that can be edited in Unity's inspector.
 */
using UnityEngine;

public class MyScript : MonoBehaviour {
	public int number = 10;
	public string word = "Hello World";
	void MyMethod () {
		int localNumber = 10;
		string localWord = "Hello World";
	}
}
