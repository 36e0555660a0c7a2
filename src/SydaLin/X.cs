/*
 * Provides the base for XML requests. Each subclass supplies Uri and a question template, fills
 * the fields through XmlParser's indexer, and calls GetAnswer. GetAnswer sends the text through
 * Transmitter, attaching the initializer's client certificate only in Light mode, and optionally
 * calls InspectAnswer, which turns a nonzero retval into a WMException. XInitializer fixes the
 * authentication mode through its constructor. Light mode carries an X509 certificate. Classic
 * mode carries an id and a SignerManager that signs request fields. The static requestLock is
 * shared by every subclass.
 */
using System;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DorvaTo.SignerFX;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// This class provides base functions
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	public abstract class X
	{
		#region Constants

		/// <summary>
		/// Static, so a single lock is shared by all instances of every subclass; X15a and X8 hold
		/// it while taking a request number from GetId and sending, which serialises numbering and
		/// transmission across threads.
		/// </summary>
		protected static readonly object requestLock = new object();

		#endregion

		#region Properties

		/// <summary>
		/// Containes a referense uri object to wm interaction interface.
		/// </summary>
		protected abstract Uri Uri { get; }

		XInitializer _initializer = null;
		protected internal XInitializer Initializer
		{
			get { return _initializer; }
		}

		#endregion

		#region Constructors

		public X(XInitializer initializer)
		{
			// Every request reads Initializer for its mode, id and signer, so a null initializer
			// is refused here.
			if (initializer == null) throw new ArgumentNullException("initializer");
			_initializer = initializer;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Очистка строки.
		/// </summary>
		/// <param name="value">Строка.</param>
		/// <returns>Очищенная строка.</returns>
		protected static string ClearString(string value)
		{
			// The default length limit is 255 characters.
			return ClearString(value, 255);
		}

		/// <summary>
		/// Removes carriage returns, trims spaces, newlines and tabs, cuts to length, then trims
		/// again because the cut can leave trailing whitespace. For example, "ab  cd" with length 3
		/// becomes "ab " and then "ab". A negative length makes Substring throw.
		/// </summary>
		protected static string ClearString(string value, int length)
		{
			value = value.Replace("\r", String.Empty);
			value = value.TrimStart(' ', '\n', '\t').TrimEnd(' ', '\n', '\t');
			value = value.Substring(0, value.Length < length ? value.Length : length)
				.TrimStart(' ', '\n', '\t').TrimEnd(' ', '\n', '\t');
			return value;
		}

		protected XmlParser GetAnswer(XmlParser question, bool validate)
		{
			if (question == null) throw new ArgumentNullException("question");
			X509Certificate cert = null;
			// In Classic mode no certificate is attached; authentication instead comes from the
			// sign element filled in by the subclass.
			if (XInitializer.Keeper.Light == Initializer.Mode)
			{
				cert = Initializer.Certificate;
			}
			var rawAnswer = Transmitter.Send(Uri, question.ToString(), cert);
			var answer = new XmlParser(rawAnswer);
			// When validate is false the retval is not checked; X8 passes false and reads its
			// field directly.
			if (validate)
			{
				answer.InspectAnswer();
			}
			return answer;
		}

		#endregion

		/// <summary>
		/// Представляет xml документ для всяких там xpath и еще вот разных прочих методов.
		/// </summary>
		protected class XmlParser
		{
			readonly XmlDocument _document = new XmlDocument();

			public XmlParser(string xml)
			{
				// Null or empty text is rejected here; malformed XML makes LoadXml throw an
				// XmlException.
				if (String.IsNullOrEmpty(xml)) throw new ArgumentNullException("xml");
				_document.LoadXml(xml);
				if (null == _document.DocumentElement)
					throw new ArgumentException("null == _document.DocumentElement", "xml");
			}

			/// <summary>
			/// The getter returns InnerText, or null when the path matches nothing. The setter is
			/// strict and throws when the node is missing, so each template must already contain
			/// every element that gets filled.
			/// </summary>
			public string this[string xPath]
			{
				get
				{
					var element = _document.DocumentElement;
					if (null == element) return null;
					var node = element.SelectSingleNode(xPath);
					if (null == node) return null;
					return node.InnerText;
				}
				set
				{
					if (String.IsNullOrEmpty(xPath)) throw new ArgumentNullException("xPath");
					var element = _document.DocumentElement;
					if (null == element) throw new InvalidOperationException("null == element");
					var node = element.SelectSingleNode(xPath);
					if (null == node) throw new ArgumentException(
						string.Format(CultureInfo.InvariantCulture, "null == node (xPath = {0})", xPath));
					node.InnerText = value;
				}
			}


			public string GetValue(string xPath)
			{
				var element = _document.DocumentElement;
				if (null == element) return null;
				var node = element.SelectSingleNode(xPath);
				if (null == node) return null;
				// Unlike the indexer, this returns XmlNode.Value, which is null for element nodes,
				// so it yields data only for attribute or text node paths.
				return node.Value;
			}

			public System.Xml.XmlNodeList GetNodeList(string xPath)
			{
				var element = _document.DocumentElement;
				if (null == element) return null;
				return element.SelectNodes(xPath);
			}

			/// <summary>
			/// Accepts retval as a child element or as an attribute. A missing root throws code
			/// -1000, a missing retval -1001, and a non-integer -1002; zero returns normally. Any
			/// other code throws a WMException with that code, the server's retdesc or a fallback
			/// text, and the answer's InnerXml.
			/// </summary>
			public void InspectAnswer()
			{
				var element = _document.DocumentElement;
				if (null == element) throw new WMException(
					-1000, "Ошибка при проверке ответа: отсутствует тело документа.", String.Empty);

				#region retval

				var retvalNode = element.SelectSingleNode("retval");
				var retvalAttribute = element.Attributes["retval"];
				if (retvalNode == null && retvalAttribute == null) throw new WMException(
					-1001, "Ошибка при проверке ответа: отсутствует узел retval", element.InnerXml);
				// The child element wins when both forms are present.
				var rawRetval = retvalNode != null ? retvalNode.InnerText : retvalAttribute.Value;
				int actualRetval;
				if (!int.TryParse(rawRetval, out actualRetval)) throw new WMException(
					-1002, "Ошибка при проверке ответа: retval не является целым числом", element.InnerXml);
				if (0 == actualRetval)
				{
					return;
				}

				#endregion

				#region retdesc

				var retdescNode = element.SelectSingleNode("retdesc");
				var retdescAttribute = element.Attributes["retdesc"];
				if (retdescNode == null && retdescAttribute == null)
					throw new WMException(
						actualRetval, "Ошибка при проверке ответа! Описание ошибки сервером не передано", element.InnerXml);
				var retdesc = retdescNode != null ? retdescNode.InnerText : retdescAttribute.Value;
				if (string.IsNullOrEmpty(retdesc)) throw new WMException(
					actualRetval, "Ошибка при проверке ответа! Описание ошибки сервером не передано", element.InnerXml);
				throw new WMException(actualRetval, retdesc, element.InnerXml);

				#endregion
			}

			public override string ToString()
			{
				return _document.OuterXml;
			}
		}

		/// <summary>
		/// The constructor chosen fixes Mode. The certificate and thumbprint overloads set Light,
		/// and the id-based overloads set Classic.
		/// </summary>
		public abstract class XInitializer
		{
			#region Keeper enum

			protected internal enum Keeper
			{
				Classic = 0x00,
				Light = 0x01,
			}

			#endregion

			#region Fields

			Keeper _mode;
			X509Certificate _certificate = null;
			WmId _wmId;
			SignerManager _signerAccessor = null;

			#endregion

			#region Constructors

			/// <summary>
			/// Конструктор, для wmType.Certificate.
			/// </summary>
			/// <param name="certificate">
			/// Закрытый ключ, которым подписывается вопрос.
			/// </param>
			public XInitializer(X509Certificate certificate)
			{
				if (certificate == null) throw new ArgumentNullException("certificate");
				_certificate = certificate;
				_mode = Keeper.Light;
			}

			/// <summary>
			/// Конструктор, для wmType.Certificate.
			/// </summary>
			/// <param name="storeName">
			/// Хранилище, из которого нужно извлечь сертификат.
			/// </param>
			/// <param name="storeLocation">
			/// Расположение хранилища, из которого нужно извлечь сертификат.
			/// </param>
			/// <param name="thumbprint">
			/// Идентификатор сертификата.
			/// </param>
			public XInitializer(StoreName storeName, StoreLocation storeLocation, string thumbprint)
			{
				if (string.IsNullOrEmpty(thumbprint)) throw new ArgumentNullException("thumbprint");
				X509Certificate2 cert;
				var store = new X509Store(storeName, storeLocation);
				try
				{
					store.Open(OpenFlags.ReadOnly);
					// validOnly is true, so only certificates that pass chain validation match;
					// the first match is used, and the store is closed in finally even when
					// nothing is found.
					var certs = store.Certificates.Find(
						X509FindType.FindByThumbprint, thumbprint, true);
					if (null == certs || certs.Count == 0) throw new ArgumentException("Сертификат не найден!");
					cert = certs[0];
				}
				finally
				{
					store.Close();
				}
				_certificate = cert;
				_mode = Keeper.Light;
			}

			/// <summary>
			/// Конструктор, для wmType.Keeper или wmType.SignerProfessional.
			/// </summary>
			/// <param name="wmId">
			/// Идентификатор аттестата.
			/// </param>
			/// <param name="signer">
			/// Подписыватель.
			/// </param>
			public XInitializer(WmId wmId, Signer signer)
			{
				if (signer == null) throw new ArgumentNullException("signer");
				_wmId = wmId;
				_signerAccessor = new SignerManager(signer);
				_mode = Keeper.Classic;
			}

			/// <summary>
			/// Конструктор, для wmType.Keeper или wmType.SignerProfessional.
			/// </summary>
			/// <param name="wmId">
			/// Идентификатор аттестата.
			/// </param>
			/// <param name="keys">
			/// Секретные ключи.
			/// </param>
			public XInitializer(WmId wmId, string keys)
			{
				if (String.IsNullOrEmpty(keys)) throw new ArgumentNullException("keys");
				_wmId = wmId;
				_signerAccessor = new SignerManager(keys);
				_mode = Keeper.Classic;
			}

			/// <summary>
			/// Конструктор, для wmType.Keeper или wmType.SignerProfessional.
			/// </summary>
			/// <param name="wmId">
			/// Идентификатор аттестата.
			/// </param>
			public XInitializer(WmId wmId)
			{
				// With no signer, SignerAccessor throws NotSupportedException unless a derived
				// class overrides it.
				_wmId = wmId;
				_signerAccessor = null;
				_mode = Keeper.Classic;
			}

			#endregion

			#region Properties

			protected internal Keeper Mode
			{
				get { return _mode; }
			}

			protected internal virtual X509Certificate Certificate
			{
				get { return _certificate; }
			}

			protected internal WmId Id
			{
				get { return _wmId; }
			}

			/// <summary>
			/// Virtual so that a derived initializer can supply its own signing.
			/// </summary>
			protected internal virtual SignerManager SignerAccessor
			{
				get
				{
					if (null == _signerAccessor) throw new NotSupportedException(
						"Необходима инициализация _signerAccessor в конструкторе наследника XInitializer!");
					return _signerAccessor;
				}
			}

			#endregion

			/// <summary>
			/// The derived class supplies the request number that subclasses write into reqn.
			/// </summary>
			public abstract long GetId();

			#region SignerManager class

			protected internal class SignerManager
			{
				private readonly Signer _signer = null;

				/// <summary>
				/// Leaves the signer null, so GetSign throws unless a derived manager overrides it.
				/// </summary>
				public SignerManager()
				{
					_signer = null;
				}

				public SignerManager(Signer signer)
				{
					if (signer == null) throw new ArgumentNullException("signer");
					_signer = signer;
				}

				public SignerManager(string sKeys)
				{
					if (String.IsNullOrEmpty(sKeys)) throw new ArgumentNullException("sKeys");
					_signer = new Signer(sKeys);
				}

				/// <summary>
				/// Joins the parts with no separator and signs the result. For example, X15a passes
				/// the target id and then reqn, so "A" and "12" are signed as "A12". The order of
				/// the arguments therefore changes the signature.
				/// </summary>
				public virtual string GetSign(params string[] value)
				{
					if (_signer == null) throw new NotSupportedException("Требуется перегрузка метода GetSign!");
					if (value == null || value.Length == 0) throw new ArgumentNullException("value");
					var text = string.Empty;
					foreach (var s in value)
					{
						text += s;
					}
					return _signer.Sign(text, true);
				}
			}

			#endregion
		}

	}
}
