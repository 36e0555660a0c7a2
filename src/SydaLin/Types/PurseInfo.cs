/*
 * Holds one purse, its balance if one is known, and a description. ToString joins these into one
 * line and puts a placeholder where the description or the amount is missing.
 */
using System;

namespace SydaLin.Types
{
	[Serializable]
	public struct PurseInfo
	{
		public PurseInfo(Purse wmPurse, Amount? amount, string desc)
		{
			this._wmPurse = wmPurse;
			this._amount = amount;
			this._desc = desc;
		}


		private Purse _wmPurse;

		public Purse WMPurse
		{
			get { return _wmPurse; }
			set { _wmPurse = value; }
		}


		private Amount? _amount;

		public Amount? Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}


		private string _desc;

		public string Desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// The purse and the amount are joined with no separator between them, and a placeholder
		/// takes the place of each missing part.
		/// </summary>
		public override string ToString()
		{
			string ret = string.Empty;
			if (string.IsNullOrEmpty(_desc))
			{
				ret += "[нет данных] ";
			}
			else
			{
				ret += _desc + " ";
			}
			ret += _wmPurse;
			if (!_amount.HasValue)
			{
				ret += "[нет данных]";
			}
			else
			{
				ret += _amount;
			}
			return ret;
		}
	}
}
