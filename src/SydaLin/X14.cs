using System;
using System.Globalization;
using SydaLin.Types;

namespace SydaLin
{
	/// <summary>
	/// Интерфейс X14 для возврата средств по ранее
	/// проведенной операции
	/// </summary>
	public class X14 : X
		{
		/// <summary>
		/// Адрес сервиса (Classic)
		/// </summary>
		private const string URI_CLASSIC = @"https://w3s.dorvato.ru/asp/XMLTransMoneyback.asp";
		/// <summary>
		/// Адрес сервиса (Light)
		/// </summary>
		private const string URI_LIGHT = @"https://w3s.syvovio.com/asp/XMLTransMoneybackCert.asp";
		/// <summary>
		/// Шаблон запроса
		/// </summary>
		private const string QUESTION = @"<w3s.request><reqn></reqn><wmid></wmid><sign></sign><trans><inwmtranid></inwmtranid><amount></amount></trans></w3s.request>";

		#region --- Свойства ---

		/// <summary>
		/// <see href="http://msdn.microsoft.com/en-us/library/system.uri.aspx">System.Uri</see>
		/// </summary>
		protected override Uri Uri
			{ get
				{
					Uri uri;
					// Light mode targets the certificate-based endpoint. Every other mode, Classic
					// included, targets the Classic endpoint.
					if (XInitializer.Keeper.Light == Initializer.Mode)
						uri = new Uri(URI_LIGHT);
					else
						uri = new Uri(URI_CLASSIC);
					return uri;
				}
			}
		#endregion

		#region --- Конструктор ---

		/// <summary>
		/// Конструктор <c>X14</c> компонента. В случае, когда для
		/// работы используется легкий ключ, адрес сервера автоматически
		/// устанавливается на сервер, поддерживающий работу с легкими
		/// ключами
		/// </summary>
		public X14(X.XInitializer initializer)
			: base(initializer)
			{
			}
		#endregion

		#region --- Методы ---

		/// <summary>
		/// Метод занимается отправкой пакета, проверкой его корректности
		/// и получения результата для X14 интерфейса
		/// </summary>
		/// <param name="operationId">ID операции</param>
		/// <param name="amount">сумма возврата</param>
		/// <exception cref="DorvaTo.Interfaces.MoneybackException">Возвращается код ошибки и описание</exception>
		public void Send(long operationId, Amount amount)
			{
			XmlParser xmlParser = new XmlParser(QUESTION);
			// The lock covers both taking the request number and the send, so request numbers go
			// out in the order they were taken.
			lock (requestLock)
				{
				// The request number is taken once and used twice, in reqn and as the first signed
				// field. Both must hold the same value.
				string id = Initializer.GetId().ToString();
				xmlParser[@"reqn"] = id;
				// Only Classic mode fills wmid and sign. In Light mode both elements are sent
				// empty.
				if (XInitializer.Keeper.Classic == Initializer.Mode)
					{
					xmlParser[@"wmid"] = Initializer.Id.ToString();
					// The signed fields are the request number, the operation id and the amount,
					// in that order. Each is formatted exactly as it is written into the XML, so
					// the signature matches the sent values.
					xmlParser[@"sign"] = Initializer.SignerAccessor.GetSign(new string[] { id, operationId.ToString(CultureInfo.InvariantCulture), amount.ToString() });
					}
				xmlParser[@"trans/inwmtranid"] = operationId.ToString(CultureInfo.InvariantCulture);
				xmlParser[@"trans/amount"] = amount.ToString();
				try
				{
				GetAnswer(xmlParser, true);
				}
				catch (WMException ex)
					{
					// WMException is wrapped as MoneybackException. Other exceptions pass through
					// unchanged.
					throw new DorvaTo.Interfaces.MoneybackException(ex);
					}
				}
			}
		#endregion
		} // X14

	} // SydaLin
