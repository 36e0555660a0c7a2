using System;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Класс наследуемый от X, предназначен для получения идентификатора кошелька.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public sealed class X8 : X
	{
		#region Constants

		const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLFindWMPurse.asp";
		const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLFindWMPurseCert.asp";
		const string QUESTION = "<w3s.request>" +
			"<reqn></reqn>" +
			"<wmid></wmid>" +
			"<sign></sign>" +
			"<testwmpurse>" +
				"<wmid></wmid>" +
				"<purse></purse>" +
			"</testwmpurse>" +
		"</w3s.request>";

		#endregion

		#region Properties

		/// <summary>
		/// Containes a referense uri object to wm interaction interface.
		/// </summary>
		protected override Uri Uri
		{
			get
			{
				Uri uri;
				// Light mode uses the certificate endpoint. Classic mode uses the signed one.
				if (XInitializer.Keeper.Light == Initializer.Mode)
				{
					uri = new Uri(URI_LIGHT);
				}
				else
				{
					uri = new Uri(URI_CLASSIC);
				}
				return uri;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Создает объект для работы с X8.
		/// </summary>
		/// <param name="initializer">Объект инициализации для разных типов WM-аттестатов.</param>
		public X8(XInitializer initializer)
			: base(initializer)
		{

		}

		#endregion

		#region Methods

		/// <summary>
		/// Отсылает запрос к DorvaToTransfer.
		/// </summary>
		/// <param name="targetPurse">Целевой кошелек.</param>
		public WmId? Send(Purse targetPurse)
		{
			var question = new XmlParser(QUESTION);

			// The lock covers numbering, signing and sending, so request numbers leave in the
			// order they are issued.
			lock (requestLock)
			{
				// idMaker
				var reqn = Initializer.GetId().ToString();
				question["reqn"] = reqn;

				// sign for classic
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					question["wmid"] = Initializer.Id.ToString();
					// The Classic signature covers only the purse text, not reqn.
					question["sign"] = Initializer.SignerAccessor.GetSign(targetPurse.ToString());
				}

				// content
				question["testwmpurse/purse"] = targetPurse.ToString();

				#region transmit
				// Validation is off, so a nonzero retval is not thrown. The result rests only on
				// the testwmpurse/wmid text, which is null when that element is absent.
				var answer = GetAnswer(question, false);

				return WmId.TryParse(answer["testwmpurse/wmid"]);
				#endregion
			}
		}

		#endregion
	}
}
