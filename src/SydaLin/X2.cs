using System;
using System.Globalization;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Transfers money between purses, plain or with protection (a period in days and a code),
	/// optionally paying an invoice, and returns the transfer's id.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public sealed class X2 : X
	{
		public X2(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLTrans.asp";
		private const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLTransCert.asp";

		protected override Uri Uri
		{
			get
			{
				Uri uri;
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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><trans><tranid></tranid><pursesrc></pursesrc><pursedest></pursedest><amount></amount><period></period><pcode></pcode><desc></desc><wminvid></wminvid></trans></w3s.request>";

		public long Send(Purse src, Purse dest, Amount amount, byte period, string pcode, string desc, long invoiceId)
		{
			// Code and description are cleaned before signing, so the signed and sent texts are
			// the same. Both may be empty: without protection there is no code, and paying an
			// invoice sends no description.
			pcode = ClearString(pcode ?? string.Empty);
			desc = ClearString(desc ?? string.Empty);
			string periodText = period.ToString(CultureInfo.InvariantCulture);
			string invoiceText = invoiceId.ToString(CultureInfo.InvariantCulture);
			XmlParser parser = new XmlParser(QUESTION);
			lock (requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				// The request number doubles as the transfer's own number, so each request is a
				// new transfer for the server.
				String tranid = reqn;
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[]
						{
							reqn,
							tranid,
							src.ToString(),
							dest.ToString(),
							amount.ToString(),
							periodText,
							pcode,
							desc,
							invoiceText
						}
					);
				}
				parser["trans/tranid"] = tranid;
				parser["trans/pursesrc"] = src.ToString();
				parser["trans/pursedest"] = dest.ToString();
				parser["trans/amount"] = amount.ToString();
				parser["trans/period"] = periodText;
				parser["trans/pcode"] = pcode;
				parser["trans/desc"] = desc;
				parser["trans/wminvid"] = invoiceText;

				XmlParser answer;
				try
				{
					answer = GetAnswer(parser, true);
				}
				catch (WMException ex)
				{
					// The server's errors reach the user with the transfer's own texts.
					throw new DorvaTo.Interfaces.TransExceptions(ex);
				}

				// The transfer's id is the id attribute of the answer's operation element.
				return Int64.Parse(answer.GetValue("operation/@id"), CultureInfo.InvariantCulture);
			}
		}
	}
}
