using System.Collections.Generic;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Network
{
    /// <summary>
    /// Moves the copy of another player's helicopter through the states its owner sends. Each state
    /// is shown a tenth of a second late, so that there are two states to move between; NetworkInit
    /// enables it only on such copies.
    /// </summary>
    public class NetworkRigidbody : MonoBehaviour
    {
        private const double InterpolationBackTime = 0.1;
        private const int MaxStates = 20;

        /// <summary>
        /// Oldest first.
        /// </summary>
        private readonly List<NetworkData> states = new List<NetworkData>();

        /// <summary>
        /// Keeps a copy of a state the owner sent, in the order of their times.
        /// </summary>
        public void AddState(NetworkData networkData)
        {
            int index = states.FindLastIndex(s => s.Timestamp <= networkData.Timestamp) + 1;
            states.Insert(index, new NetworkData(networkData));
            if (states.Count > MaxStates)
            {
                states.RemoveAt(0);
            }
        }

        protected void Update()
        {
            if (states.Count == 0)
            {
                return;
            }

            double shownTime = PhotonNetwork.time - InterpolationBackTime;
            NetworkData newer = states[states.Count - 1];
            if (states.Count == 1 || newer.Timestamp <= shownTime)
            {
                // Nothing newer has come: the copy stays at the last state sent.
                transform.position = newer.Position;
                transform.rotation = newer.Rotation;
                return;
            }

            int i = states.Count - 1;
            while (i > 0 && states[i - 1].Timestamp > shownTime)
            {
                i--;
            }

            NetworkData older = states[Mathf.Max(i - 1, 0)];
            newer = states[i];
            double length = newer.Timestamp - older.Timestamp;
            float t = length > 0.0001 ? Mathf.Clamp01((float)((shownTime - older.Timestamp) / length)) : 0f;
            transform.position = Vector3.Lerp(older.Position, newer.Position, t);
            transform.rotation = Quaternion.Slerp(older.Rotation, newer.Rotation, t);
        }
    }
}
