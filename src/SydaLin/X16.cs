/*
 * Asks the server to create a purse of a given type for a WMID. The description is cleaned first,
 * and that cleaned text is both sent and placed in the returned PurseInfo. Classic mode signs the
 * WMID, the purse type letter and the request number. The new purse's name and balance are read
 * from the answer.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics;
using SydaLin.Types;
using DorvaTo.Interfaces;

namespace SydaLin
{
	[System.Diagnostics.DebuggerNonUserCode]
	public class X16 : X
	{
		public X16(XInitializer initializer) : base(initializer) { }

		private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLCreatePurse.asp";
        private const string URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLCreatePurseCert.asp";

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

		private const string QUESTION = "<w3s.request><reqn></reqn><wmid></wmid><sign></sign><createpurse><wmid></wmid><pursetype></pursetype><desc></desc></createpurse></w3s.request>";

		public PurseInfo Send(WmId wmId, Purse.PurseType purseType, String description)
		{
			// This runs before the lock, so only the request number and the network exchange are
			// serialized.
			description = ClearString(description);
			XmlParser parser = new XmlParser(QUESTION);
			lock (requestLock)
			{
				String reqn = Initializer.GetId().ToString();
				parser["reqn"] = reqn;
				if (XInitializer.Keeper.Classic == Initializer.Mode)
				{
					parser["wmid"] = Initializer.Id.ToString();
					// The type goes into the signature and the request as a single letter from
					// TypeToLetter, so both hold the same value.
					parser["sign"] = Initializer.SignerAccessor.GetSign(
						new String[]
						{
							wmId.ToString(),
							Purse.TypeToLetter(purseType).ToString(),
							reqn
						}
					);
				}
				parser["createpurse/wmid"] = wmId.ToString();
				parser["createpurse/pursetype"] = Purse.TypeToLetter(purseType).ToString();
				parser["createpurse/desc"] = description;

				XmlParser answer = GetAnswer(parser, true);

				// The name and balance come from the server's answer and not from the inputs;
				// Parse of a malformed value fails here, after the purse was already requested.
				Purse purse = Purse.Parse(answer["purse/pursename"]);
				Amount amount = Amount.Parse(answer["purse/amount"]);

				return new PurseInfo(purse, amount, description);
			}
		}
	}
}
