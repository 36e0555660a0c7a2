using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo;
using DorvaTo.BusinessTools.RenroVo.Internal;
using SydaLin;
using SydaLin.Types;
using Xunit;
using Settings = DorvaTo.BusinessTools.Properties.Settings;

namespace DorvaTo.BusinessTools.Tests
{
	/// <summary>Passports, trusts, SMS and the Light user against the stand-in, and the passport rules.</summary>
	public class PassportTrustSmsTests : StubTest
	{
		[Fact]
		public void APassportComesBackWithItsTypeNamesLinkedWmIdsAndBl()
		{
			Certificate passport = GetWMPassportProvider.Get(W(Tester)).Value;
			Assert.True(W(Tester) == passport.Id);
			Assert.Equal(Certificate.PassportType.Personal, passport.CertificateType);
			Assert.False(passport.ReCalled);
			Assert.Equal("Иванов Иван Иванович", passport.FName + " " + passport.IName + " " + passport.OName);
			Assert.Equal(Certificate.Status.PrivatePerson, passport.CType);
			Assert.Equal(new[] { Tester, Helper }, passport.WmIds.Select(w => w.Id.ToString()));
			Assert.Equal("Helper", passport.WmIds[1].NickName);
			// As IdRequestForm asks for them: the WMID's BL and its linked WMIDs' BL, and no TL.
			DoWorkEventArgs work = new DoWorkEventArgs(new object[] { W(Tester), W(Tester), true, false, true, false, false });
			using (IdRequestForm form = new IdRequestForm(W(Tester)))
				typeof(IdRequestForm).GetMethod("mBackgroundWorker_DoWork", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, work });
			List<Levels> levels = (List<Levels>)((object[])work.Result)[1];
			Assert.Equal(new[] { 85, 12 }, levels.Select(l => l.BL));
			Assert.Equal(new[] { -1, -1 }, levels.Select(l => l.TL));
		}

		[Fact]
		public void AnUnknownWmIdHasNoPassportAndNoBl()
		{
			Assert.Null(GetWMPassportProvider.Get(W("999999999999")));
			Assert.Equal(6, Assert.ThrowsAny<WMException>(() => new BLResolver().Get(W("999999999999"))).Retval);
		}

		private static void Set(XmlNode certinfo, string xPath, string value)
		{
			certinfo.SelectSingleNode(xPath).Value = value;
		}

		[Fact]
		public void CertificateReadsRecalledEmptyDatesCapOwnerZeroAndCheckLockBits()
		{
			XmlDocument answer = new XmlDocument();
			using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
				answer.LoadXml(client.UploadString(Stub.BaseAddress + "asp/XMLGetWMPassport.asp",
					"<request><passportwmid>" + Tester + "</passportwmid><params><mode>0</mode></params></request>"));
			XmlNode certinfo = answer.SelectSingleNode("response/certinfo");

			Certificate seeded = new Certificate(certinfo);
			Assert.Equal("2001.05.20", seeded.PDate.Value.ToServerString());
			Assert.Equal("1980.03.14", seeded.BDate.Value.ToServerString());
			Assert.Null(seeded.CapOwner);
			Assert.True(seeded.PasDoc);
			Assert.False(seeded.InnDoc);
			Assert.Equal(Certificate.CheckLock.Protected | Certificate.CheckLock.Verify, seeded.PNomerLock);
			Assert.Equal(Certificate.CheckLock.Verify, seeded.FNameLock);
			Assert.Equal(Certificate.CheckLock.Protected, seeded.PhoneMobileLock);
			Assert.Equal(Certificate.CheckLock.None, seeded.CityLock);

			Set(certinfo, "attestat/row/@recalled", "1");
			Set(certinfo, "userinfo/value/row/@pdate", "");
			Set(certinfo, "userinfo/value/row/@bmonth", "");
			Set(certinfo, "userinfo/value/row/@cap_owner", Shop);
			Certificate changed = new Certificate(certinfo);
			Assert.True(changed.ReCalled);
			Assert.Null(changed.PDate);
			Assert.Null(changed.BDate);
			Assert.True(W(Shop) == changed.CapOwner.Value);

			Set(certinfo, "userinfo/check-lock/row/@city", "2");
			Assert.Throws<FormatException>(() => new Certificate(certinfo));
		}

		[Fact]
		public void CertificateFormTypeNamesFollowTheTypeUnlessRecalled()
		{
			Assert.Equal("персональный", Certificate.PassportTypeToString(Certificate.PassportType.Personal, false));
			Assert.Equal("отозван", Certificate.PassportTypeToString(Certificate.PassportType.Merchant, true));
			Assert.Equal("сервиса WMT", Certificate.PassportTypeToString(Certificate.PassportType.ServiceI, false));
			Assert.Equal("сервиса WMT", Certificate.PassportTypeToString(Certificate.PassportType.ServiceII, false));
			Assert.Throws<NotSupportedException>(() => Certificate.PassportTypeToString((Certificate.PassportType)999, false));
			Assert.Equal("", Certificate.StateToString(null));
			Assert.Equal("юридическое лицо", Certificate.StateToString(Certificate.Status.Entity));
			Assert.Equal("директор", Certificate.JobToString(Certificate.Job.Director));
		}

