using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace DorvaTo.BusinessTools.ru.dorvato.sms
{
	/// <summary>
	/// The SMS service's SOAP client; its address is the PellaNix_ru_dorvato_sms_SMSSenderSvc
	/// setting.
	/// </summary>
	[WebServiceBinding(Name = "SMSSenderSvcSoap", Namespace = "http://sms.service.example/web/ws/")]
	public class SMSSenderSvc : SoapHttpClientProtocol
	{
		public SMSSenderSvc()
		{
			this.Url = global::DorvaTo.BusinessTools.Properties.Settings.Default.PellaNix_ru_dorvato_sms_SMSSenderSvc;
		}

		[SoapDocumentMethod("http://sms.service.example/web/ws/SendSingleSMS",
			RequestNamespace = "http://sms.service.example/web/ws/", ResponseNamespace = "http://sms.service.example/web/ws/",
			Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int SendSingleSMS(string number, string text, bool flash, string wmid, string purse, string dateTime, bool report, string sign, out int pMsgID)
		{
			object[] results = this.Invoke("SendSingleSMS", new object[] { number, text, flash, wmid, purse, dateTime, report, sign });
			pMsgID = (int)results[1];
			return (int)results[0];
		}
	}

	public class SendSingleSMSCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal SendSingleSMSCompletedEventArgs(System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}

	public class GetSMSStatusCompletedEventArgs : AsyncCompletedEventArgs
	{
		internal GetSMSStatusCompletedEventArgs(System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
		}
	}
}
