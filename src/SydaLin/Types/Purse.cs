using System;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// A purse: its type letter followed by 12 digits, e.g. Z123456789012.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerNonUserCode]
	public struct Purse : System.Xml.Serialization.IXmlSerializable
	{
		public enum PurseType
		{
			Z, R, E, U, Y, B, G, C, D
		}

		private const int NUMBER_LENGTH = 12;

		private PurseType _type;
		private long _number;

		private Purse(PurseType type, long number)
		{
			_type = type;
			_number = number;
		}

		public PurseType Type
		{
			get { return _type; }
		}

		public static char TypeToLetter(PurseType type)
		{
			return type.ToString()[0];
		}

		public static Purse Parse(string value)
		{
			Purse? result = TryParse(value);
			if (!result.HasValue) throw new FormatException("Неверный кошелек: " + value);
			return result.Value;
		}

		/// <summary>
		/// A known type letter (either case) and exactly 12 digits; anything else gives null.
		/// </summary>
		public static Purse? TryParse(string value)
		{
			if (value == null) return null;
			value = value.Trim();
			if (value.Length != NUMBER_LENGTH + 1 || !char.IsLetter(value[0])) return null;
			PurseType type;
			try
			{
				type = (PurseType)Enum.Parse(typeof(PurseType), value.Substring(0, 1), true);
			}
			catch (ArgumentException)
			{
				return null;
			}
			long number;
			if (!long.TryParse(value.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out number))
				return null;
			return new Purse(type, number);
		}

		public static bool operator ==(Purse lhs, Purse rhs)
		{
			return lhs._type == rhs._type && lhs._number == rhs._number;
		}

		public static bool operator !=(Purse lhs, Purse rhs)
		{
			return !(lhs == rhs);
		}

		public override bool Equals(object obj)
		{
			return obj is Purse && (Purse)obj == this;
		}

		public override int GetHashCode()
		{
			return _number.GetHashCode() ^ (int)_type;
		}

		public override string ToString()
		{
			return TypeToLetter(_type) + _number.ToString("D12", CultureInfo.InvariantCulture);
		}

		#region IXmlSerializable

		/// <summary>
		/// The settings file keeps the value as its text.
		/// </summary>
		System.Xml.Schema.XmlSchema System.Xml.Serialization.IXmlSerializable.GetSchema()
		{
			return null;
		}

		void System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
		{
			this = Parse(reader.ReadElementContentAsString());
		}

		void System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteString(ToString());
		}

		#endregion
	}
}
