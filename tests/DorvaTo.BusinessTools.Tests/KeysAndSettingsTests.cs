using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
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
		}

		[Fact]
		public void InitializerSignsTheJoinedPartsOfARequest()
		{
			string container = SaveTestKey("secret1");
			Initializer.CreateInitializer(WmId.Parse("123456789012"), container, Secure("secret1"));
			SignerFXTests.CheckSignature("ab", Initializer.Instance.SignerAccessor.GetSign("a", "b"));
		}

		[Fact]
		public void SettingsComeBackWithTheirPasswordOnly()
		{
			WmId wmId = WmId.Parse("000000000777");
			UserSettings settings = new UserSettings(wmId, UserSettings.AuthorizationMode.Classic, null);
			settings.AddPurses(null, new List<PurseInfo> { new PurseInfo(Purse.Parse("Z000000000001"), (Amount)12.5m, "мой") });
			settings.OperationDisplayIndexes = new[] { 2, 1, 0 };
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
