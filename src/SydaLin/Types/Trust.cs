using System;
using System.Xml;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// Описывает доверительный договор
	/// </summary>
	[Serializable]
	public struct Trust
	{
		/// <summary>
		/// A default Trust has zero id and all flags false. Only the XmlNode constructor reads
		/// service data.
		/// </summary>
		private Int64 _id;
		private Boolean _invTrust;
		private Boolean _transTrust;
		private Boolean _purseTrust;
		private Boolean _transHistTrust;

		private WmId _master;
		private Purse _purse;
		private Amount _dayLimit;
		private Amount _dLimit;
		private Amount _wLimit;
		private Amount _mLimit;
		private Amount _dSum;
		private Amount _wSum;
		private Amount _mSum;
		private WmDate _lastSumDate;

		/// <summary>
		/// Содержит id договора
		/// </summary>
		public Int64 Id
		{
			get { return this._id; }
			set { this._id = value; }
		}

		/// <summary>
		/// Содержит признак разрешения на создание счетов
		/// </summary>
		public Boolean InvTrust
		{
			get { return this._invTrust; }
			set { this._invTrust = value; }
		}

		/// <summary>
		/// Содержит признак разрешения на перевод
		/// </summary>
		public Boolean TransTurst
		{
			get { return this._transTrust; }
			set { this._transTrust = value; }
		}

		/// <summary>
		/// Содержит признак разрешения на просмотр состояния кошелька
		/// </summary>
		public Boolean PurseTrust
		{
			get { return this._purseTrust; }
			set { this._purseTrust = value; }
		}

		/// <summary>
		/// Содержит признак разрешения на просмотр истории по кошельку
		/// </summary>
		public Boolean TransHistTrust
		{
			get { return this._transHistTrust; }
			set { this._transHistTrust = value; }
		}

		/// <summary>
		/// Содержит WMID, предоставившего доверие
		/// </summary>
		public WmId Master
		{
			get { return this._master; }
			set { this._master = value; }
		}

		/// <summary>
		/// Содержит кошелек доверителя
		/// </summary>
		public Purse Purse
		{
			get { return this._purse; }
			set { this._purse = value; }
		}

		/// <summary>
		/// Содержит суточный лимит договора
		/// </summary>
		public Amount DayLimit
		{
			get { return this._dayLimit; }
			set { this._dayLimit = value; }
		}

		/// <summary>
		/// Содержит дневной лимит договора
		/// </summary>
		public Amount DLimit
		{
			get { return this._dLimit; }
			set { this._dLimit = value; }
		}

		/// <summary>
		/// Содержит недельный лимит договора
		/// </summary>
		public Amount WLimit
		{
			get { return this._wLimit; }
			set { this._wLimit = value; }
		}

		/// <summary>
		/// Содержит месячный лимит договора
		/// </summary>
		public Amount MLimit
		{
			get { return this._mLimit; }
			set { this._mLimit = value; }
		}

		/// <summary>
		/// Содержит переведенную сумму за сутки
		/// </summary>
		public Amount DSum
		{
			get { return this._dSum; }
			set { this._dSum = value; }
		}

		/// <summary>
		/// Содержит переведенную сумму за неделю
		/// </summary>
		public Amount WSum
		{
			get { return this._wSum; }
			set { this._wSum = value; }
		}

		/// <summary>
		/// Содержит переведенную сумму за месяц
		/// </summary>
		public Amount MSum
		{
			get { return this._mSum; }
			set { this._mSum = value; }
		}

		/// <summary>
		/// Cодержит дату последней операции по договору
		/// </summary>
		public WmDate LastSumDate
		{
			get { return this._lastSumDate; }
			set { this._lastSumDate = value; }
		}

		/// <summary>
		/// Flag attributes are integers, and only exactly 1 means true. Any other number reads as
		/// false.
		/// </summary>
		private const int TRUE = 1;

		/// <summary>
		/// Конструктор для внутреннего использования библиотекой
		/// </summary>
		public Trust(XmlNode node)
		{
			// Every attribute and child element is required. A missing one makes Attributes[...]
			// or SelectSingleNode return null, and .Value or .InnerText then throws
			// NullReferenceException.
			this._id = Int64.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture.NumberFormat);
			// Numbers are parsed with the invariant culture, so the result does not depend on the
			// OS locale. A non-numeric value throws FormatException.
			this._invTrust = TRUE == int.Parse(node.Attributes["inv"].Value, CultureInfo.InvariantCulture.NumberFormat);
			this._transTrust = TRUE == int.Parse(node.Attributes["trans"].Value, CultureInfo.InvariantCulture.NumberFormat);
			this._purseTrust = TRUE == int.Parse(node.Attributes["purse"].Value, CultureInfo.InvariantCulture.NumberFormat);
			this._transHistTrust = TRUE == int.Parse(node.Attributes["transhist"].Value, CultureInfo.InvariantCulture.NumberFormat);

			// Child names are relative paths, so node must be the trust element itself.
			this._master = WmId.Parse(node.SelectSingleNode("master").InnerText);
			this._purse = Purse.Parse(node.SelectSingleNode("purse").InnerText);
			// daylimit and dlimit are separate elements, each read into its own field.
			this._dayLimit = Amount.Parse(node.SelectSingleNode("daylimit").InnerText);
			this._dLimit = Amount.Parse(node.SelectSingleNode("dlimit").InnerText);
			this._wLimit = Amount.Parse(node.SelectSingleNode("wlimit").InnerText);
			this._mLimit = Amount.Parse(node.SelectSingleNode("mlimit").InnerText);
			this._dSum = Amount.Parse(node.SelectSingleNode("dsum").InnerText);
			this._wSum = Amount.Parse(node.SelectSingleNode("wsum").InnerText);
			this._mSum = Amount.Parse(node.SelectSingleNode("msum").InnerText);
			this._lastSumDate = WmDate.Parse(node.SelectSingleNode("lastsumdate").InnerText);
		}
	}
}
