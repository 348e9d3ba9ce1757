using System;
using System.Globalization;

namespace BaseWrapper
{
    /// <summary>
    /// A date value. Months are counted from 0, as in <c>new VDate(1, 0, year)</c> for 1 January.
    /// Effective dates keep the time of the save, so two saves on one day stay ordered.
    /// </summary>
    public class VDate : VObject, IComparable<VDate>
    {
        public static readonly CultureInfo Culture = new CultureInfo("de-DE");
        private DateTime mValue;

        public VDate() : this(DateTime.Today) { }

        public VDate(VDate other) : this(other.mValue) { }

        public VDate(int day, int month, int year) : this(new DateTime(year, month + 1, day)) { }

        public VDate(DateTime value)
        {
            mValue = value;
        }

        public static VDate MAXDATE => new VDate(31, 11, 9999);

        public int GetYear() => mValue.Year;

        public bool IsMaxDate() => mValue.Date == DateTime.MaxValue.Date;

        public bool IsMinDate() => mValue.Date == DateTime.MinValue.Date;

        public bool IsEqual(VDate other) => other != null && mValue.Date == other.mValue.Date;

        /// <summary>
        /// Takes the other date's value; without a date (null) the value stays.
        /// </summary>
        public void Assign(VDate other)
        {
            mValue = other?.mValue ?? mValue;
        }

        public DateTime ToDateTime() => mValue;

        public int CompareTo(VDate other) => mValue.CompareTo(other.mValue);

        public static bool TryParse(string text, out VDate date)
        {
            date = null;
            if (!DateTime.TryParseExact(text?.Trim(), new[] { "d.M.yyyy", "d.M.yy", "ddMMyyyy" }, Culture, DateTimeStyles.None, out DateTime value))
            {
                return false;
            }
            date = new VDate(value);
            return true;
        }

        public override string ToString() => mValue.ToString("dd.MM.yyyy", Culture);
    }
}
