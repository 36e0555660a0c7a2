using System;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// The 12-digit identifier of a participant.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerNonUserCode]
	public struct WmId : System.Xml.Serialization.IXmlSerializable
	{
		private const int LENGTH = 12;

		private long _value;

		private WmId(long value)
		{
			_value = value;
		}

		public static WmId Parse(string value)
		{
			WmId? result = TryParse(value);
			if (!result.HasValue) throw new FormatException("Неверный WMID: " + value);
			return result.Value;
		}

		/// <summary>
		/// Exactly 12 digits, surrounding spaces aside; anything else gives null.
		/// </summary>
		public static WmId? TryParse(string value)
		{
			if (value == null) return null;
			value = value.Trim();
			long result;
			if (value.Length != LENGTH || !long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out result))
				return null;
			return new WmId(result);
		}

		public static bool operator ==(WmId lhs, WmId rhs)
		{
			return lhs._value == rhs._value;
		}

		public static bool operator !=(WmId lhs, WmId rhs)
		{
			return lhs._value != rhs._value;
		}

		public override bool Equals(object obj)
		{
			return obj is WmId && (WmId)obj == this;
		}

		public override int GetHashCode()
		{
			return _value.GetHashCode();
		}

		public override string ToString()
		{
			return _value.ToString("D12", CultureInfo.InvariantCulture);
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
