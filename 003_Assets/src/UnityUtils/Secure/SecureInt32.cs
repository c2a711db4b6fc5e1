namespace UnityUtils.Secure
{
    /// <summary>
    /// An int kept XOR-ed with a random key that changes on every write, so a memory scan for the
    /// plain value finds nothing.
    /// </summary>
    public class SecureInt32
    {
        private int key;
        private int hiddenValue;

        public SecureInt32() : this(0)
        {
        }

        public SecureInt32(int value)
        {
            Value = value;
        }

        public int Value
        {
            get { return hiddenValue ^ key; }
            set
            {
                key = SecureUtils.NextKey();
                hiddenValue = value ^ key;
            }
        }

        public static implicit operator int(SecureInt32 secureInt32)
        {
            return secureInt32.Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
