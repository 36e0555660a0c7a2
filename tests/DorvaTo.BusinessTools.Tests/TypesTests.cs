using System;
using DorvaTo.BusinessTools.Help;
using DorvaTo.Cryptography;
using DorvaTo.Interfaces;
using DorvaTo.SignerFX;
using SydaLin;
using SydaLin.Types;
using Xunit;

namespace DorvaTo.BusinessTools.Tests
{
	public class TypesTests
	{
		[Fact]
		public void WmIdParsesTwelveDigitsOnly()
		{
			Assert.Equal("000000000042", WmId.Parse(" 000000000042 ").ToString());
			Assert.True(WmId.Parse("123456789012") == WmId.TryParse("123456789012").Value);
			Assert.Null(WmId.TryParse("12345678901"));
			Assert.Null(WmId.TryParse("12345678901a"));
			Assert.Throws<FormatException>(() => WmId.Parse("-12345678901"));
		}

		[Fact]
		public void PurseRoundTripsItsTextAndRefusesBadOnes()
		{
			Purse purse = Purse.Parse("z000000000001");
			Assert.Equal(Purse.PurseType.Z, purse.Type);
			Assert.Equal("Z000000000001", purse.ToString());
			Assert.True(purse == Purse.Parse(purse.ToString()));
			Assert.True(purse != Purse.Parse("R000000000001"));
			Assert.Equal('G', Purse.TypeToLetter(Purse.PurseType.G));
			Assert.Null(Purse.TryParse("Q000000000001"));
			Assert.Null(Purse.TryParse("Z00000000001"));
			Assert.Throws<FormatException>(() => Purse.Parse("1000000000001"));
		}

		[Fact]
		public void AmountIsWrittenAsTheServerReadsIt()
		{
			Assert.Equal("1234.5", Amount.Parse("1234.50").ToString());
			Assert.Equal("10", ((Amount)10.000m).ToString());
			Assert.Equal("0.33", ((Amount)(1m / 3m)).ToString());
			Assert.Equal(12.5m, (decimal)Amount.TryParse("12.5").Value);
			Assert.Null(Amount.TryParse("1,234.5"));
			Assert.Null(Amount.TryParse("12,5"));
			Assert.Throws<FormatException>(() => Amount.Parse("abc"));
		}

		[Fact]
		public void WmDateTimeServerTextComesBackAsTheSameTime()
		{
			DateTime now = new DateTime(2026, 7, 1, 12, 30, 15, DateTimeKind.Local);
			string text = ((WmDateTime)now).ToServerString();
			Assert.Equal(now, (DateTime)WmDateTime.Parse(text));
			Assert.Equal((DateTime)WmDateTime.Parse("20260101 03:00:00"),
				(DateTime)WmDateTime.Parse("1/1/2026 3:00:00", true));
			Assert.Throws<FormatException>(() => WmDateTime.Parse("2026.01.01"));
			Assert.Throws<ArgumentNullException>(() => WmDateTime.Parse(""));
		}

		[Fact]
		public void WmDateShiftsServerDatesAndCountsMonths()
		{
			WmDate date = WmDate.Parse("2026.01.15");
			Assert.Equal("2026.01.15", date.ToServerString());
			Assert.Equal(date.ToServerString(), WmDate.Parse("1/15/2026", true).ToServerString());
			Assert.Equal(1, WmDate.Parse("2026.02.15") - WmDate.Parse("2026.01.31"));
			Assert.Throws<ArgumentNullException>(() => WmDate.Parse(null));
		}

		[Theory]
		[InlineData(17, "x", "не достаточно денег в кошельке")]
		[InlineData(999, "текст сервера", "текст сервера")]
		[InlineData(999, "", "сервер не передал описание ошибки")]
		public void ExceptionMessagesPreferKnownTextThenServerText(int retval, string retdesc, string expected)
		{
			WMException e = new WMException(retval, retdesc, "<xml/>");
			Assert.Contains(expected, e.Message);
			Assert.Equal(retval, e.Retval);
			Assert.Contains(retval == 999 ? expected : "не достаточно денег", new TransExceptions(e).Message);
			Assert.Contains("inwmtranid не равна сумме", new MoneybackException(new WMException(52, "", "")).Message);
		}

		[Fact]
		public void ModularArithmeticGivesHandCheckedResults()
		{
			// 4^13 mod 497 = 445
			Assert.Equal(new uint[] { 445 }, Montgomery.MontgomeryExponentiation(new uint[] { 4 }, new uint[] { 13 }, new uint[] { 497 }));
			// (2^32 + 5)^1 mod 2^32+3 = 2, across words
			Assert.Equal(new ushort[] { 2 }, Montgomery.MontgomeryExponentiationUint16(new uint[] { 5, 1 }, new uint[] { 1 }, new uint[] { 3, 1 }));
			uint[] value = { 100 };
			ArithmeticKernel.Remainder(ref value, new uint[] { 7 });
			Assert.Equal(2u, value[0]);
			uint[] lhs = { 0, 1 };
			ArithmeticKernel.Sub(ref lhs, new uint[] { 1 });
			Assert.Equal(0xFFFFFFFFu, lhs[0]);
			Assert.Equal(1, ArithmeticKernel.Compare(new uint[] { 0, 1 }, new uint[] { 0xFFFFFFFF }));
		}

		[Fact]
		public void ExtendedArrayCarriesAndShifts()
		{
			ExtendedUInt32Array sum = (ExtendedUInt32Array)new uint[] { 0xFFFFFFFF } + (ExtendedUInt32Array)new uint[] { 1 };
			Assert.Equal(new uint[] { 0, 1 }, (uint[])sum);
			Assert.Equal(33, sum.BitsCount);
			Assert.Equal(new uint[] { 0, 0, 2 }, (uint[])(sum << 1 << 32));
			Assert.Throws<ArgumentException>(() => (ExtendedUInt32Array)new uint[] { 1 } - (ExtendedUInt32Array)new uint[] { 2 });
			Assert.Throws<ArgumentOutOfRangeException>(() => sum << 2);
			Assert.True((ExtendedUInt32Array)new uint[] { 5 } <= (ExtendedUInt32Array)new uint[] { 5, 0 });
			Assert.False((ExtendedUInt32Array)new uint[] { 6 } <= (ExtendedUInt32Array)new uint[] { 5 });
		}

		[Fact]
		public void WorkbookKeepsTheWidthOfItsFirstRow()
		{
			Workbook workbook = new Workbook("a", "b");
			workbook.AddWorksheet("s");
			workbook.AddRow("s", new[] { new Workbook.Cell("x"), new Workbook.Cell(1m) });
			Assert.Throws<ArgumentOutOfRangeException>(() => workbook.AddRow("s", new[] { new Workbook.Cell(1L) }));
			Assert.Throws<ArgumentNullException>(() => workbook.AddRow("t", new[] { new Workbook.Cell(1L) }));
			string file = System.IO.Path.GetTempFileName();
			workbook.Save(file);
			string text = System.IO.File.ReadAllText(file);
			Assert.Contains("ExpandedRowCount=\"1\"", text);
			Assert.Contains("ss:Type=\"Number\"", text);
		}
	}
}
