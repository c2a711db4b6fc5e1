/*
 * Holds one armory item's four settings as int properties, each backed by its own SecureInt32, so
 * a read decodes the stored value and every write draws a new key.
 */
namespace UnityUtils.Secure
{
    /// <summary>
    /// Pack size and modifiers of one armory item (ArmoryItem as int), held in secure values.
    /// </summary>
    public class ArmorySettings
    {
        /// <summary>
        /// The fields are readonly, so only their Value changes, and each starts at 0 through
        /// SecureInt32's parameterless constructor.
        /// </summary>
        private readonly SecureInt32 armoryItem = new SecureInt32();
        private readonly SecureInt32 packSize = new SecureInt32();
        private readonly SecureInt32 valueModifier = new SecureInt32();
        private readonly SecureInt32 timeModifier = new SecureInt32();

        public int ArmoryItem
        {
            get { return armoryItem.Value; }
            set { armoryItem.Value = value; }
        }

        public int PackSize
        {
            get { return packSize.Value; }
            set { packSize.Value = value; }
        }

        public int ValueModifier
        {
            get { return valueModifier.Value; }
            set { valueModifier.Value = value; }
        }

        public int TimeModifier
        {
            get { return timeModifier.Value; }
            set { timeModifier.Value = value; }
        }
    }
}
