using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using DorvaTo.SignerFX;
using DorvaTo.SignerFX.Exceptions;
using Xunit;

namespace DorvaTo.BusinessTools.Tests
{
	public class SignerFXTests
	{
		private const string WmId = "123456789012";
		private const string Password = "keypass1";

		internal static byte[] KeyFile()
		{
			return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.kwm"));
		}

		// Data/test-key-public.txt: public exponent, then modulus, as hex (most significant first).
		private static BigInteger PublicNumber(int line)
		{
			string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "test-key-public.txt"));
			return BigInteger.Parse("0" + lines[line].Trim(), NumberStyles.HexNumber);
		}

		private static BigInteger FromWords(uint[] words)
		{
			byte[] bytes = new byte[words.Length * 4 + 1];
			Buffer.BlockCopy(words, 0, bytes, 0, words.Length * 4);
			return new BigInteger(bytes);
		}

		private static string Hex(BigInteger value)
		{
			return value.ToString("x").TrimStart('0');
		}

		[Theory]
		[InlineData("", "31d6cfe0d16ae931b73c59d7e0c089c0")]
		[InlineData("abc", "a448017aaf21d8525fc10ae87aa6729d")]
		[InlineData("message digest", "d9130a8164549fe818874806e1c7014b")]
		[InlineData("12345678901234567890123456789012345678901234567890123456789012345678901234567890", "e33b4ddc9c38f2199c3e7b164fcc0536")]
		public void MD4MatchesRfc1320(string text, string expected)
		{
			byte[] digest = MD4.ComputeHash(Encoding.ASCII.GetBytes(text));
			Assert.Equal(expected, string.Concat(digest.Select(b => b.ToString("x2"))));
		}

		[Fact]
		public void KeyFileOpensWithItsPasswordOnly()
		{
			BKeys keys = new Extractor(KeyFile(), WmId, Password).Keys;
			Assert.Equal(PublicNumber(1), FromWords(keys.ModKey));
			Assert.Throws<BadKeysException>(() => new Extractor(KeyFile(), WmId, "keypass2"));
		}

		[Theory]
		[InlineData(2)]
		[InlineData(1000)]
		public void BadBufferLengthIsKeysSizeException(int length)
		{
			byte[] file = KeyFile();
			BitConverter.GetBytes(length).CopyTo(file, 20);
			Assert.Throws<KeysSizeException>(() => new Extractor(file, WmId, Password));
		}

		[Fact]
		public void SignatureChecksOutWithPublicExponent()
		{
			string text = "Проверка 42";
			CheckSignature(text, new Signer(new Extractor(KeyFile(), WmId, Password).Keys).Sign(text));
		}

		internal static void CheckSignature(string text, string sign)
		{
			Assert.Matches("^[0-9a-f]{132}$", sign);

			// 33 words of 4 hex digits, lowest first.
			string bigEndian = string.Concat(Enumerable.Range(0, 33).Reverse().Select(i => sign.Substring(i * 4, 4)));
			BigInteger s = BigInteger.Parse("0" + bigEndian, NumberStyles.HexNumber);
			byte[] x = BigInteger.ModPow(s, PublicNumber(0), PublicNumber(1)).ToByteArray();
			Assert.Equal(56, x[0]);
			Assert.Equal(MD4.ComputeHash(Encoding.GetEncoding(1251).GetBytes(text)), x.Skip(2).Take(16).ToArray());
		}

		[Fact]
		public void FixedFillerRepeatsAndTextKeysGiveTheSameSignature()
		{
			BKeys keys = new Extractor(KeyFile(), WmId, Password).Keys;
			Signer signer = new Signer(keys);
			string sign = signer.Sign("abc", false);
			Assert.Equal(sign, signer.Sign("abc", false));
			Assert.NotEqual(signer.Sign("abc", true), signer.Sign("abc", true));
			Signer fromText = new Signer(Hex(FromWords(keys.ExpKey)) + " " + Hex(FromWords(keys.ModKey)));
			Assert.Equal(sign, fromText.Sign("abc", false));
		}
	}
}
