/*
 * Wraps a uint to give bit-level queries, the highest set bit position and a single-bit test.
 * Implicit conversions in both directions let arithmetic results stay in the wrapper.
 */
namespace DorvaTo.SignerFX
{
    internal struct ExtendedUInt32
    {
        private const uint BIT_MASK = 0x80000000;
        private const int BITS = 32;
        private uint _value;

        public int BitsCount
        {
            get
            {
                // Scans from bit 31 downward; the result is the 1-based position of the highest
                // set bit. For example, 5 (binary 101) stops at mask 4 with count 3.
                uint mask = BIT_MASK;
                int count = BITS;
                while((_value&mask) == 0)
                {
                    mask>>=1;
                    count--;
                }
                return count;
            }
        }

        public bool this[int index]
        {
            get
            {
                // Bit 0 is the least significant; 5 gives true for indices 0 and 2.
                if( (_value & (1<<index)) <= 0 )
                    return false;
                return true;
            }
        }

        private ExtendedUInt32(uint value)
        {
            this._value = value;
        }

        public static implicit operator uint( ExtendedUInt32 value )
        {
            return value._value;
        }

        public static implicit operator ExtendedUInt32(uint value)
        {
            return new ExtendedUInt32(value);
        }

        public static ExtendedUInt32 operator+(ExtendedUInt32 lhs, ExtendedUInt32 rhs)
        {
            // Sum and difference are computed on uint and converted back implicitly, so they
            // follow uint overflow rules of the surrounding checked or unchecked context.
            return lhs._value + rhs._value;
        }

        public static ExtendedUInt32 operator-(ExtendedUInt32 lhs, ExtendedUInt32 rhs)
        {
            return lhs._value - rhs._value;
        }

        public static bool operator >=(ExtendedUInt32 lhs, ExtendedUInt32 rhs)
        {
            return lhs._value >= rhs._value;
        }

        public static bool operator <=(ExtendedUInt32 lhs, ExtendedUInt32 rhs)
        {
            return lhs._value <= rhs._value;
        }

        public static ExtendedUInt32 operator<<(ExtendedUInt32 lhs, int rhs)
        {
            // C# uses only the low five bits of a uint shift count, so shifting by 33 behaves like
            // shifting by 1.
            return lhs._value << rhs;
        }
    }
}
