namespace SydaLin
{
    using System;
    using System.Diagnostics;
    using System.Xml;

    using SydaLin.Types;

    /// <summary>
    /// Интерфейс для работы с протоколом X11 DorvaTo Keeper WinPro
    /// </summary>
    [DebuggerNonUserCode()]
    public class X11 : X
    {
        private const string URI = "https://passport.dorvato.ru/asp/XMLGetWMPassport.asp";

        /// <summary>
        /// Request template; Send fills the empty elements by path, so any element it writes to
        /// must exist here.
        /// </summary>
        private const string QUESTION = "<request>"
                + "<wmid></wmid>"
                + "<passportwmid></passportwmid>"
                + "<sign></sign>"
                + "<params>"
                    + "<dict></dict>"
                    + "<info></info>"
                    + "<mode></mode>"
                + "</params>"
            + "</request>";

        public X11(XInitializer initializer) : base(initializer)
        {
        }

        protected override Uri Uri
        {
            get 
            {
                return new Uri(URI);
            }
        }

        /// <summary>
        /// Запросить паспорт.
        /// </summary>
        /// <param name="passportWmId">
        /// Идентификатор, для которого запрашивается паспорт.
        /// </param>
        /// <returns>
        /// Сертификат для запрошенного идентификатора.
        /// </returns>
        public Certificate? Send(WmId passportWmId)
        {
            // Serialises this request with other X requests that share the same lock object, so
            // sign and send for one request are not interleaved with another's.
            lock (X.requestLock)
            {
                XmlParser question = new XmlParser(QUESTION);

                // In Classic mode the request carries the caller's id and a signature over the caller
                // id and passport id, and asks for mode 1; otherwise it is sent unsigned with mode
                // 0.
                if (Initializer.Mode == XInitializer.Keeper.Classic)
                {
                    question["wmid"] = Initializer.Id.ToString();

                    question["sign"] = Initializer.SignerAccessor.GetSign(
                        Initializer.Id.ToString(), passportWmId.ToString());

                    question["passportwmid"] = passportWmId.ToString();

                    question["params/dict"] = "0";
                    question["params/info"] = "1";
                    question["params/mode"] = "1";
                }
                else
                {
                    question["passportwmid"] = passportWmId.ToString();

                    question["params/dict"] = "0";
                    question["params/info"] = "1";
                    question["params/mode"] = "0";
                }

                XmlParser answer = GetAnswer(question, true);
                
                XmlNodeList nodeList = answer.GetNodeList("certinfo");

                // No certinfo element, or one without an attestat child, means no certificate, so
                // null is returned instead of a partly filled Certificate.
                if (nodeList.Count == 0 || (nodeList[0].SelectSingleNode("attestat")) == null)
                {
                    return null;
                }
                else
                {
                    return new Certificate(nodeList[0]);
                }
            }
        }
    }
}
