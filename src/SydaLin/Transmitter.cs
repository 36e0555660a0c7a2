using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SydaLin
{
	/// <summary>
	/// Posts a request's XML to an interface's address and returns the answer's text.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	internal static class Transmitter
	{
		/// <summary>
		/// With the ServerBaseAddress setting set, the address keeps its path and query and takes
		/// the setting's scheme, host and port; with it empty, the address stands.
		/// </summary>
		public static Uri Resolve(Uri uri)
		{
			string baseAddress = DorvaTo.BusinessTools.Properties.Settings.Default.ServerBaseAddress;
			if (string.IsNullOrEmpty(baseAddress)) return uri;
			Uri target = new Uri(baseAddress);
			UriBuilder builder = new UriBuilder(uri);
			builder.Scheme = target.Scheme;
			builder.Host = target.Host;
			builder.Port = target.Port;
			return builder.Uri;
		}

		/// <summary>
		/// A certificate, when given, goes with the request as the client certificate.
		/// </summary>
		public static string Send(Uri uri, string request, X509Certificate certificate)
		{
			if (uri == null) throw new ArgumentNullException("uri");
			if (string.IsNullOrEmpty(request)) throw new ArgumentNullException("request");
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Resolve(uri));
			webRequest.Method = "POST";
			webRequest.ContentType = "text/xml; charset=utf-8";
			if (certificate != null)
			{
				webRequest.ClientCertificates.Add(certificate);
			}
			byte[] data = Encoding.UTF8.GetBytes(request);
			webRequest.ContentLength = data.Length;
			using (Stream stream = webRequest.GetRequestStream())
			{
				stream.Write(data, 0, data.Length);
			}
			using (WebResponse response = webRequest.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
