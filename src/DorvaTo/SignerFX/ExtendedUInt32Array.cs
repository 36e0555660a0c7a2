/*
 * Unsigned multi-word integer stored as ExtendedUInt32 words, least significant first, with
 * addition, subtraction, comparison, shifts and trimming. The +, -, << and ~ operators change the
 * left operand in place (replacing its array when it grows or shrinks) and return it, so callers
 * that need the old value must Clone it first.
 */
using System;

namespace DorvaTo.SignerFX
{
    internal sealed class ExtendedUInt32Array
    {
        /// <summary>
        /// Top bit of a word, 0x80000000; BITS is 32, the width of a word.
        /// </summary>
        private const UInt32 BIT_MASK = 0x1u << (BITS - 1);
        private const Int32 BITS = sizeof(UInt32) << 3;

        private ExtendedUInt32[] _value;

        public Int32 Length
        {
            get { return _value.Length; }
        }

        public Int32 BitsCount
        {
            get
            {
                // For two words whose top one is nonzero, the count is 32 plus the BitsCount that
                // top word reports.
                Int32 significance = ExtendedUInt32Array.significance(this._value);

                return (significance - 1) * BITS + this._value[significance - 1].BitsCount;
            }
        }

        public ExtendedUInt32 this[Int32 index]
        {
            get { return _value[index]; }
            set { _value[index] = value; }
        }

        /// <summary>
        /// An empty array throws ArgumentOutOfRangeException; the given array is kept, not copied,
        /// so later changes through either reference are shared.
        /// </summary>
        public ExtendedUInt32Array(ExtendedUInt32[] value)
        {
            if (0 == value.Length)
            {
                throw new ArgumentOutOfRangeException();
            }
            this._value = value;
        }

        public ExtendedUInt32Array()
        {
            this._value = new ExtendedUInt32[] { 0 };
        }

        /// <summary>
        /// Hands out the internal array itself, not a copy.
        /// </summary>
        public static implicit operator ExtendedUInt32[](ExtendedUInt32Array value)
        {
            return value._value;
        }

        public static implicit operator ExtendedUInt32Array(ExtendedUInt32[] value)
        {
            return new ExtendedUInt32Array(value);
        }

        public static implicit operator UInt32[](ExtendedUInt32Array value)
        {
			ExtendedUInt32[] extUInt32Value = value;
            return Array.ConvertAll<ExtendedUInt32, UInt32>(extUInt32Value, element => element);
        }

        /// <summary>
        /// Converts element by element and then goes through the array constructor, so an empty
        /// UInt32 array throws.
        /// </summary>
        public static implicit operator ExtendedUInt32Array(UInt32[] value)
        {
            return Array.ConvertAll<UInt32, ExtendedUInt32>(value, element => element);
        }

        public static ExtendedUInt32Array operator +(ExtendedUInt32Array lhs, ExtendedUInt32Array rhs)
        {
            // Сперва позаботимся о суммарной длине
            if (lhs.Length < rhs.Length)
            {
                // Resizing pads the new high words with zero.
                Array.Resize(ref lhs._value, rhs.Length);
            }

            Int32 carryFlag = 0;
            for (Int32 index = 0; index < lhs.Length; index++)
            {
                // Each step adds in 64 bits; e.g. 0xFFFFFFFF + 1 gives 0x100000000, storing word 0
                // and a carry of 1 taken from bit 32.
                UInt64 res = (UInt64)(UInt32)lhs[index]
                    + (UInt64)(UInt32)(rhs.Length > index ? rhs[index] : (ExtendedUInt32)0)
                    + (UInt64)carryFlag;
                lhs[index] = (UInt32)res;
                carryFlag = (Int32)(((res & 0x100000000) >> BITS) & 0x1);
            }
            if (carryFlag == 1)
            {
                // A carry out of the top word grows the array by one word holding 1.
                if (lhs.Length < (lhs.Length + 1))
                {
                    Array.Resize(ref lhs._value, lhs.Length + 1);
                }
                lhs[lhs.Length - 1] = 1;
            }
            return lhs;
        }

