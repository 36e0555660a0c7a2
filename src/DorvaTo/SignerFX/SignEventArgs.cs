/*
 * Carries the result of a signing attempt to event handlers, as a signature string, an exception,
 * or both. Only this assembly can create it.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace DorvaTo.SignerFX
{
	public class SignEventArgs : EventArgs
	{
		private string _digitalSignature;
		private Exception _exception;

		public Exception InnerException
		{
			get { return _exception; }
		}

		public string DigitalSignature
		{
			get { return _digitalSignature; }
		}

		internal SignEventArgs(string digitalSignature, Exception exception)
		{
			_digitalSignature = digitalSignature;
			_exception = exception;
		}
	}
}
