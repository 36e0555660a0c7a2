/*
 * Wraps a DateTime and converts it to and from the server's date strings. Parsing subtracts a
 * fixed 3 hours, plus one more between the two seasonal boundaries, and then converts to local
 * time. Formatting reverses these steps and keeps only the date.
 */
using System;
using System.Globalization;

namespace SydaLin.Types
{
	[Serializable]
	[System.Diagnostics.DebuggerNonUserCode]
	public struct WmDate
	{
        /// <summary>
        /// Both boundaries are computed only once, for the year in which the type is first
        /// initialized, and every date in any year is checked against them.
        /// </summary>
        private static readonly DateTime summerTimeStart;
        private static readonly DateTime winterTimeStart;
        static WmDate()
        {
            // Going back DayOfWeek days from the day before 1 April gives the last Sunday of
            // March. For 2015, 31 March is a Tuesday (2), which gives 29 March at 02:00.
            DateTime firstDayOfSummer = new DateTime(DateTime.Now.Year, 04, 01);
            int numOfDay = (int)firstDayOfSummer.AddDays(-1).DayOfWeek;
            DateTime lastSunday = firstDayOfSummer.AddDays(-1 - numOfDay);
            summerTimeStart = lastSunday.AddHours(2);

            // The same step for 1 November gives the last Sunday of October, set here at 03:00 and
            // not 02:00.
            DateTime firstDayOfWinter = new DateTime(DateTime.Now.Year, 11, 01);
            numOfDay = (int)firstDayOfWinter.AddDays(-1).DayOfWeek;
            lastSunday = firstDayOfWinter.AddDays(-1 - numOfDay);
            winterTimeStart = lastSunday.AddHours(3);
        }

        private DateTime _dateTime;

        public DateTime Date
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public static implicit operator WmDate(DateTime value)
        {
            return new WmDate(value);
        }

        public static implicit operator DateTime(WmDate value)
        {
            return value._dateTime;
        }

		/// <summary>
		/// Only the year and month count, so 31 March 2015 minus 1 January 2015 gives
		/// (2015*12+3)-(2015*12+1) = 2, and days within a month are ignored.
		/// </summary>
		public static int operator -(WmDate lhs, WmDate rhs)
		{
			return (lhs._dateTime.Year * 12 + lhs._dateTime.Month) - (rhs._dateTime.Year * 12 + rhs._dateTime.Month);
		}

		private const string TEMPL = "yyyy.MM.dd";
        /// <summary>
        /// This certificate format has no leading zeros and uses '/' as a literal separator, as in
        /// 3/5/2015.
        /// </summary>
        private const string CER_TEMPL = "M\\/d\\/yyyy";

		private WmDate(DateTime dateTime)
		{
			_dateTime = dateTime;
		}

		private WmDate(string value, bool certificateTime)
        {
            string templ = certificateTime ? CER_TEMPL : TEMPL;
            // ParseExact with the invariant culture throws FormatException when the text doesn't
            // match the chosen pattern exactly.
            DateTime dateTime = DateTime.ParseExact(value,
                templ, CultureInfo.InvariantCulture.DateTimeFormat).AddHours(-3);
            // The comparisons are strict, so a time equal to either boundary gets no extra hour.
            if (dateTime.CompareTo(summerTimeStart) > 0 &&
                dateTime.CompareTo(winterTimeStart) < 0)
            {
                dateTime = dateTime.AddHours(-1);
            }
			// ParseExact leaves the Kind as Unspecified, and ToLocalTime treats that as UTC; the
			// shifted value is therefore read as UTC.
			_dateTime = dateTime.ToLocalTime();
		}

        public static WmDate Parse(string value, bool certificateTime)
        {
            if (string.IsNullOrEmpty(value))
            {
                // An empty string also throws ArgumentNullException, not only null.
                throw new ArgumentNullException("value");
            }
            return new WmDate(value, certificateTime);
        }

		public static WmDate Parse(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				throw new ArgumentNullException("value");
			}
			return Parse(value, false);
		}

		public override string ToString()
		{
			return _dateTime.ToString("dd.MM.yyyy");
		}

		public string ToServerString()
		{
			// For an Unspecified or Local value, ToUniversalTime treats it as local time.
			DateTime utcDateTime = this._dateTime.ToUniversalTime();
            DateTime reloc = utcDateTime.AddHours(+3);
            if (utcDateTime.CompareTo(summerTimeStart) > 0 &&
                utcDateTime.CompareTo(winterTimeStart) < 0)
            {
                reloc = reloc.AddHours(+1);
            }
            // TEMPL drops the time of day, so the added hours matter only when they move the value
            // past midnight.
            return reloc.ToString(TEMPL);
		}
	}
}