        public static ExtendedUInt32Array operator -(ExtendedUInt32Array lhs, ExtendedUInt32Array rhs)
        {
            // Сперва позаботимся об очевидных условиях
            if (lhs.Length < rhs.Length)
            {
                // The left operand must have at least as many words as the right.
                throw new ArgumentException();
            }

            Int32 carryFlag = 0;
            for (Int32 index = 0; index < lhs.Length; index++)
            {
                // A negative step wraps in 64 bits with bit 32 set, e.g. 0 - 1 gives word
                // 0xFFFFFFFF and a borrow of 1.
                UInt64 res = (UInt64)(UInt32)lhs[index]
                    - (UInt64)(UInt32)(rhs.Length > index ? rhs[index] : (ExtendedUInt32)0)
                    - (UInt64)carryFlag;
                lhs[index] = (UInt32)res;
                carryFlag = (Int32)(((res & 0x100000000) >> BITS) & 0x1);
            }
            // Результат положителен, а значит carry flag всегда равен 0
            if (carryFlag == 1)
            {
                // A final borrow means rhs was larger; by then every word of lhs has already been
                // overwritten.
                throw new ArgumentException();
            }
            return lhs;
        }

        public static Boolean operator >=(ExtendedUInt32Array lhs, ExtendedUInt32Array rhs)
        {
            // Compares from the highest word of the longer operand down, treating missing words as
            // zero; {0, 1} >= {5} is true at index 1, and equal values return true.
            for (Int32 index = Math.Max(lhs.Length, rhs.Length) - 1; index >= 0; index--)
            {
                if ((UInt32)(lhs.Length > index ? lhs[index] : (ExtendedUInt32)0) < (UInt32)(rhs.Length > index ? rhs[index] : (ExtendedUInt32)0))
                {
                    return false;
                }
                if ((UInt32)(lhs.Length > index ? lhs[index] : (ExtendedUInt32)0) > (UInt32)(rhs.Length > index ? rhs[index] : (ExtendedUInt32)0))
                {
                    return true;
                }
            }
            return true;
        }

        public static Boolean operator <=(ExtendedUInt32Array lhs, ExtendedUInt32Array rhs)
        {
            return rhs >= lhs;
        }

        /// <summary>
        /// Сдвиг значения влево, на один разряд или на один разряд UInt32
        /// </summary>
        public static ExtendedUInt32Array operator <<(ExtendedUInt32Array lhs, Int32 rhs)
        {
            // Only shifts of 1 bit or one whole word are supported.
            if (1 != rhs && BITS != rhs)
            {
                throw new ArgumentOutOfRangeException();
            }
            Byte lastMSB = 0;
            if (1 == rhs)
            {
                // Each word's top bit moves into bit 0 of the next word; a final carried bit adds
                // a word, so {0x80000000} becomes {0, 1}.
                for (Int32 index = 0; index < lhs.Length; index++)
                {
                    Byte currMSB = ((UInt32)lhs[index] & BIT_MASK) == 0 ? (Byte)0 : (Byte)1;
                    lhs[index] = lhs[index] << 1;
                    lhs[index] = (UInt32)lhs[index] | lastMSB;

                    lastMSB = currMSB;
                }
                if (1 == lastMSB)
                {
                    Array.Resize(ref lhs._value, lhs.Length + 1);
                    lhs[lhs.Length - 1] = 1;
                }
            }
            else if (BITS == rhs)
            {
                // The array grows only when the top word is nonzero; otherwise that zero word is
                // dropped, so both {7} and {7, 0} become {0, 7}.
                if ((UInt32)lhs[lhs.Length - 1] != 0)
                {
                    Array.Resize(ref lhs._value, lhs.Length + 1);
                }

                for (Int32 index = lhs.Length - 1; index > 0; index--)
                {
                    lhs[index] = lhs[index - 1];
                }
                lhs[0] = 0;
            }
            return lhs;
        }

        /// <summary>
        /// Убирает старшие расряды, забитые нулями.
        /// </summary>
        public static ExtendedUInt32Array operator ~(ExtendedUInt32Array value)
        {
            // An all-zero value has significance 0 and ends as an empty array.
            Int32 significance = ExtendedUInt32Array.significance(value);
            if (significance != value.Length)
            {
                Array.Resize(ref value._value, significance);
            }

            return value;
        }

        /// <summary>
        /// Counts words up to and including the highest nonzero one, e.g. {3, 0, 0} gives 1; all
        /// zeros give 0.
        /// </summary>
        private static Int32 significance(ExtendedUInt32[] value)
        {
            for (Int32 index = value.Length - 1; index >= 0; index--)
            {
                if ((UInt32)value[index] != 0)
                {
                    return index + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies the words into a new array, so in-place operators on the copy leave this value
        /// alone.
        /// </summary>
        public ExtendedUInt32Array Clone()
        {
            ExtendedUInt32[] value = new ExtendedUInt32[this.Length];
            Array.Copy(this._value, value, this.Length);
            return new ExtendedUInt32Array(value);
        }
    }
}
