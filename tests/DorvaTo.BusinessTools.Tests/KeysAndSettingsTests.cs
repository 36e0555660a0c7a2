using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;
using System.Xml;
using DorvaTo.BusinessTools.BO;
using DorvaTo.BusinessTools.Help;
using DorvaTo.BusinessTools.RenroVo.Internal;
using DorvaTo.BusinessTools.Security;
using DorvaTo.SignerFX;
using SydaLin;
using SydaLin.Types;
using Xunit;

namespace DorvaTo.BusinessTools.Tests
{
	public class KeysAndSettingsTests
	{
		internal static SecureString Secure(string text)
		{
			SecureString result = new SecureString();
			foreach (char ch in text) result.AppendChar(ch);
			return result;
		}

		internal static string SaveTestKey(string password)
		{
			string container = Guid.NewGuid().ToString();
			KeySafe.SaveKey(new Extractor(SignerFXTests.KeyFile(), "123456789012", "keypass1").Keys, container, Secure(password));
			return container;
		}

		[Fact]
		public void KeySafeSignsWithTheStoredKeyUnderItsPasswordOnly()
		{
			string container = SaveTestKey("secret1");
			SignerFXTests.CheckSignature("abc", KeySafe.SignString2("abc", Secure("secret1"), container));
			Assert.ThrowsAny<CryptographicException>(() => KeySafe.SignString2("abc", Secure("secret2"), container));

			SecureString session = KeySafe.LoadKey(container, Secure("secret1"));
			SignerFXTests.CheckSignature("x", KeySafe.SignString("x", session, container));

			KeySafe.ChangePassword(container, Secure("secret1"), Secure("новый"));
			SignerFXTests.CheckSignature("y", KeySafe.SignString2("y", Secure("новый"), container));
			Assert.ThrowsAny<CryptographicException>(() => KeySafe.SignString2("y", Secure("secret1"), container));
			Assert.True(KeySafe.KeyExist(container));
			KeySafe.ClearKey(container);
			Assert.False(KeySafe.KeyExist(container));
			// The program's own store: its assembly is not signed, so its URL names the store.
			using (IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly,
				null, null, typeof(KeySafe).Assembly.Evidence, typeof(Url)))
			{
				Assert.False(store.FileExists(container));
				KeySafe.ClearSessionKey(container);
				Assert.False(store.FileExists(container + "_TEMP"));
			}
		}

		[Fact]
		public void InitializerSignsTheJoinedPartsOfARequest()
		{
			string container = SaveTestKey("secret1");
			Initializer.CreateInitializer(WmId.Parse("123456789012"), container, Secure("secret1"));
			SignerFXTests.CheckSignature("ab", Initializer.Instance.SignerAccessor.GetSign("a", "b"));
		}

		[Fact]
		public void SecuritySettingsInstallsTheMissingKeyWithTheLoginPassword()
		{
			UserSettings settings = new UserSettings(WmId.Parse("123456789012"), UserSettings.AuthorizationMode.Classic, null);
			settings.Save(Secure("pass"));
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			// UserSettings.Instance keeps the first user it loads in this process.
			FieldInfo loaded = typeof(UserSettings).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
			loaded.SetValue(null, null);
			try
			{
				using (MainForm main = new MainForm())
				{
					((Control)typeof(MainForm).GetField("loginWmIdBox", flags).GetValue(main)).Text = "123456789012";
					((Control)typeof(MainForm).GetField("passwordTextBox", flags).GetValue(main)).Text = "pass";
					typeof(MainForm).GetMethod("loginButton_Click", flags).Invoke(main, new object[] { null, EventArgs.Empty });
					// Registering is for before logging in: a new user's file would be saved over on exit.
					Assert.False(((ToolStripMenuItem)typeof(MainForm).GetField("newUserToolStripMenuItem", flags).GetValue(main)).Enabled);
					Exception missing = Assert.Throws<InvalidOperationException>(() => Initializer.Instance.SignerAccessor.GetSign("abc"));
					Assert.Contains("Настройки/Безопасность", missing.Message);

					string keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.kwm");
					using (SecuritySettingsForm form = new SecuritySettingsForm(main, (UserSettings)typeof(MainForm).GetField("_settings", flags).GetValue(main)))
					{
						Control keyPassword = (Control)typeof(SecuritySettingsForm).GetField("keyPasswordTextBox", flags).GetValue(form);
						keyPassword.Text = "keypass2";
						Assert.False(form.installKey(keyFile));
						keyPassword.Text = "keypass1";
						Assert.True(form.installKey(keyFile));
					}
				}
			}
			finally
			{
				loaded.SetValue(null, null);
			}
			SignerFXTests.CheckSignature("abc", Initializer.Instance.SignerAccessor.GetSign("abc"));
		}

		[Fact]
		public void SettingsComeBackWithTheirPasswordOnly()
		{
			WmId wmId = WmId.Parse("000000000777");
			UserSettings settings = new UserSettings(wmId, UserSettings.AuthorizationMode.Classic, null);
			settings.AddPurses(null, new List<PurseInfo> { new PurseInfo(Purse.Parse("Z000000000001"), (Amount)12.5m, "мой") });
			settings.OperationDisplayIndexes = new[] { 2, 1, 0 };

			// A file that decrypts but is no UserSettings says why it can't be read.
			XmlDocument other = new XmlDocument();
			other.LoadXml("<Other />");
			Crypto.Encrypt(other.DocumentElement, Secure("pass"));
			other.Save(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), wmId + ".xml"));
			Assert.Throws<InvalidOperationException>(() => UserSettings.Instance(wmId, Secure("pass")));

			settings.Save(Secure("pass"));

			Assert.ThrowsAny<CryptographicException>(() => UserSettings.Instance(wmId, Secure("wrong")));
			UserSettings loaded = UserSettings.Instance(wmId, Secure("pass"));
			Assert.Equal(settings.ClassicKeyContainerName, loaded.ClassicKeyContainerName);
			Assert.True(wmId == loaded.MasterWmId);
			Assert.Equal(new[] { 2, 1, 0 }, loaded.OperationDisplayIndexes);
			PurseInfo2 purse = Assert.Single(loaded.GetCurrentPurseInfo2List());
			Assert.Equal("мой: Z000000000001 (12.5)", purse.ToString());
		}
	}
}
