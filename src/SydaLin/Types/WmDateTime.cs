using System;
using System.Globalization;

namespace SydaLin.Types
{
	/// <summary>
	/// Date and time as the server writes them, in server time; the twin of WmDate with the same
	/// shift to and from local time.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerNonUserCode]
	public struct WmDateTime
	{
		private static readonly DateTime summerTimeStart;
		private static readonly DateTime winterTimeStart;
		static WmDateTime()
		{
			// The same bounds as WmDate: the last Sunday of March at 02:00 and of October at 03:00.
			DateTime firstDayOfSummer = new DateTime(DateTime.Now.Year, 04, 01);
			summerTimeStart = firstDayOfSummer.AddDays(-1 - (int)firstDayOfSummer.AddDays(-1).DayOfWeek).AddHours(2);
			DateTime firstDayOfWinter = new DateTime(DateTime.Now.Year, 11, 01);
			winterTimeStart = firstDayOfWinter.AddDays(-1 - (int)firstDayOfWinter.AddDays(-1).DayOfWeek).AddHours(3);
		}

		private const string TEMPL = "yyyyMMdd HH:mm:ss";
		private const string CER_TEMPL = "M\\/d\\/yyyy H:mm:ss";

		private DateTime _dateTime;

		private WmDateTime(DateTime dateTime)
		{
			_dateTime = dateTime;
		}

		public static implicit operator WmDateTime(DateTime value)
		{
			return new WmDateTime(value);
		}

		public static explicit operator DateTime(WmDateTime value)
		{
			return value._dateTime;
		}

		public static WmDateTime Parse(string value)
		{
			return Parse(value, false);
		}

		public static WmDateTime Parse(string value, bool certificateTime)
		{
			if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
			DateTime dateTime = DateTime.ParseExact(value.Trim(), certificateTime ? CER_TEMPL : TEMPL,
				CultureInfo.InvariantCulture.DateTimeFormat).AddHours(-3);
			if (dateTime.CompareTo(summerTimeStart) > 0 && dateTime.CompareTo(winterTimeStart) < 0)
			{
				dateTime = dateTime.AddHours(-1);
			}
			return new WmDateTime(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc).ToLocalTime());
		}

		public string ToServerString()
		{
			DateTime utcDateTime = _dateTime.ToUniversalTime();
			DateTime reloc = utcDateTime.AddHours(+3);
			if (utcDateTime.CompareTo(summerTimeStart) > 0 && utcDateTime.CompareTo(winterTimeStart) < 0)
			{
				reloc = reloc.AddHours(+1);
			}
			return reloc.ToString(TEMPL, CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return _dateTime.ToString("dd.MM.yyyy HH:mm:ss");
		}
	}
}
