using System;
using System.Globalization;
using System.Xml;

namespace SydaLin.Types
{
	/// <summary>
	/// One operation of a purse, as X3 returns it.
	/// </summary>
	public struct Operation
	{
		private Int64 _id;
		private Int64 _ts;
		private Purse _purseSrc;
		private Purse _purseDest;
		private Amount _amount;
		private Amount _comiss;
		private Int32 _operType;
		private Amount _rest;
		private Int64 _wmInvId;
		private Int64 _orderId;
		private Int64 _tranId;
		private Byte _period;
		private String _desc;
		private WmDateTime _dateCrt;
		private WmDateTime _dateUpd;
		private WmId _corrWm;

		public Int64 Id { get { return _id; } }
		public Int64 Ts { get { return _ts; } }
		public Purse PurseSrc { get { return _purseSrc; } }
		public Purse PurseDest { get { return _purseDest; } }
		public Amount Amount { get { return _amount; } }
		public Amount Comiss { get { return _comiss; } }
		public Amount Rest { get { return _rest; } }
		public Int64 WmInvId { get { return _wmInvId; } }
		public Int64 OrderId { get { return _orderId; } }
		public Int64 TranId { get { return _tranId; } }
		public Byte Period { get { return _period; } }
		public String Desc { get { return _desc; } }
		public WmDateTime DateCrt { get { return _dateCrt; } }
		public WmDateTime DateUpd { get { return _dateUpd; } }
		public WmId CorrWm { get { return _corrWm; } }

		/// <summary>
		/// id and ts are attributes, the rest child elements, all required, as in InInvoice.
		/// </summary>
		internal Operation(XmlNode node)
		{
			_id = Int64.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat);
			_ts = Int64.Parse(node.Attributes["ts"].Value, CultureInfo.InvariantCulture.NumberFormat);
			_purseSrc = Purse.Parse(node.SelectSingleNode("pursesrc").InnerText);
			_purseDest = Purse.Parse(node.SelectSingleNode("pursedest").InnerText);
			_amount = Amount.Parse(node.SelectSingleNode("amount").InnerText);
			_comiss = Amount.Parse(node.SelectSingleNode("comiss").InnerText);
			_operType = Int32.Parse(node.SelectSingleNode("opertype").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			_rest = Amount.Parse(node.SelectSingleNode("rest").InnerText);
			_wmInvId = Int64.Parse(node.SelectSingleNode("wminvid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			_orderId = Int64.Parse(node.SelectSingleNode("orderid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			_tranId = Int64.Parse(node.SelectSingleNode("tranid").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			_period = Byte.Parse(node.SelectSingleNode("period").InnerText, CultureInfo.InvariantCulture.NumberFormat);
			_desc = node.SelectSingleNode("desc").InnerText;
			_dateCrt = WmDateTime.Parse(node.SelectSingleNode("datecrt").InnerText);
			_dateUpd = WmDateTime.Parse(node.SelectSingleNode("dateupd").InnerText);
			_corrWm = WmId.Parse(node.SelectSingleNode("corrwm").InnerText);
		}

		/// <summary>
		/// opertype: 0 a plain transfer, 4 a protected one not yet finished, 12 a protected one
		/// returned to the sender.
		/// </summary>
		public String GetFriendlyType()
		{
			switch (_operType)
			{
				case 0: return "простой";
				case 4: return "с протекцией (не завершен)";
				case 12: return "с протекцией (возвращен)";
				default: throw new NotSupportedException("_operType == " + _operType);
			}
		}
	}
}
