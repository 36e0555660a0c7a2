/*
 * Asks the service to reject a protected transfer, given its transaction number, by filling an XML
 * request template and posting it to the endpoint chosen by the initializer's mode. In classic
 * mode the request also carries the caller's id and a signature.
 */
using System;
using System.Globalization;


namespace SydaLin{
	/// <summary>
	/// Интерфейс X13 отменяет перевод денежных средств, переведенных с защитой по выплате.
	/// </summary>
  public class X13: X{
    private const string
      URI_CLASSIC = "https://w3s.dorvato.ru/asp/XMLRejectProtect.asp",
      URI_LIGHT = "https://w3s.wmtransfer.com/asp/XMLRejectProtectCert.asp",

      QUESTION = "<w3s.request>"
       + "<reqn></reqn><wmid></wmid><sign></sign>"
       + "<rejectprotect><wmtranid></wmtranid></rejectprotect>"
       + "</w3s.request>";

    protected override Uri Uri{
      get{
        return XInitializer.Keeper.Light == Initializer.Mode ? new Uri(URI_LIGHT) : new Uri(URI_CLASSIC);
      }
    }

    public X13(XInitializer initializer): base(initializer){}

    public void Send(long operationId){
      XmlParser question = new XmlParser(QUESTION);

      // The request number is drawn and the request sent under one lock, so concurrent calls
      // sharing requestLock cannot interleave between the two steps.
      lock(requestLock){
        var reqn = Initializer.GetId().ToString();
        question["reqn"] = reqn;
        // In light mode wmid and sign stay empty, as in the template.
        if(XInitializer.Keeper.Classic == Initializer.Mode){
          question["wmid"] = Initializer.Id.ToString();
          question["sign"] = Initializer.SignerAccessor.GetSign(operationId.ToString(CultureInfo.InvariantCulture), reqn);
        }
        question["rejectprotect/wmtranid"] = operationId.ToString(CultureInfo.InvariantCulture);
        GetAnswer(question, true);
      }
    }
  }
}
