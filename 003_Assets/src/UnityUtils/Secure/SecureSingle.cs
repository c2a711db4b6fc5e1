using System;

namespace UnityUtils.Secure
{
    /// <summary>
    /// A float kept as its bits XOR-ed with a random key that changes on every write.
    /// </summary>
    public class SecureSingle
    {
        private int key;
        private int hiddenBits;

        public SecureSingle() : this(0f)
        {
        }

        public SecureSingle(float value)
        {
            Value = value;
        }

        public float Value
        {
            get { return BitConverter.ToSingle(BitConverter.GetBytes(hiddenBits ^ key), 0); }
            set
            {
                key = SecureUtils.NextKey();
                hiddenBits = BitConverter.ToInt32(BitConverter.GetBytes(value), 0) ^ key;
            }
        }

        public static implicit operator float(SecureSingle secureSingle)
        {
            return secureSingle.Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
