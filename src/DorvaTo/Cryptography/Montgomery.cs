using System;
using System.Diagnostics;

namespace DorvaTo.Cryptography
	{
	/// <summary>
	/// Provides algorithm for conducting modular exponentation
	/// and of Montgomery multiplication
	/// </summary>
	[DebuggerNonUserCode]
	internal static class Montgomery
		{
		/// <summary>
		/// Length of a block (<see cref="T:System.UInt32"/>) in bits
		/// </summary>
		private const int BITS = 32;
		/// <summary>
		/// Initial value for a mask, that is used in succession of checking, 
		/// whether the appropriate bit in exponent is zero or not
		/// </summary>
		private const uint BIT_MASK = 0x80000000;
		/// <summary>
		/// Computation of number M'
		/// </summary>
		public static uint Inverse(uint value)
			{
			// The value must be odd. Each Newton step doubles the correct low bits, and three
			// steps reach all 32. The negation gives -value⁻¹ mod 2³². For example, Inverse(1)
			// returns 0xFFFFFFFF.
			uint inverse = ((value + 2 & 4) << 1) + value;
			inverse *= 2 - (value * inverse);
			inverse *= 2 - (value * inverse);
			inverse *= 2 - (value * inverse);
			return unchecked((uint)-inverse);
			}
		/// <summary>
		/// Conducts Montgomery multiplication (for little-endian notation)
		/// </summary>
		/// <param name="x">Multiplicand</param>
		/// <param name="y">Multiplyer</param>
		/// <param name="m">Modulus</param>
		/// <param name="mQ">Inverted value of -m[0]</param>
		public static uint[] MontgomeryMultiplication(uint[] x, uint[] y, uint[] m, uint mQ)
			{
			// x and y must have at least as many words as m's significant length.
			int mLength = ArithmeticKernel.Significance(m);
			uint[] result = new uint[mLength + 1];
			// Factors below are splitted into the different calculations
			// to fit current ones to UInt32
			for (int i = 0; i < mLength; i++)
				{
				// q is chosen so that the low word of result + x[i]·y + q·m is zero. That lets the
				// result shift down one word, as in the write to j-1.
				uint q = (uint)((result[0] + (ulong)x[i] * y[0]) * mQ);
				ulong xy = (ulong)x[i] * y[0];
				ulong qm = (ulong)q * m[0];
				// Low halves are summed in 64 bits. All high halves and carries are collected in
				// carry.
				ulong lowSum = (ulong)result[0] + (uint)xy + (uint)qm;
				ulong carry = (xy >> BITS) + (qm >> BITS) + (lowSum >> BITS);
				for (int j = 1; j < mLength; j++)
					{
					xy = (ulong)x[i] * y[j];
					qm = (ulong)q * m[j];
					lowSum = (ulong)result[j] + (uint)xy + (uint)qm + (uint)carry;
					carry = (xy >> BITS) + (qm >> BITS) + (lowSum >> BITS) + (carry >> BITS);
					result[j - 1] = (uint)lowSum;
					}
				carry += result[mLength];
				result[mLength - 1] = (uint)carry;
				result[mLength] = (uint)(carry >> BITS);
				}
			// One conditional subtraction brings the result into [0, m).
			if (ArithmeticKernel.Compare(result, m) >= 0)
				ArithmeticKernel.Sub(ref result, m);
			return result;
			}
		/// <summary>
		/// Conducts of Montgomery exponentation
		/// </summary>
		/// <param name="xValue">Exponentation base</param>
		/// <param name="e">Exponent</param>
		/// <param name="m">Modulus</param>
		public static ushort[] MontgomeryExponentiationUint16(uint[] xValue, uint[] e, uint[] m)
			{
			uint[] result = MontgomeryExponentiation(xValue, e, m);
			ushort[] destination = new ushort[result.Length * 2];
			// BlockCopy uses machine byte order, so on little-endian each uint becomes two
			// ushorts, low half first.
			Buffer.BlockCopy(result, 0, destination, 0, result.Length * sizeof(uint));
			ArithmeticKernel.Normalize(ref destination);
			return destination;
			}
		public static uint[] MontgomeryExponentiation(uint[] xValue, uint[] e, uint[] m)
			{
			uint[] x = (uint[])xValue.Clone();
			// x is padded to m's length so that MontgomeryMultiplication can index it up to the
			// significance of m.
			Array.Resize(ref x, m.Length);
			uint invertedM = Inverse(m[0]);
			// This gives cNum = 2^(64·m.Length) mod m, which is R² mod m when m has no zero top
			// words. Multiplying x by it puts x in Montgomery form, x·R mod m.
			uint[] cNum = new uint[m.Length * 2 + 1];
			cNum[cNum.Length - 1] = 1;
			ArithmeticKernel.Remainder(ref cNum, m);
			uint[] xMont = MontgomeryMultiplication(x, cNum, m, invertedM);
			// res starts as R mod m, the Montgomery form of 1.
			uint[] res = new uint[m.Length + 1];
			res[res.Length - 1] = 1;
			ArithmeticKernel.Remainder(ref res, m);
			// Iterate over all bits of the exponent, skipping the leading zero bits.
			int s = ArithmeticKernel.Significance(e);
			int remainingBits = BITS * s;
			int index = s - 1;
			uint mask = BIT_MASK;
			// This skips leading zero bits, so e must have at least one bit set.
			while ((e[index] & mask) == 0)
				{
				mask >>= 1;
				remainingBits--;
				}
			while (remainingBits != 0)
				{
				// Square-and-multiply runs from the top bit down. For e = 5 (101b), res goes
				// through x, x², x⁵.
				res = MontgomeryMultiplication(res, res, m, invertedM);
				if ((e[index] & mask) != 0)
					res = MontgomeryMultiplication(res, xMont, m, invertedM);
				remainingBits--;
				mask >>= 1;
				if (mask == 0)
					{
					mask = BIT_MASK;
					index--;
					}
				}
			uint[] temp = new uint[m.Length];
			temp[0] = 1;
			// Multiplying by plain 1 removes the R factor and leaves x^e mod m.
			res = MontgomeryMultiplication(res, temp, m, invertedM);
			ArithmeticKernel.Normalize(ref res);
			return res;
			}
		}
	}
