using System;
using System.Collections.Generic;
using SydaLin.Types;

namespace SydaLin
{
    [System.Diagnostics.DebuggerNonUserCode]
    public class X3 : X
    {
        #region URI

        private const string URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLOperations.asp";

        private const string URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLOperationsCert.asp";

        /// <summary>
        /// Адрес ресурса.
        /// </summary>
        protected override Uri Uri
        {
            get
            {
                Uri result;
                // Light mode uses URI_LIGHT; every other mode uses URI_CLASSIC.
                if (XInitializer.Keeper.Light == Initializer.Mode)
                {
                    result = new Uri(X3.URI_LIGHT);
                }
                else
                {
                    result = new Uri(X3.URI_CLASSIC);
                }
                return result;
            }
        }

        #endregion

        #region Question

        /// <summary>
        /// Template with empty elements. In light mode wmid and sign are never filled and are sent
        /// empty.
        /// </summary>
        private const string QUESTION = @"<w3s.request><reqn></reqn><wmid></wmid><sign></sign><getoperations><purse></purse><wmtranid></wmtranid><tranid></tranid><wminvid></wminvid><orderid></orderid><datestart></datestart><datefinish></datefinish></getoperations></w3s.request>";

        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        public X3(XInitializer initializer)
            : base(initializer)
        {
        }

        /// <summary>
        /// Метод, через который осуществляется взаимодействие с X3.
        /// </summary>
        /// <param name="purse">purse кошелька, для которого запрашиваем информацию</param>
        /// <param name="startTime">Дата/время начала выборки</param>
        /// <param name="finishTime">Дата/время окончания выборки</param>
        /// <returns>Возвращает <seealso cref="List&lt;Operation&gt;"/>, список операций по кошелькам пользователя.</returns>
        public List<SydaLin.Types.Operation> Send(Purse purse, WmDateTime startTime, WmDateTime finishTime)
        {
            XmlParser request = new XmlParser(QUESTION);

            // The request number is taken and the request sent inside one lock on X.requestLock, so
            // no other code holding that lock gets a number in between.
            lock (X.requestLock)
            {
                string reqn = this.Initializer.GetId().ToString();
                request["reqn"] = reqn;
                if (XInitializer.Keeper.Classic == this.Initializer.Mode)
                {
                    request["wmid"] = this.Initializer.Id.ToString();
                    // Only the purse and reqn are signed, in that order; the dates are not part of
                    // the signature.
                    request["sign"] = this.Initializer.SignerAccessor.GetSign(purse.ToString(), reqn);
                }
                request["getoperations/purse"] = purse.ToString();
                request["getoperations/datestart"] = startTime.ToServerString();
                request["getoperations/datefinish"] = finishTime.ToServerString();

                XmlParser answer = this.GetAnswer(request, true);

                System.Xml.XmlNodeList list = answer.GetNodeList("operations/operation");

                List<Operation> result = new List<Operation>();
                // Each operation node becomes one Operation, kept in answer order.
                foreach (System.Xml.XmlNode item in list)
                {
                    Operation operation = new Operation(item);
                    result.Add(operation);
                }

                return result;
            }
        }
    }
}
