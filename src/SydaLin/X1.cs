using System;
using System.Globalization;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Makes out an invoice from a store purse to a customer and returns the new invoice's id.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public sealed class X1 : X
	{
		public X1(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLInvoice.asp";
		private const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLInvoiceCert.asp";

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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><invoice><orderid></orderid><customerwmid></customerwmid><storepurse></storepurse><amount></amount><desc></desc><address></address><period></period><expiration></expiration></invoice></w3s.request>";

		public long Send(long orderId, WmId customerWmId, Purse storePurse, Amount amount, string desc, string address, byte period, byte expiration)
		{
			// Description and address are cleaned before signing, so the signed and sent texts
			// are the same. An empty description is refused before a request number is taken.
			if (string.IsNullOrEmpty(desc)) throw new ArgumentNullException("desc");
			desc = ClearString(desc);
			address = ClearString(address ?? string.Empty);
			string order = orderId.ToString(CultureInfo.InvariantCulture);
			string periodText = period.ToString(CultureInfo.InvariantCulture);
			string expirationText = expiration.ToString(CultureInfo.InvariantCulture);
			XmlParser parser = new XmlParser(QUESTION);
			lock (requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					// The signed text is the invoice's fields in template order, then reqn.
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[]
						{
							order,
							customerWmId.ToString(),
							storePurse.ToString(),
							amount.ToString(),
							desc,
							address,
							periodText,
							expirationText,
							reqn
						}
					);
				}
				parser["invoice/orderid"] = order;
				parser["invoice/customerwmid"] = customerWmId.ToString();
				parser["invoice/storepurse"] = storePurse.ToString();
				parser["invoice/amount"] = amount.ToString();
				parser["invoice/desc"] = desc;
				parser["invoice/address"] = address;
				parser["invoice/period"] = periodText;
				parser["invoice/expiration"] = expirationText;

				XmlParser answer = GetAnswer(parser, true);

				// The new invoice's id is the id attribute of the answer's invoice element.
				return Int64.Parse(answer.GetValue("invoice/@id"), CultureInfo.InvariantCulture);
			}
		}
	}
}
