using System;
using System.Collections.Generic;
using System.Xml;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Fetches the invoices made out from a store purse between two dates.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public sealed class X4 : X
	{
		public X4(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLOutInvoices.asp";
		private const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLOutInvoicesCert.asp";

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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><getoutinvoices><purse></purse><wminvid></wminvid><orderid></orderid><datestart></datestart><datefinish></datefinish></getoutinvoices></w3s.request>";

		public List<OutInvoice> Send(Purse purse, WmDateTime start, WmDateTime finish)
		{
			XmlParser parser = new XmlParser(QUESTION);
			lock (requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					// The purse, both dates in server form and reqn are signed; the empty invoice
					// and order filters are not.
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[]
						{
							purse.ToString(),
							start.ToServerString(),
							finish.ToServerString(),
							reqn
						}
					);
				}
				parser["getoutinvoices/purse"] = purse.ToString();
				parser["getoutinvoices/datestart"] = start.ToServerString();
				parser["getoutinvoices/datefinish"] = finish.ToServerString();

				XmlParser answer = GetAnswer(parser, true);

				// Each outinvoice node becomes one OutInvoice, kept in answer order.
				XmlNodeList nodeList = answer.GetNodeList("outinvoices/outinvoice");
				List<OutInvoice> result = new List<OutInvoice>();
				foreach (XmlNode node in nodeList)
				{
					result.Add(new OutInvoice(node));
				}
				return result;
			}
		}
	}
}
