using System;

namespace UnityUtils.Secure
{
    /// <summary>
    /// A double kept as its bits XOR-ed with a random key that changes on every write.
    /// </summary>
    public class SecureDouble
    {
        private long key;
        private long hiddenBits;

        public SecureDouble() : this(0d)
        {
        }

        public SecureDouble(double value)
        {
            Value = value;
        }

        public double Value
        {
            get { return BitConverter.Int64BitsToDouble(hiddenBits ^ key); }
            set
            {
                key = ((long)SecureUtils.NextKey() << 32) | (uint)SecureUtils.NextKey();
                hiddenBits = BitConverter.DoubleToInt64Bits(value) ^ key;
            }
        }

        public static implicit operator double(SecureDouble secureDouble)
        {
            return secureDouble.Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
