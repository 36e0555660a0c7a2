using System;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// A sum of money, written as the server reads it: invariant culture, no group separators, at
	/// most two decimals.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerNonUserCode]
	public struct Amount : System.Xml.Serialization.IXmlSerializable
	{
		private decimal _value;

		private Amount(decimal value)
		{
			_value = value;
		}

		public static explicit operator Amount(decimal value)
		{
			return new Amount(value);
		}

		public static explicit operator decimal(Amount value)
		{
			return value._value;
		}

		public static Amount Parse(string value)
		{
			return new Amount(decimal.Parse(value, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture));
		}

		public static Amount? TryParse(string value)
		{
			decimal result;
			if (!decimal.TryParse(value, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
				return null;
			return new Amount(result);
		}

		public override string ToString()
		{
			return _value.ToString("0.##", CultureInfo.InvariantCulture);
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
