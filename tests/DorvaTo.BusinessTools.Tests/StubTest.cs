using System;
using System.Reflection;
using System.Threading;
using DorvaTo.BusinessTools.RenroVo.Internal;
using DorvaTo.Stub;
using SydaLin.Types;
using Settings = DorvaTo.BusinessTools.Properties.Settings;

// Initializer is process-wide and the stand-in tests switch it between WMIDs.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DorvaTo.BusinessTools.Tests
{
	/// <summary>
	/// Each test gets its own stand-in (seed.xml) on a free loopback port, the program pointed at
	/// it, and the test key signing as the test WMID.
	/// </summary>
	public abstract class StubTest : IDisposable
	{
		internal const string Tester = "123456789012", Shop = "222222222222", Helper = "333333333333";
		internal const string TesterZ = "Z111111111111", ShopZ = "Z222222222221";

		private static string container;
		private static long lastReqn;

		internal readonly StubServer Stub = new StubServer();
		private readonly object oldBase, oldSms;

		protected StubTest()
		{
			Stub.Start();
			oldBase = Settings.Default["ServerBaseAddress"];
			oldSms = Settings.Default["PellaNix_ru_dorvato_sms_SMSSenderSvc"];
			Settings.Default["ServerBaseAddress"] = Stub.BaseAddress;
			Settings.Default["PellaNix_ru_dorvato_sms_SMSSenderSvc"] = Stub.BaseAddress + "web/ws/smssendersvc.asmx";
			As(Tester);
		}

		public void Dispose()
		{
			Settings.Default["ServerBaseAddress"] = oldBase;
			Settings.Default["PellaNix_ru_dorvato_sms_SMSSenderSvc"] = oldSms;
			Stub.Stop();
		}

		/// <summary>Signs the next requests as this WMID (the stand-in does not check signatures).</summary>
		internal static void As(string wmid)
		{
			if (container == null) container = KeysAndSettingsTests.SaveTestKey("pw");
			Initializer.CreateInitializer(WmId.Parse(wmid), container, KeysAndSettingsTests.Secure("pw"));
		}

		/// <summary>
		/// Runs a request once Initializer's reqn (0.3 s steps) has passed the last one sent, so the
		/// stand-in never sees a reqn that does not grow (102).
		/// </summary>
		internal static T Call<T>(Func<T> request)
		{
			while (Initializer.Instance.GetId() <= lastReqn) Thread.Sleep(25);
			try { return request(); }
			finally { lastReqn = Initializer.Instance.GetId(); }
		}

		internal static void Call(Action request)
		{
			Call<object>(() => { request(); return null; });
		}

		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		internal static WmId W(string wmid) { return WmId.Parse(wmid); }

		internal static Purse P(string purse) { return Purse.Parse(purse); }

		internal static DateTime From { get { return DateTime.Now.AddDays(-1); } }

		internal static DateTime To { get { return DateTime.Now.AddDays(1); } }
	}
}
