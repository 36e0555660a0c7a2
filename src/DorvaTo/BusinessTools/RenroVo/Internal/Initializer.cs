/*
 * Provides the one process-wide initializer that the request classes X6, X9 and X11 are built
 * with. It is set up by one of two CreateInitializer overloads. One uses a key file with a
 * password and signs through SignerManager2. The other finds a certificate by thumbprint in the
 * current user's personal store. Instance throws until one of the overloads has run, and each
 * later call replaces the earlier instance.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using DorvaTo.BusinessTools.Help;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo.Internal
{
	[System.Diagnostics.DebuggerNonUserCode]
	internal class Initializer : SydaLin.X.XInitializer
	{
		/// <summary>
		/// Locked around each replacement of the shared instance.
		/// </summary>
		public static readonly object SyncRoot = new object();
		private static Initializer _initializer;
		private SignerManager _signerManager;

		public static Initializer Instance
		{
			get
			{
				if (null == _initializer)
					throw new ArgumentNullException("_initializer");

				return _initializer;
			}
		}

		#region Constructors

		private Initializer(WmId wmId, string fileName, System.Security.SecureString securePassword)
			: base(wmId)
		{
			_signerManager = new SignerManager2(fileName, securePassword);
		}

		/// <summary>
		/// In this mode _signerManager is left null, so SignerAccessor returns null.
		/// </summary>
		private Initializer(string thumbprint)
			: base(StoreName.My, StoreLocation.CurrentUser, thumbprint)
		{
		}

		#endregion Constructors

		#region Public methods

		public static void CreateInitializer(WmId wmId, string fileName, System.Security.SecureString securePassword)
		{
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName");

			if (null == securePassword)
				throw new ArgumentNullException("securePassword");

			// An empty password is rejected separately from a missing one.
			if (0 == securePassword.Length)
				throw new ArgumentOutOfRangeException("securePassword");

			lock (SyncRoot)
			{
				_initializer = new Initializer(wmId, fileName, securePassword);
			}
		}

		public static void CreateInitializer(string thumbprint)
		{
			if (string.IsNullOrEmpty(thumbprint))
				throw new ArgumentNullException("thumbprint");

			lock (SyncRoot)
			{
				_initializer = new Initializer(thumbprint);
			}
		}

		/// <summary>
		/// The ID goes up by one every 3,000,000 ticks, which is 0.3 seconds, since one tick is 100
		/// ns. The fixed constant is then subtracted. Two calls within the same 0.3 s return the
		/// same value.
		/// </summary>
		public override long GetId()
		{
			return DateTime.UtcNow.Ticks / 3000000 - 211169364178;
		}

		#endregion Public methods

		#region Protected internal members

		protected internal override SignerManager SignerAccessor
		{
			get { return _signerManager; }
		}

		/// <summary>
		/// Turns a missing certificate into an InvalidOperationException with a message for the
		/// user, instead of returning null.
		/// </summary>
		protected internal override X509Certificate Certificate
		{
			get
			{
				X509Certificate certificate = base.Certificate;

				if (null == certificate)
					throw new InvalidOperationException("Не найден сертификат с приватным ключем Keeper Light для подписи запросов. Чтобы остановить сертификат, выберите пункт в меню Настройки/Безопасность.");

				return certificate;
			}
		}
		#endregion Protected internal members

		#region Private inner class SignerManager2

		private class SignerManager2 : SydaLin.X.XInitializer.SignerManager
		{
			#region Private fields

			private string _fileName;
			private System.Security.SecureString _securePassword;

			#endregion Private fields

			public SignerManager2(string fileName, System.Security.SecureString securePassword)
			{
				_fileName = fileName;
				_securePassword = securePassword;
			}

			#region Public members

			/// <summary>
			/// Joins all parts with no separator before signing, so ("ab", "c") and ("a", "bc")
			/// sign the same string "abc".
			/// </summary>
			public override string GetSign(params string[] value)
			{
				if (null == value || 0 == value.Length)
					throw new ArgumentNullException("value");

				string src = string.Empty;

				foreach (string s in value)
				{
					src += s;
				}

				string result;

				try
				{
					result = DorvaTo.BusinessTools.Security.KeySafe.SignString2(src, _securePassword, _fileName);
				}
				catch (Exception)
				{
					throw new InvalidOperationException("Не установлен приватный ключ DorvaTo Keeper Classic! Чтобы установить приватный ключ, выберите пункт в меню Настройки/Безопасность.");
				}

				return result;
			}

			#endregion Public members
		}

		#endregion Private inner class SignerManager2
	}
}
