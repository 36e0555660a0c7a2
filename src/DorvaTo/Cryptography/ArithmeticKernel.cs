using System;
using DorvaTo.Cryptography;
namespace DorvaTo.Cryptography
{
	#region ArithmeticKernel - Static class containing low level arbitrary precision arithmetic operations

	/// <summary>
	/// Static class containing low level arbitrary precision arithmetic operations
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	internal static class ArithmeticKernel
	{
		#region Constants
		private const int BITS = 32;
		#endregion

		#region Significance
		/// <summary>
		/// Counts least significant digits in the arbitrary precision integer number.
		/// Leading zeros are omitted.
		/// </summary>
		/// <param name="value">
		/// Number</param>
		/// <returns>
		/// Number of significant digits
		/// </returns>
		public static int Significance(uint[] value)
		{
			int power = value.Length;
			// At least one word is always kept, so an all-zero number has a significance of 1, not
			// 0.
			while(power > 1 && value[power-1]==0)
				power--;
			return power;
		}
		/// <summary>
		/// Counts least significant digits in the arbitrary precision integer number.
		/// Leading zeros are omitted.
		/// </summary>
		/// <param name="value">
		/// Number</param>
		/// <returns>
		/// Number of significant digits
		/// </returns>
		public static int Significance(ushort[] value)
		{
			int power = value.Length;
			while(power > 1 && value[power-1]==0)
				power--;
			return power;
		}
		#endregion

		#region Normalize
		/// <summary>
		/// Removes leading zeros of the array
		/// </summary>
		/// <param name="value">
		/// Number</param>
		public static void Normalize(ref uint[] value)
		{
			int power = Significance(value);
			if(value.Length != power)
				Array.Resize(ref value, power);
		}
		/// <summary>
		/// Removes leading zeros of the array
		/// </summary>
		/// <param name="value">
		/// Number</param>
		public static void Normalize(ref ushort[] value)
		{
			int power = Significance(value);
			if(value.Length != power)
				Array.Resize(ref value, power);
		}
		#endregion

		#region Bites operations
		/// <summary>
		/// Counts significant bits in the arbitrary precision integer number
		/// </summary>
		/// <param name="value">
		/// Number
		/// </param>
		/// <returns>
		/// Number of bits in the significant part of the number
		/// </returns>
		public static int GetBitsCount(uint[] value)
		{
			int power = Significance(value);
			int bits = 0;
			for(uint mask=value[power-1] ; mask>0 ; mask>>=1)
				bits++;
			// Every word below the top word counts as a full 32 bits, e.g. 3 words with top word 5
			// give 2*32+3 = 67.
			return (power - 1) * BITS + bits;
		}
		#endregion

		#region Compare
		/// <summary>
		/// Bitwise compares of two arbitrary precision integer numbers
		/// </summary>
		/// <param name="lhs">Left number</param>
		/// <param name="rhs">Right number</param>
		/// <returns>
		/// -1 - lhs less than rhs
		///  1 - lhs bigger than rhs
		///  0 - lhs and rhs are equal
		/// </returns>
		public static int Compare(uint[] lhs, uint[] rhs)
		{
			/* 'lhs' and 'rhs' must be normalized */
			int power1 = Significance(lhs);
			int power2 = Significance(rhs);
			// A number with more significant words is larger, so words are only compared when both
			// lengths match.
			if(power1 > power2)
				return 1;
			else if(power1 < power2)
				return -1;
			for(int i=power1-1 ; i>=0 ; i--)
			{
				if(lhs[i] > rhs[i])
					return 1;
				else if(lhs[i] < rhs[i])
					return -1;
			}
			return 0;
		}
		#endregion

		#region Substraction
		/// <summary>
		/// Substracts one arbitrary precision integer number from another.
		/// </summary>
		/// <param name="lhs">
		/// Minuend number
		/// </param>
		/// <param name="rhs">
		/// Subtrahend number
		/// </param>
		public static void Sub(ref uint[] lhs, uint[] rhs)
		{
			/* lhs - rhs must be positive */
			int i=0;
			ulong carry = 0;
			for(; i<rhs.Length ; i++)
			{
				carry = (ulong)lhs[i] - rhs[i] - carry;
				lhs[i] = (uint)carry;
				// The borrow is taken from bit 32 of the 64-bit difference, which is set exactly
				// when the 32-bit subtraction wrapped below zero.
				carry = ((carry & 0x100000000) != 0) ? (ulong)1 : (ulong)0;
			}
			if(rhs.Length < lhs.Length)
				for(; i<lhs.Length ; i++)
				{
					ulong val = (ulong)lhs[i] - carry;
					lhs[i] = (uint)val;
					carry = ((val & 0x100000000) != 0) ? (ulong)1 : (ulong)0;
				}
			// A borrow left over after the top word means rhs was larger than lhs, and by then lhs
			// has already been overwritten.
			if(carry == 1)
				throw new System.ArgumentOutOfRangeException("rhs");
		}
		#endregion

		#region Shifting
		/// <summary>
		/// Shifts a sequence of bites further or back by specidied number of bits.
		/// </summary>
		/// <param name="lhs">
		/// Sequence of bits</param>
		/// <param name="rhs">
		/// Number of bits to shift
		/// - a positive value means shift the sequence to the later bits,
		/// - a negative value means shift the sequence to the earlier bits
		/// </param>
		/// <returns>
		/// The shifted sequence
		/// </returns>
		private static uint[] Shift(uint[] lhs, int rhs)
		{
			// The magnitude is split into whole 32-bit words and a bit offset, e.g. rhs = -37
			// gives words = 1 and shift = 5; the sign only picks the direction.
			int shift = (rhs > 0 ? rhs : -rhs) % BITS;
			int words = (rhs > 0 ? rhs : -rhs) / BITS;
			int power1 = GetBitsCount(lhs);
			int size1 = power1 / BITS + ((power1 % BITS) > 0 ? 1 : 0);
			int power2 = power1 + rhs;
			int size2 = power2 / BITS + ((power2 % BITS) > 0 ? 1 : 0);
			// A right shift past every significant bit leaves nothing, so the result is zero held
			// in one word.
			if(size2 <= 0) {return new uint[]{0};}
			// The buffer covers both the old and the new length, so a right shift can still read
			// its source span and a left shift has room to grow.
			uint[] result = new uint[size1 > size2 ? size1 : size2];
			if(rhs > 0)
			{
				if(shift == 0)
					Array.Copy(lhs, 0, result, words, size2 - words);
				else
				{
					int i = 0;
					uint move = 0;
					for(; i<size1 ; i++)
					{
						uint val = lhs[i];
						result[i + words] = (val << shift) | move;
						move = val >> (BITS - shift);
					}
			// The bits carried out of the top word land in one extra word only when the new bit
			// length reaches into it.
			if(i+words < size2)
				result[i+words] |= move;
				}
			}
			else
			{
				if(shift == 0)
					Array.Copy(lhs, words, result, 0, size2);
				else
				{
					uint move = 0;
					// When words remain above the kept range, their low bits seed the carry that
					// flows down into the top result word.
					if(size2 + words < size1)
						move = lhs[size2+words] << (BITS - shift);
					for(int i=size2-1 ; i>=0 ; i--)
					{
						uint val = lhs[i+words];
						result[i] = (val >> shift) | move;
						move = val << (BITS - shift);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Shifts the given sequence of bits right by one bit.
		/// </summary>
		/// <param name="value">
		/// Sequence of bits</param>
		public static void ShiftRight(ref uint[] value)
		{
			int power = Significance(value);
			uint move = 0;
			for(int i=power-1 ; i >= 0 ; i--)
			{
				uint val = value[i];
				// The low bit of each word becomes bit 31 of the word below it, so the loop runs
				// from the top word down.
				uint shifted = (val & 0x00000001) << 31;
				value[i] = (val >> 1) | move;
				move = shifted;
			}
		}
		#endregion

		#region Remainder
		/// <summary>
		/// Calculates remainder of two arbitrary precision integer numbers
		/// </summary>
		/// <param name="lhs">
		/// Divisible number</param>
		/// <param name="rhs">
		/// Divisor</param>
		public static void Remainder(ref uint[] lhs, uint[] rhs)
		{
			/* 'lhs' and 'rhs' must be normalized */
			int bitscnt1 = GetBitsCount(lhs);
			int bitscnt2 = GetBitsCount(rhs);
			int left = bitscnt1 - bitscnt2;
			// The divisor is aligned to the dividend's top bit, e.g. 100 bits against 60 shifts
			// rhs left by 40.
			uint[] dvsr = Shift(rhs, left);
			// If the aligned divisor exceeds lhs, stepping back one bit makes it fit, so each pass
			// subtracts at least once.
			if(Compare(lhs,dvsr)<0)
				ShiftRight(ref dvsr);
			// Lhs shrinks on every pass until it drops below rhs, and whatever is left in lhs is
			// the remainder.
			while(Compare(lhs, rhs) >= 0)
			{
				while(Compare(lhs, dvsr) >= 0)
					Sub(ref lhs, dvsr);
				// After subtracting, the divisor is realigned to the new top bit of lhs instead of
				// being shifted one bit at a time.
				bitscnt1 = GetBitsCount(lhs);
				left = bitscnt1 - bitscnt2;
				dvsr = Shift(rhs, left);
				if(Compare(lhs,dvsr)<0)
					ShiftRight(ref dvsr);
			}
		}
		#endregion
	}
	#endregion
}
