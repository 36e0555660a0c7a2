/*
 * Asks the server for the trust list of a given WMID and turns each returned trust element into a
 * Trust. In Classic mode the request also carries the signer's WMID and a signature over the
 * target WMID and the request number, while Light mode sends neither field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DorvaTo.Interfaces;
using SydaLin.Types;

namespace SydaLin
{
	[System.Diagnostics.DebuggerNonUserCode]
	public class X15b : X
	{
		public X15b(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLTrustList2.asp";
        private const string URI_LIGHT = "https://w3s.dorvato.ru/asp/XMLTrustList2Cert.asp";

		protected override Uri Uri
		{
			get
			{
				Uri uri;
				// Only Light mode picks the certificate endpoint; every other mode uses the
				// classic one.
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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><gettrustlist><wmid></wmid></gettrustlist></w3s.request>";


		public List<Trust> Send(WmId wmId)
		{
			XmlParser parser = new XmlParser(QUESTION);
			// The request number is taken and the request sent under one lock. Calls that share
			// the lock therefore reach the server in the order they took their numbers, which
			// matters because the server rejects a request number that does not increase (code
			// 102).
			lock (requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[] {
                                wmId.ToString(),
                                reqn
                            }
					);
				}
				parser["gettrustlist/wmid"] = wmId.ToString();
				XmlParser answer = GetAnswer(parser, true);
				// When the answer holds no trust elements, the method returns an empty list.
				XmlNodeList nodeList = answer.GetNodeList("trustlist/trust");

				List<Trust> trustList = new List<Trust>();

				foreach (XmlNode node in nodeList)
				{
					Trust trust = new Trust(node);
					trustList.Add(trust);
				}
				return trustList;

			}
		}
	}
}
