/*
 * A serializable record of one dialog line, holding the speaker, the spoken text, a group number
 * and a name.
 */
using UnityEngine;
using System;

namespace Assets.Scripts.MManager {
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*
	//********************************** ДИАЛОГИ В МИССИИ ****************************************//
	//-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*
	[Serializable]
	public class MSpeech {
		//**************************** Manually serialized fields ****************************//
		public string _speaker;
		//**************************** Manually serialized fields ****************************//
		public string _speech;
		//********************************** Inner data **********************************//
		public string _name;
		//********************************** Inner data **********************************//
		public int _group;

		//******************************** Constructor/Destructor ********************************//
		public MSpeech(string speaker, string speech, int group) {
			// The constructor sets only speaker, speech and group. _name stays null until it is
			// assigned elsewhere.
			_speaker = speaker;
			_speech = speech;
			_group = group;
		}
		/// <summary>
		/// The parameterless constructor leaves both strings null and _group at 0.
		/// </summary>
		public MSpeech() {}
	}
}
