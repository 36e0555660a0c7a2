using System;
using System.Xml;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// Описывает исходящий счет
	/// </summary>
	public struct OutInvoice
	{
		/// <summary>
		/// Read-only after construction. Only the internal XmlNode constructor fills it from a
		/// service reply.
		/// </summary>
		private Int64 _id;
		private Int64 _ts;
		private Int64 _orderId;
		private WmId _customerWmId;
		private Purse _storePurse;
		private Amount _amount;

		private String _desc;
		private String _address;
		private Byte _period;
		private Byte _expiration;
		private ReqState _state;

		private WmDateTime _dateCrt;
		private WmDateTime _dateUpd;
		private Int64 _wmTranId;

		private Purse? _customerPurse;


		/// <summary>
		/// Поле id исходящего счета
		/// </summary>
		public Int64 Id { get { return this._id; } }

		/// <summary>
		/// Поле сгенерированного счета
		/// </summary>
		public Int64 Ts { get { return this._ts; } }

		/// <summary>
		/// Поле внутреннего номера счета в магазине
		/// </summary>
		public Int64 OrderId { get { return this._orderId; } }

		/// <summary>
		/// Поле WMID покупателя, которому выставляется счет
		/// </summary>
		public WmId CustomerWmId { get { return this._customerWmId; } }

		/// <summary>
		/// Поле кошелька, на который нужно перечислить сумму (получателя счета)
		/// </summary>
		public Purse StorePurse { get { return this._storePurse; } }

		/// <summary>
		/// Поле суммы счета
		/// </summary>
		public Amount Amount { get { return this._amount; } }

		/// <summary>
		/// Поле описания счета
		/// </summary>
		public String Desc { get { return this._desc; } }

		/// <summary>
		/// Поле адреса заказа
		/// </summary>
		public String Address { get { return this._address; } }

		/// <summary>
		/// Поле предельного срока перечисления по счету (в сутках)
		/// </summary>
		public Byte Period { get { return this._period; } }

		/// <summary>
		/// Поле срока истечения действия счета (в днях)
		/// </summary>
		public Byte Expiration { get { return this._expiration; } }

		/// <summary>
		/// Поле состояния счета
		/// </summary>
		public ReqState State { get { return this._state; } }

		/// <summary>
		/// Поле даты создания счета
		/// </summary>
		public WmDateTime DateCrt { get { return this._dateCrt; } }

		/// <summary>
		/// Поле даты обновления счета
		/// </summary>
		public WmDateTime DateUpd { get { return this._dateUpd; } }

		/// <summary>
		/// Поле идентификатора платежа в учетной системе Dorvato Transfer
		/// </summary>
		public Int64 WmTranId { get { return this._wmTranId; } }

		/// <summary>
		/// Поле кошелька плательщика
		/// Это поле заполняется после оплаты счета покупателем
		/// </summary>
		public Purse? CustomerPurse { get { return this._customerPurse; } }


		/// <summary>
		/// id and ts are attributes, and the rest are child elements. All are required and a
		/// missing one throws NullReferenceException. customerpurse must exist, but its text may
		/// fail to parse.
		/// </summary>
		internal OutInvoice(XmlNode node)
		{
			this._id = Int64.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat);
			this._ts = Int64.Parse(node.Attributes["ts"].Value, CultureInfo.InvariantCulture.NumberFormat);
			this._orderId = Int64.Parse(node.SelectSingleNode("orderid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			this._customerWmId = WmId.Parse(node.SelectSingleNode("customerwmid").InnerText);
			this._storePurse = Purse.Parse(node.SelectSingleNode("storepurse").InnerText);
			this._amount = Amount.Parse(node.SelectSingleNode("amount").InnerText);
			this._desc = node.SelectSingleNode("desc").InnerText;
			this._address = node.SelectSingleNode("address").InnerText;
			// period and expiration are bytes, so a value above 255 throws OverflowException.
			this._period = byte.Parse(node.SelectSingleNode("period").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			this._expiration = byte.Parse(node.SelectSingleNode("expiration").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			// Cast without a range check, so an unknown state number is kept as is.
			this._state = (ReqState)int.Parse(node.SelectSingleNode("state").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			this._dateCrt = WmDateTime.Parse(node.SelectSingleNode("datecrt").InnerText);
			this._dateUpd = WmDateTime.Parse(node.SelectSingleNode("dateupd").InnerText);
			this._wmTranId = Int64.Parse(node.SelectSingleNode("wmtranid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			// Purse.TryParse's result goes into a nullable field, so an unpaid invoice's unparsed
			// purse stays null.
			this._customerPurse = Purse.TryParse(node.SelectSingleNode("customerpurse").InnerText);
		}

		/// <summary>
		/// Конвертирует состояние счета в понятный человеку язык
		/// </summary>
		public String GetFriendlyState()
		{
			// Only four states have text. Any other value throws NotSupportedException naming that
			// value.
			switch (this._state)
			{
				case ReqState.NotPaid:
					{
						return "не оплачен";
					}
				case ReqState.Paid:
					{
						return "оплачен без протекции";
					}
				case ReqState.PaidProtection:
					{
						return "оплачен с протекцией";
					}
				case ReqState.Refusal:
					{
						return "отказ";
					}
				default:
					{
						throw new NotSupportedException("_state == " + this._state);
					}
			}
		}
	}
}
