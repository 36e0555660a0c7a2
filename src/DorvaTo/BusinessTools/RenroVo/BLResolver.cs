using System;
using System.Globalization;
using System.Xml;
using SydaLin;
using SydaLin.Types;

namespace DorvaTo.BusinessTools.RenroVo
{
	/// <summary>
	/// Asks the passport service for a WMID's business level (BL).
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	internal class BLResolver
	{
		private const string URI = "https://passport.dorvato.ru/asp/XMLBLResolver.asp";

		/// <summary>
		/// Throws WMException when the service refuses (an unknown WMID).
		/// </summary>
		public int Get(WmId wmId)
		{
			XmlDocument question = new XmlDocument();
			question.LoadXml("<request><wmid></wmid></request>");
			question.DocumentElement.FirstChild.InnerText = wmId.ToString();
			XmlDocument answer = new XmlDocument();
			answer.LoadXml(Transmitter.Send(new Uri(URI), question.OuterXml, null));
			XmlNode retval = answer.DocumentElement.SelectSingleNode("retval");
			if (retval == null || retval.InnerText != "0")
			{
				XmlNode retdesc = answer.DocumentElement.SelectSingleNode("retdesc");
				throw new WMException(retval == null ? -1001 : int.Parse(retval.InnerText, CultureInfo.InvariantCulture),
					retdesc == null ? null : retdesc.InnerText, answer.OuterXml);
			}
			return int.Parse(answer.DocumentElement.SelectSingleNode("bl").InnerText, CultureInfo.InvariantCulture);
		}
	}
}
