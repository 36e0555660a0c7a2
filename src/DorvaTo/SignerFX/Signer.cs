using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using DorvaTo.Cryptography;

namespace DorvaTo.SignerFX
{
	/// <summary>
	/// Signs texts with the private key of a Classic keeper. The signature is 132 lowercase hex
	/// digits: 33 16-bit words of X ^ exponent mod modulus, lowest word first, where X is the
	/// little-endian number [56 as 2 bytes, MD4 of the text in Windows-1251, 10 filler words].
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public class Signer
	{
		private const int FILLER_WORDS = 10;
		private const int SIGNATURE_WORDS = 33;

		private readonly uint[] _expKey;
		private readonly uint[] _modKey;

		public Signer(BKeys keys)
		{
			if (keys == null) throw new ArgumentNullException("keys");
			// The arrays are kept, not copied, so a caller that clears them after signing leaves
			// no copy behind.
			_expKey = keys.ExpKey;
			_modKey = keys.ModKey;
			ArithmeticKernel.Normalize(ref _modKey);
		}

		/// <summary>
		/// keys is the exponent and the modulus as hex numbers, most significant digit first,
		/// separated by white space: "exponent modulus".
		/// </summary>
		public Signer(string keys)
		{
			if (keys == null) throw new ArgumentNullException("keys");
			string[] parts = keys.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
				throw new ArgumentException("Ожидаются экспонента и модуль в шестнадцатеричном виде через пробел.", "keys");
			_expKey = ParseHex(parts[0]);
			_modKey = ParseHex(parts[1]);
		}

		public string Sign(string text)
		{
			return Sign(text, true);
		}

		/// <summary>
		/// With random false the filler is all zero, so the same text gives the same signature.
		/// </summary>
		public string Sign(string text, bool random)
		{
			if (text == null) throw new ArgumentNullException("text");
			byte[] data = new byte[2 + 16 + FILLER_WORDS * 4];
			data[0] = (byte)(data.Length - 2);
			byte[] digest = MD4.ComputeHash(Encoding.GetEncoding(1251).GetBytes(text));
			Array.Copy(digest, 0, data, 2, digest.Length);
			if (random)
			{
				// Each filler word gets two random low bytes; its two high bytes stay zero.
				byte[] filler = new byte[FILLER_WORDS * 2];
				using (RandomNumberGenerator rng = new RNGCryptoServiceProvider())
					rng.GetBytes(filler);
				for (int i = 0; i < FILLER_WORDS; i++)
				{
					data[18 + i * 4] = filler[i * 2];
					data[18 + i * 4 + 1] = filler[i * 2 + 1];
				}
			}

			uint[] x = new uint[(data.Length + 3) / 4];
			Buffer.BlockCopy(data, 0, x, 0, data.Length);
			ushort[] s = Montgomery.MontgomeryExponentiationUint16(x, _expKey, _modKey);

			StringBuilder sb = new StringBuilder(SIGNATURE_WORDS * 4);
			for (int i = 0; i < SIGNATURE_WORDS; i++)
				sb.Append((i < s.Length ? s[i] : 0).ToString("x4", CultureInfo.InvariantCulture));
			return sb.ToString();
		}

		private static uint[] ParseHex(string hex)
		{
			uint[] words = new uint[(hex.Length + 7) / 8];
			for (int i = 0; i < words.Length; i++)
			{
				int end = hex.Length - i * 8;
				int start = Math.Max(0, end - 8);
				words[i] = uint.Parse(hex.Substring(start, end - start), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			}
			ArithmeticKernel.Normalize(ref words);
			if (words.Length == 0)
				throw new ArgumentException("Нулевой ключ.", "keys");
			return words;
		}
	}
}
