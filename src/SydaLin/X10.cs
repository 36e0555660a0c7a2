/*
 * Requests a WMID's incoming invoices for a date range. Send fills an XML template with a request
 * number and, in Classic mode only, the signer's WMID and a signature. It then posts the request
 * with GetAnswer and turns each ininvoice node of the answer into an InInvoice. The endpoint
 * depends on the initializer's mode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SydaLin.Types;
using System.Globalization;

namespace SydaLin
{
    [System.Diagnostics.DebuggerNonUserCode]
    public class X10 : X
    {
        #region URI

        private const string URI_CLASSIC = @"https://w3s.dorvato.ru/asp/XMLInInvoices.asp";

        private const string URI_LIGHT = @"https://w3s.dorvato.ru/asp/XMLInInvoicesCert.asp";

        protected override Uri Uri
        {
            get
            {
                Uri result;
                // Light mode uses the certificate endpoint; every other mode goes to the classic
                // one.
                if (XInitializer.Keeper.Light == Initializer.Mode)
                {
                    result = new Uri(X10.URI_LIGHT);
                }
                else
                {
                    result = new Uri(X10.URI_CLASSIC);
                }
                return result;
            }
        }

        #endregion

        private const string QUESTION = @"<w3s.request><reqn></reqn><wmid></wmid><sign></sign><getininvoices><wmid></wmid><wminvid></wminvid><datestart></datestart><datefinish></datefinish></getininvoices></w3s.request>";

        public X10(XInitializer initializer)
            : base(initializer)
        {
        }

        public List<SydaLin.Types.InInvoice> Send(WmId wmId, WmDateTime startTime, WmDateTime finishTime)
        {
            XmlParser request = new XmlParser(QUESTION);

            // The request number is taken and the request sent inside one lock on X.requestLock,
            // so no other holder of that lock obtains a number in between.
            lock (X.requestLock)
            {
                string reqn = this.Initializer.GetId().ToString();
                request["reqn"] = reqn;
                // In Light mode the wmid and sign elements stay as in the template.
                if (XInitializer.Keeper.Classic == this.Initializer.Mode)
                {
                    #region Параметры доступа

                    request["wmid"] = this.Initializer.Id.ToString();
                    // The signature covers the WMID, the invoice number "0", both server-format
                    // dates and reqn, the same strings written into the getininvoices elements
                    // below.
                    request["sign"] = this.Initializer.SignerAccessor.GetSign(
                       wmId.ToString(), 0.ToString(CultureInfo.InvariantCulture), startTime.ToServerString(),
                       finishTime.ToServerString(), reqn);

                    #endregion
                }
                request["getininvoices/wmid"] = wmId.ToString();
                // The invoice number is always 0 in this request.
                request["getininvoices/wminvid"] = 0.ToString(CultureInfo.InvariantCulture);
                request["getininvoices/datestart"] = startTime.ToServerString();
                request["getininvoices/datefinish"] = finishTime.ToServerString();

                XmlParser answer = this.GetAnswer(request, true);

                // Each ininvoice node becomes one InInvoice, in the order the answer lists them.
                XmlNodeList list = answer.GetNodeList("ininvoices/ininvoice");
                List<InInvoice> listInInvoice = new List<InInvoice>();
                foreach (XmlNode item in list)
                {
                    InInvoice ininvoice = new InInvoice(item);
                    listInInvoice.Add(ininvoice);
                }

                return listInInvoice;
            }
        }
    }
}
