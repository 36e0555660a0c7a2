/*
 * Sends a finish-protect request that confirms a protected operation with its protection code.
 * Send fills the XML template with a request number and, in Classic mode, the WMID and a
 * signature. It then posts the request to the endpoint picked by Uri and lets GetAnswer handle the
 * reply.
 */
using System;
using System.Globalization;

using SydaLin.Types;

namespace SydaLin
{
	public class X5 : X
	{
        private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLFinishProtect.asp";
		private const string URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLFinishProtectCert.asp";

		/// <summary>
		/// Element template; the wmid and sign elements stay empty in Light mode.
		/// </summary>
		private const string QUESTION =
			"<w3s.request>"+
			"<reqn></reqn>"+
			"<wmid></wmid>"+
			"<sign></sign>"+
			"<finishprotect>"+
			"<wmtranid></wmtranid>"+
			"<pcode></pcode>"+
			"</finishprotect>"+
			"</w3s.request>";

        protected override Uri Uri
        {
            get
            {
                return
                    XInitializer.Keeper.Light == Initializer.Mode
                    ? new Uri(URI_LIGHT)
                    : new Uri(URI_CLASSIC);
            }
        }
		
		
		/// <summary>
		///  Конструктор
		/// </summary>
        public X5(XInitializer initializer)
            : base(initializer)
        {
            
        }
		
		/// <summary>
		/// Завершает (подтверждает) защищённую операцию.
		/// </summary>
		/// <param name="operationId">Идентификатор операции, которую нужно завершить</param>
		/// <param name="protectionCode">Код протекции, полученный отправителем</param>
		public void Send(long operationId, string protectionCode)
		{
			// Both checks run before any request number is taken.
			if(operationId<=0)
				throw new ArgumentOutOfRangeException("operationId");
			if(string.IsNullOrEmpty(protectionCode))
				throw new ArgumentNullException("protectionCode");

			protectionCode = ClearString(protectionCode);
			XmlParser question = new XmlParser(QUESTION);

			// The request number is taken and the request sent under one lock, so these steps do
			// not interleave with another holder of requestLock.
			lock(requestLock)
			{
				string reqn = Initializer.GetId().ToString();
				question["reqn"] = reqn;
				if(XInitializer.Keeper.Classic == Initializer.Mode)
				{
					question["wmid"] = Initializer.Id.ToString();
					// The signature covers the operation id, the cleaned protection code and reqn,
					// so the same cleaned value must go into pcode below.
					question["sign"] = Initializer.SignerAccessor.GetSign(operationId.ToString(CultureInfo.InvariantCulture), protectionCode, reqn);
				}
				question["finishprotect/wmtranid"] = operationId.ToString(CultureInfo.InvariantCulture);
				question["finishprotect/pcode"] = protectionCode;

				GetAnswer(question, true);
			}
		}
	}
}
