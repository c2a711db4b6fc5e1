/*
 * Holds prefab lists per side and category, filled in the Unity inspector, and turns an actor type
 * into numbered variant labels.
 */
using UnityEngine;
using Assets.Scripts.MManager;

namespace Assets.Scripts.MManager
{
    public class MGameObjects : MonoBehaviour
    {
        #region GAMEOBJECT LIBRARIES

        public GameObject[] RUS_VEHICLES;
        public GameObject[] RUS_TANKS;
        public GameObject[] RUS_SEACRAFTS;
        public GameObject[] RUS_SUBMARINES;
        public GameObject[] RUS_VERTIBIRDS;

        public GameObject[] USA_VEHICLES;
        public GameObject[] USA_TANKS;
        public GameObject[] USA_SEACRAFTS;
        public GameObject[] USA_SUBMARINES;
        public GameObject[] USA_VERTIBIRDS;

        public GameObject[] NEUTRAL_VEHICLES;
        public GameObject[] NEUTRAL_AIRCRAFTS;
        public GameObject[] NEUTRAL_SPECIAL;
        public GameObject[] NEUTRAL_CINEMA;
        #endregion


        /// <summary>
        /// Returns the labels "1" to n, where n is the size of one library chosen for the type.
        /// Aircraft, cinema and special use the neutral lists, and the other types use the Russian
        /// lists; the USA lists are never consulted. Types with no library (artillery, base, human)
        /// or with an empty list still get a single "1". Example: three RUS_TANKS entries give
        /// {"1","2","3"}.
        /// </summary>
        public string[] GetSubTypes(MReference.ActorType type)
        {
            int length = 0;
            switch (type)
            {
                case MReference.ActorType.Aircraft: length = NEUTRAL_AIRCRAFTS.Length; break;
                case MReference.ActorType.Artillery: break;
                case MReference.ActorType.Base: break;
                case MReference.ActorType.Cinema: length = NEUTRAL_CINEMA.Length; break;
                case MReference.ActorType.Human: break;
                case MReference.ActorType.Seacraft: length = RUS_SEACRAFTS.Length; break;
                case MReference.ActorType.Special: length = NEUTRAL_SPECIAL.Length; break;
                case MReference.ActorType.Submarine: length = RUS_SUBMARINES.Length; break;
                case MReference.ActorType.Tank: length = RUS_TANKS.Length; break;
                case MReference.ActorType.Vehicle: length = RUS_VEHICLES.Length; break;
                case MReference.ActorType.Vertibird: length = RUS_VERTIBIRDS.Length; break;
            }
            string[] result;
            if (length != 0) result = new string[length]; else result = new string[1];

            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (i + 1).ToString();
            }
            return result;
        }
    }
}
