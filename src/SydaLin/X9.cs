/*
 * Fetches every purse of a target WMID together with its balance and description, and returns them
 * as PurseInfo values in the order the server lists them. Classic mode signs the target WMID and
 * the request number, using the same lock and request-number pattern as the other requests.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DorvaTo.Interfaces;
using SydaLin.Types;

namespace SydaLin
{
	[System.Diagnostics.DebuggerNonUserCode]
	public sealed class X9 : X
	{
		public X9(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLPurses.asp";
        private const string URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLPursesCert.asp";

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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><getpurses><wmid></wmid></getpurses></w3s.request>";

		public List<PurseInfo> Send(WmId targetWmId)
		{
			XmlParser parser = new XmlParser(QUESTION);
			lock(requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				if(XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[] {
                                targetWmId.ToString(),
                                reqn
                            }
					);
				}
				// The target WMID goes into the body and also into the signature, so both must
				// come from the same value.
				parser["getpurses/wmid"] = targetWmId.ToString();

				XmlParser answer = GetAnswer(parser, true);

				XmlNodeList nodeList = answer.GetNodeList("purses/purse");

				List<PurseInfo> purseList = new List<PurseInfo>();
				// Each purse element must contain pursename, amount and desc children; if one is
				// missing, SelectSingleNode returns null and reading InnerText throws
				// NullReferenceException.
				foreach (XmlNode node in nodeList)
				{
					Purse purse = Purse.Parse(node.SelectSingleNode("pursename").InnerText);
					Amount amount = Amount.Parse(node.SelectSingleNode("amount").InnerText);
					// Unlike X16, the description is taken from the server as it is, with no
					// cleaning.
					String desc = node.SelectSingleNode("desc").InnerText;
					PurseInfo info = new PurseInfo(purse, amount, desc);
					purseList.Add(info);
				}
				return purseList;

			}
		}
	}
}
