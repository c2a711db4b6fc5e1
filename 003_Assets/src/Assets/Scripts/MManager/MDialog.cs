/*
 * Steps through grouped lines of dialogue. A group number picks which speeches are current, and an
 * index walks through them one by one. NextSpeakers or NextSpeakerById must load a group, and
 * NextSpeech must then advance at least once before Speech or Speaker read a line, because each
 * load resets the index to -1. Text comes back localized, or empty when nothing matches.
 */
using System;

using UnityEngine;
using System.Collections;
using System.Xml.Serialization;
using Assets.Scripts.Localization;

namespace Assets.Scripts.MManager
{
    [System.Serializable]
    public class MDialog
    {
        public Vector3 _target;
        public MSpeech[] _speeches;
        public float[] distances;

        public int _current_group;
        public int _current_speech;
        public System.Collections.ArrayList _current_speeches;

        public MDialog()
        {
            _current_speeches = new System.Collections.ArrayList();
            // Starting at -1 means the first NextSpeakers call loads group 0.
            _current_group = -1;
        }

        public void NextSpeakers()
        {
            _current_speeches.Clear();
            _current_speech = -1;
            _current_group++;

            for (int i = 0; i < _speeches.Length; i++)
            {
                if (_speeches[i]._group == _current_group)
                    _current_speeches.Add(_speeches[i]);
            }
        }

        public void NextSpeakerById(int id)
        {
            // Groups only move forward. An id below the current group is ignored, while an equal
            // id reloads that group from its start.
            if (_current_group > id) return;

            _current_speeches.Clear();
            _current_speech = -1;
            _current_group = id;

            for (int i = 0; i < _speeches.Length; i++)
            {
                if (_speeches[i]._group == _current_group)
                    _current_speeches.Add(_speeches[i]);
            }
        }

        public bool NextSpeech()
        {
            // With three current speeches the index goes from -1 to 0, 1 and 2, returning true
            // each time; the fourth call returns false and leaves it at 2.
            if (_current_speeches.Count - 1 > _current_speech) _current_speech++; else return false;
            return true;
        }

        public string Speaker()
        {
            if (_current_speeches.Count > 0 && _current_speeches.Count - 1 >= _current_speech)  return GetTranslated(((MSpeech)_current_speeches[_current_speech])._speaker); else return string.Empty;
        }
        public string Speech()
        {
            if (_current_speeches.Count > 0) return GetTranslated(((MSpeech)_current_speeches[_current_speech])._speech); else return string.Empty;
        }

        private string GetTranslated(string input)
        {
            LocalizationKey key;
            try
            {
                // Enum.Parse throws for a string that names no LocalizationKey member, and that is
                // turned into an empty result.
                key = (LocalizationKey)Enum.Parse(typeof(LocalizationKey), input);
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return LocalizationManager.ToLocalizedString(key);
        }
    }
}
