/*
 * Pairs an optional PurseInfo with an optional Trust, and the constructor requires at least one.
 * Purse and ToString read the PurseInfo first and use the Trust only when no PurseInfo is set.
 */
using System;
using SydaLin.Types;
using System.Xml.Serialization;
using System.Globalization;

namespace DorvaTo.BusinessTools.BO
{
	[Serializable]
	public struct PurseInfo2
	{
		private PurseInfo? _purseInfo;
		private Trust? _trust;

		public PurseInfo? PurseInfo
		{
			get { return _purseInfo; }
			set { _purseInfo = value; }
		}

		public Trust? Trust
		{
			get { return _trust; }
			set { _trust = value; }
		}

		/// <summary>
		/// Not serialized, because it is worked out from the two stored values.
		/// </summary>
		[XmlIgnore]
		public Purse Purse
		{
			get
			{
				if (_purseInfo.HasValue)
					return _purseInfo.Value.WMPurse;
				else
					return _trust.Value.Purse;
			}
		}

		public PurseInfo2(PurseInfo? purseInfo, Trust? trust)
		{
			if (!purseInfo.HasValue && !trust.HasValue)
				throw new ArgumentNullException("trust");

			_purseInfo = purseInfo;
			_trust = trust;
		}

		public override string ToString()
		{
			string name = "[нет данных]";
			string amount = "?";

			// With no PurseInfo, the text keeps the placeholder name and "?" as the amount, but
			// still shows the Trust's purse.
			if (_purseInfo.HasValue)
			{
				name = _purseInfo.Value.Desc;
				amount = _purseInfo.Value.Amount.ToString();
			}

			return string.Format(CultureInfo.InvariantCulture, "{0}: {1} ({2})", name.TrimEnd(' '), Purse, amount);
		}
	}
}
