using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// Shows the mission's radio talk: StartDialog plays the speeches of one group of the mission's
	/// dialog, one after another for SPEECH_TIME seconds each, at the top of the screen. Clear hides
	/// it for the rest of the mission.
	/// </summary>
	public class MViewer {
		public static float SPEECH_TIME = 5.0f;

		public bool Clear;

		private MDialog _dialog;
		private string _speaker;
		private string _speech;
		private float _timer;

		public MViewer(MDialog dialog) {
			_dialog = dialog;
		}

		public void StartDialog(int group) {
			if (_dialog == null || _dialog._speeches == null) return;
			_dialog.NextSpeakerById(group);
			NextSpeech();
		}

		public void Update() {
			if (_speech == null) return;
			_timer -= Time.deltaTime;
			if (_timer <= 0) NextSpeech();
		}

		public void OnGUI() {
			if (Clear || string.IsNullOrEmpty(_speech)) return;
			string text = string.IsNullOrEmpty(_speaker) ? _speech : _speaker + ": " + _speech;
			GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.05f, Screen.width * 0.8f, Screen.height * 0.15f), text, GUI.skin.label);
		}

		private void NextSpeech() {
			if (_dialog.NextSpeech()) {
				_speaker = _dialog.Speaker();
				_speech = _dialog.Speech().Trim();
				_timer = SPEECH_TIME;
			}
			else {
				_speaker = null;
				_speech = null;
			}
		}
	}
}
