/*
 * Sends a message with a subject and body to a recipient id by filling an XML request template and
 * posting it to the endpoint picked by the initializer's mode. Send rejects an empty subject or
 * body, passes both through ClearString, then fills and sends the request under requestLock.
 */
using System;
using System.Diagnostics;

using SydaLin.Types;

using XInitializer = SydaLin.X.XInitializer;

namespace SydaLin{
	/// <summary>
	/// Интерфейс X6 разрешает отправку сообщений через сеть DorvaTo.
	/// </summary>
	[DebuggerNonUserCode]
  public sealed class X6 : X{
    private const string
      URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLSendMsg.asp",
      URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLSendMsgCert.asp",

      QUESTION = "<w3s.request>"
       + "<reqn></reqn><wmid></wmid><sign></sign>"
       + "<message><receiverwmid></receiverwmid><msgsubj></msgsubj><msgtext></msgtext></message>"
       + "</w3s.request>";

    protected override Uri Uri{
      get{
        return XInitializer.Keeper.Light == Initializer.Mode ? new Uri(URI_LIGHT) : new Uri(URI_CLASSIC);
      }
    }

    public X6(XInitializer initializer): base(initializer){}

    public void Send(WmId wmId, string caption, string text){
      // Null and empty strings both throw ArgumentNullException, for caption and text alike.
      if(string.IsNullOrEmpty(caption))
        throw new ArgumentNullException("caption");
      if(string.IsNullOrEmpty(text))
        throw new ArgumentNullException("text");

      caption = ClearString(caption);
      // The signature and the request both use these cleaned values. The text gets a limit
      // argument of 1024, and the caption uses ClearString's default.
      text = ClearString(text, 1024);

      XmlParser question = new XmlParser(QUESTION);

      lock(requestLock){
        var reqn = Initializer.GetId().ToString();
        question["reqn"] = reqn;
        if(XInitializer.Keeper.Classic == Initializer.Mode){
          question["wmid"] = Initializer.Id.ToString();
          // The signed fields run recipient, request number, text, caption, which is not the order
          // they appear in the XML.
          question["sign"] = Initializer.SignerAccessor.GetSign(wmId.ToString(), reqn, text, caption);
        }
        question["message/receiverwmid"] = wmId.ToString();
        question["message/msgsubj"] = caption;
        question["message/msgtext"] = text;
        GetAnswer(question, true);
      }
    }
  }

}
