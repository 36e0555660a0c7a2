using System;
using System.Text;
using DorvaTo.Cryptography;
using DorvaTo.SignerFX.Exceptions;

namespace DorvaTo.SignerFX
{
	/// <summary>
	/// Keys read from a Classic key file (*.kwm): reserved (2 bytes), sign flag (2), MD4 digest (16),
	/// buffer length (4), buffer. The buffer is encrypted from its offset 6 on with the MD4 digest of
	/// WMID + password and holds 4 unused bytes, then the exponent and the modulus, each as a 2-byte
	/// length and that many little-endian bytes.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public class Keys : BKeys
	{
		private const int HEADER_LEN = 24;
		private const int DIGEST_OFFSET = 4;
		private const int DIGEST_LEN = 16;
		private const int PLAIN_LEN = 6;

		public Keys(byte[] keyFile, string wmId, string password)
		{
			if (keyFile == null) throw new ArgumentNullException("keyFile");
			if (wmId == null) throw new ArgumentNullException("wmId");
			if (password == null) throw new ArgumentNullException("password");
			if (keyFile.Length < HEADER_LEN)
				throw new KeysSizeException("Неверный размер файла ключей!");

			// Smallest buffer: 4 unused bytes and two 2-byte lengths.
			uint length = BitConverter.ToUInt32(keyFile, 20);
			if (length < 8 || length > keyFile.Length - HEADER_LEN)
				throw new KeysSizeException("Неверный размер буфера ключей!");

			Encoding encoding = Encoding.GetEncoding(1251);
			byte[] xorKey = MD4.ComputeHash(encoding.GetBytes(wmId + password));

			// The checked data is the header with the sign flag and the digest zeroed, then the
			// decrypted buffer.
			byte[] data = new byte[HEADER_LEN + length];
			Array.Copy(keyFile, 0, data, 0, 2);
			Array.Copy(keyFile, 20, data, 20, 4 + (int)length);
			for (int i = PLAIN_LEN; i < length; i++)
				data[HEADER_LEN + i] ^= xorKey[(i - PLAIN_LEN) % DIGEST_LEN];

			byte[] digest = MD4.ComputeHash(data);
			for (int i = 0; i < DIGEST_LEN; i++)
			{
				if (digest[i] != keyFile[DIGEST_OFFSET + i])
					throw new BadKeysException("Неверный WMID или пароль к файлу ключей!");
			}

			int offset = HEADER_LEN + 4;
			int end = HEADER_LEN + (int)length;
			ExpKey = ReadNumber(data, ref offset, end);
			ModKey = ReadNumber(data, ref offset, end);
			Array.Clear(data, 0, data.Length);
		}

		/// <summary>
		/// Reads a 2-byte length and that many little-endian bytes as words without leading zero
		/// words. A length past end or a zero number is KeysSizeException.
		/// </summary>
		private static uint[] ReadNumber(byte[] data, ref int offset, int end)
		{
			if (offset + 2 > end)
				throw new KeysSizeException("Неверная длина ключа!");
			int count = BitConverter.ToUInt16(data, offset);
			offset += 2;
			if (count == 0 || offset + count > end)
				throw new KeysSizeException("Неверная длина ключа!");
			uint[] words = new uint[(count + 3) / 4];
			Buffer.BlockCopy(data, offset, words, 0, count);
			offset += count;
			ArithmeticKernel.Normalize(ref words);
			if (words.Length == 0)
				throw new KeysSizeException("Неверная длина ключа!");
			return words;
		}
	}
}
