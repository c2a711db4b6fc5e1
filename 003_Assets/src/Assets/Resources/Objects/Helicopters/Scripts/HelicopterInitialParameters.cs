using System;
using GameEngine.Data;

namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Some data need to be set in helicopter object in advanced (like username before RPC call)
    /// For such data this container object is used
    /// </summary>
    public class HelicopterInitialParameters
    {
        /// <summary>
        /// If you need to initiate helicopter with specific skin
        /// </summary>
        public Skin ModelSkin;

        public HelicopterModelType ModelType;

        /// <summary>
        /// Rank of player helicopter
        /// </summary>
        public Rank Rank;

        public Team Team;

        public int UserId;

        /// <summary>
        /// Used to set user name before helicopter creation.
        /// </summary>
        public String UserName;

        public int ProfileUserId;

        /// <summary>
        /// Held as a string, unlike the integer ids above.
        /// </summary>
        public String FacebookUserId;

        public bool HasVipStatus;

        /// <summary>
        /// No field is set here, so anything the caller skips stays at its default: null strings,
        /// zero ids and false VIP status.
        /// </summary>
        public HelicopterInitialParameters()
        {
        }
    }
}
