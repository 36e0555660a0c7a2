using System;

namespace DorvaTo.SignerFX
{
	/// <summary>
	/// MD4 message digest (RFC 1320), which .NET Framework lacks.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	internal static class MD4
	{
		private static readonly int[] Shifts = { 3, 7, 11, 19, 3, 5, 9, 13, 3, 9, 11, 15 };
		private static readonly int[] Round3Order = { 0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13, 3, 11, 7, 15 };

		/// <summary>
		/// Returns the 16-byte digest of data.
		/// </summary>
		public static byte[] ComputeHash(byte[] data)
		{
			if (data == null) throw new ArgumentNullException("data");
			// Padding: 0x80, zeros up to 56 mod 64, then the length in bits as 8 little-endian bytes.
			int paddedLength = (data.Length + 8) / 64 * 64 + 64;
			byte[] message = new byte[paddedLength];
			Array.Copy(data, message, data.Length);
			message[data.Length] = 0x80;
			ulong bits = (ulong)data.Length * 8;
			for (int i = 0; i < 8; i++)
				message[paddedLength - 8 + i] = (byte)(bits >> (8 * i));

			uint[] state = { 0x67452301, 0xefcdab89, 0x98badcfe, 0x10325476 };
			uint[] x = new uint[16];
			for (int block = 0; block < paddedLength; block += 64)
			{
				Buffer.BlockCopy(message, block, x, 0, 64);
				uint a = state[0], b = state[1], c = state[2], d = state[3];
				for (int step = 0; step < 48; step++)
				{
					int round = step / 16, j = step % 16;
					uint f;
					int k;
					if (round == 0)
					{
						f = (b & c) | (~b & d);
						k = j;
					}
					else if (round == 1)
					{
						f = ((b & c) | (b & d) | (c & d)) + 0x5a827999;
						k = (j % 4) * 4 + j / 4;
					}
					else
					{
						f = (b ^ c ^ d) + 0x6ed9eba1;
						k = Round3Order[j];
					}
					uint t = a + f + x[k];
					int s = Shifts[round * 4 + j % 4];
					// Each step updates the next variable in the order a, d, c, b.
					a = d;
					d = c;
					c = b;
					b = (t << s) | (t >> (32 - s));
				}
				state[0] += a;
				state[1] += b;
				state[2] += c;
				state[3] += d;
			}

			byte[] digest = new byte[16];
			Buffer.BlockCopy(state, 0, digest, 0, 16);
			return digest;
		}
	}
}