		private static void SaveTrust(decimal limit, decimal day, decimal week, decimal month)
		{
			// As CreateTrustForm saves it: the trusted WMID is the master, the purse's owner the slave.
			X15c save = new X15c(Initializer.Instance)
			{
				InvTrust = true, TransTrust = true, PurseTrust = true, TransHistTrust = false,
				Limit = (Amount)limit, DayLimit = (Amount)day, WeekLimit = (Amount)week, MonthLimit = (Amount)month
			};
			Call(() => save.Send(W(Shop), W(Tester), P(TesterZ)));
		}

		[Fact]
		public void ASavedTrustIsListedAndChangingItChangesItsLimits()
		{
			SaveTrust(50m, 100m, 300m, 900m);
			Trust saved = Assert.Single(Call(() => Trust2Provider.Get(W(Tester))));
			Assert.True(W(Shop) == saved.Master && P(TesterZ) == saved.Purse);
			Assert.True(saved.InvTrust && saved.TransTurst && saved.PurseTrust);
			Assert.False(saved.TransHistTrust);
			// CreateTrustForm shows DayLimit as the limit of one transfer and DLimit as the day's.
			Assert.Equal(new[] { 50m, 100m, 300m, 900m },
				new[] { (decimal)saved.DayLimit, (decimal)saved.DLimit, (decimal)saved.WLimit, (decimal)saved.MLimit });

			SaveTrust(70m, 150m, 400m, 1000m);
			Trust changed = Assert.Single(Call(() => Trust2Provider.Get(W(Tester))));
			Assert.Equal(saved.Id, changed.Id);
			Assert.Equal(new[] { 70m, 150m, 400m, 1000m },
				new[] { (decimal)changed.DayLimit, (decimal)changed.DLimit, (decimal)changed.WLimit, (decimal)changed.MLimit });
		}

		[Fact]
		public void AnSmsTakesItsFeeAndABadNumberIsRefusedBeforeSending()
		{
			SMSSender sender = new SMSSender(Initializer.Instance);
			sender.Send("+380501234567", Translit.Get("Привет"), W(Tester), P(TesterZ));
			Assert.Equal(999.95m, Stub.Balance(TesterZ));
			Assert.Equal(0.05m, Stub.Balance("Z555555555551"));
			Assert.Equal(1, Stub.MessageCount("+380501234567"));

			Assert.Throws<ArgumentException>(() => sender.Send("+7900123456", "Privet", W(Tester), P(TesterZ)));
			Assert.Equal(0, Stub.MessageCount("+7900123456"));
			Assert.Equal(999.95m, Stub.Balance(TesterZ));
		}

		[Fact]
		public void TranslitTurnsCyrillicIntoLatin()
		{
			Assert.Equal("Shchuka i Ezhik, sesh 5 yablok!", Translit.Get("Щука и Ёжик, съешь 5 яблок!"));
			const string alphabet = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";
			Assert.All(Translit.Get(alphabet + alphabet.ToUpperInvariant()), ch => Assert.InRange(ch, 'A', 'z'));
		}

		private sealed class LightInitializer : X.XInitializer
		{
			public LightInitializer() : base(new X509Certificate()) { }

			public override long GetId() { return 7; }
		}

		[Fact]
		public void ALightRequestReachesTheCertAddressWithoutWmIdOrSign()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(address);
			listener.Start();
			try
			{
				string path = null, body = null;
				Thread serve = new Thread(() =>
				{
					HttpListenerContext c = listener.GetContext();
					path = c.Request.Url.AbsolutePath;
					using (StreamReader reader = new StreamReader(c.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
					byte[] reply = Encoding.UTF8.GetBytes("<w3s.response><reqn>7</reqn><retval>0</retval><retdesc/><purses cnt='1'><purse id='1'>"
						+ "<pursename>Z111111111111</pursename><amount>1.00</amount><desc>d</desc></purse></purses></w3s.response>");
					c.Response.ContentLength64 = reply.Length;
					c.Response.OutputStream.Write(reply, 0, reply.Length);
					c.Response.OutputStream.Close();
				}) { IsBackground = true };
				serve.Start();
				Settings.Default["ServerBaseAddress"] = address;

				PurseInfo purse = Assert.Single(new X9(new LightInitializer()).Send(W(Tester)));
				Assert.True(serve.Join(5000));
				Assert.True(P(TesterZ) == purse.WMPurse);
				Assert.Equal("/asp/XMLPursesCert.asp", path);
				XElement request = XElement.Parse(body);
				Assert.Equal("", request.Element("wmid").Value);
				Assert.Equal("", request.Element("sign").Value);
				Assert.Equal(Tester, request.Element("getpurses").Element("wmid").Value);
			}
			finally
			{
				listener.Close();
			}
		}
	}
}
