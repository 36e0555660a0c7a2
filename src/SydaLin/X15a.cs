using System.Collections.Generic;
using System.Xml;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Класс наследуемый от X, входного интерфейса, предназначен для получения уровней доверия.
	/// Входной интерфейс.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public class X15a : X
	{
		#region Constants

		const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLTrustList.asp";
		const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLTrustListCert.asp";
		const string QUESTION = "<w3s.request>" +
			"<reqn></reqn>" +
			"<wmid></wmid>" +
			"<sign></sign>" +
			"<gettrustlist>" +
				"<wmid></wmid>" +
			"</gettrustlist>" +
		"</w3s.request>";

		#endregion

		#region Properties

		/// <summary>
		/// Containes a referense uri object to wm interaction interface.
		/// </summary>
		protected override System.Uri Uri
		{
			get
			{
				System.Uri uri;
				if (XInitializer.Keeper.Light == Initializer.Mode)
				{
					uri = new System.Uri(URI_LIGHT);
				}
				else
				{
					uri = new System.Uri(URI_CLASSIC);
				}
				return uri;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Создает объект для работы с X15.
		/// </summary>
		/// <param name="initializer">Объект инициализации для разных типов WM-аттестатов.</param>
		public X15a(XInitializer initializer)
			: base(initializer)
		{

		}

		#endregion

		/// <summary>
		/// Отсылает запрос к DorvaToTransfer.
		/// </summary>
		public List<Trust> Send(WmId wmId)
		{
			var question = new XmlParser(QUESTION);

			lock (requestLock)
			{
				// idMaker
				var reqn = Initializer.GetId().ToString();
				question["reqn"] = reqn;

				// sign for classic
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					question["wmid"] = Initializer.Id.ToString();
					// The Classic signature is the target wmid followed by reqn. For example, wmid
					// 123456789012 with reqn 5 signs "1234567890125".
					question["sign"] = Initializer.SignerAccessor.GetSign(wmId.ToString(), reqn);
				}

				// content
				question["gettrustlist/wmid"] = wmId.ToString();

				#region transmit
				// Validated, so a nonzero retval throws WMException, which the providers rethrow
				// without retrying.
				var answer = GetAnswer(question, true);

				// An answer with no trust elements gives an empty list.
				var nodeList = answer.GetNodeList("trustlist/trust");

				var result = new List<Trust>();
				foreach (XmlNode node in nodeList)
				{
					var trust = new Trust(node);
					result.Add(trust);
				}
				return result;
				#endregion
			}
		}
	}
}
