/*
 * Holds one snapshot of a helicopter's network state: pose, aim point, fire and activation flags,
 * visibility, armory item, order and timestamp. The copy constructor copies all eleven fields, and
 * because each one is a value type, the new snapshot shares no state with its source.
 */
using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network
{
    public class NetworkData
    {
        public Quaternion BodyRotation;
        public Vector3 CrossHairPoint;
        public bool IsFireBullet;
        public bool IsFireRocket;
        public bool IsActiveActivate;
        public Vector3 Position;
        public Quaternion Rotation;
        public float Timestamp;
        public int UserOrder;
        public bool Visible;
        public int ArmoryItem;

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public NetworkData()
        {
            
        }

        public NetworkData(NetworkData networkData)
        {
            BodyRotation = networkData.BodyRotation;
            CrossHairPoint = networkData.CrossHairPoint;
            IsFireBullet = networkData.IsFireBullet;
            IsFireRocket = networkData.IsFireRocket;
            Position = networkData.Position;
            Rotation = networkData.Rotation;
            UserOrder = networkData.UserOrder;
            Timestamp = networkData.Timestamp;
            Visible = networkData.Visible;
            ArmoryItem = networkData.ArmoryItem;
            IsActiveActivate = networkData.IsActiveActivate;
        }
    }
}
