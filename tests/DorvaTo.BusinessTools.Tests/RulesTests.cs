using System;
using System.Collections.Generic;
using System.Xml;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;
using SydaLin;
using SydaLin.Types;
using Xunit;

namespace DorvaTo.BusinessTools.Tests
{
	public class RulesTests : X
	{
		public RulesTests() : base(new XProbeInitializer()) { }

		protected override Uri Uri { get { return null; } }

		private class XProbeInitializer : XInitializer
		{
			public XProbeInitializer() : base(WmId.Parse("000000000001")) { }
			public override long GetId() { return 1; }
		}

		[Fact]
		public void ClearStringDropsReturnsTrimsAndCuts()
		{
			Assert.Equal("ab", ClearString(" ab\r\n  cd  ", 3));
			Assert.Equal("a\nb", ClearString("\t a\r\nb \n"));
			Assert.Equal(255, ClearString(new string('x', 300)).Length);
			Assert.Throws<NullReferenceException>(() => ClearString(null));
		}

		[Theory]
		[InlineData("<r><retval>0</retval></r>", 0, null)]
		[InlineData("<r retval=' 0 '/>", 0, null)]
		[InlineData("<r retval='5'><retval>0</retval></r>", 0, null)]
		[InlineData("<r/>", -1001, null)]
		[InlineData("<r><retval>x</retval></r>", -1002, null)]
		[InlineData("<r retval='777' retdesc='плохо'/>", 777, "плохо")]
		[InlineData("<r><retval>777</retval><retdesc></retdesc></r>", 777, "Описание ошибки сервером не передано")]
		public void InspectAnswerPassesOnlyRetvalZero(string xml, int retval, string text)
		{
			Exception e = Record.Exception(() => new XmlParser(xml).InspectAnswer());
			if (retval == 0)
			{
				Assert.Null(e);
				return;
			}
			WMException w = Assert.IsType<WMException>(e);
			Assert.Equal(retval, w.Retval);
			if (text != null) Assert.Contains(text, w.Message);
		}

		private static Trust MakeTrust(string purse)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<trust id='1' inv='1' trans='1' purse='1' transhist='0'><master>000000000009</master><purse>" + purse
				+ "</purse><daylimit>1</daylimit><dlimit>1</dlimit><wlimit>1</wlimit><mlimit>1</mlimit><dsum>0</dsum><wsum>0</wsum><msum>0</msum><lastsumdate>2026.01.01</lastsumdate></trust>");
			return new Trust(doc.DocumentElement);
		}

		private static PurseInfo Info(string purse)
		{
			return new PurseInfo(Purse.Parse(purse), (Amount)1m, "d");
		}

		[Fact]
		public void AddPursesKeepsOnlyTrustedPursesWhenThereAreTrusts()
		{
			WmId master = WmId.Parse("000000000001");
			UserSettings settings = new UserSettings(master, UserSettings.AuthorizationMode.Classic, null);
			List<PurseInfo> infos = new List<PurseInfo> { Info("Z000000000001"), Info("R000000000002"), Info("D000000000003"), Info("E000000000004") };
			settings.AddPurses(new List<Trust>(), infos);
			Assert.Equal(4, settings.GetCurrentPurseInfo2List().Count);
			Assert.Equal(new[] { "Z000000000001", "R000000000002" }, settings.GetMasterZRPurses().ConvertAll(p => p.ToString()));
			Assert.Equal(new[] { "Z000000000001", "R000000000002", "E000000000004" }, settings.GetMasterPayPurses().ConvertAll(p => p.ToString()));

			settings.AddSlave(new UserSettings.Slave(new WmIdInfo(WmId.Parse("000000000002"), "s"), new List<PurseInfo2>()));
			settings.CurrentWmIdInfo = settings.SlaveList[1].WmIdInfo;
			settings.AddPurses(new List<Trust> { MakeTrust("Z000000000005"), MakeTrust("R000000000002") }, infos);
			List<PurseInfo2> trusted = settings.GetCurrentPurseInfo2List();
			Assert.Equal(2, trusted.Count);
			Assert.False(trusted[0].PurseInfo.HasValue);
			Assert.Equal("[нет данных]: Z000000000005 (?)", trusted[0].ToString());
			Assert.True(trusted[1].PurseInfo.HasValue && trusted[1].Trust.HasValue);
			Assert.Equal(2, settings.GetMasterZRPurses().Count);
			settings.DeleteCurrentSlave();
			Assert.Single(settings.SlaveList);
		}
	}
}
