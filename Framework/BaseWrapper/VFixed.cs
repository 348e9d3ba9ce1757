/*
 * Wraps a decimal in an immutable value: every operator returns a new VFixed, so an instance never
 * changes after construction. Rounding and culture-specific formatting happen only in the ToString
 * overloads.
 */
using System;

namespace BaseWrapper
{
    /// <summary>
    /// A fixed-point number. Arithmetic keeps the full decimal precision; rounding to the places
    /// shown happens only when a field or cell displays the value.
    /// </summary>
    public class VFixed : VObject
    {
        private readonly decimal mValue;

        public VFixed(int value) : this((decimal)value) { }

        public VFixed(VFixed other) : this(other.mValue) { }

        public VFixed(decimal value)
        {
            mValue = value;
        }

        public decimal GetValue() => mValue;

        /// <summary>
        /// Lets an int stand where a VFixed is expected, for example amount * 2.
        /// </summary>
        public static implicit operator VFixed(int value) => new VFixed(value);

        public static VFixed operator +(VFixed a, VFixed b) => new VFixed(a.mValue + b.mValue);

        public static VFixed operator -(VFixed a, VFixed b) => new VFixed(a.mValue - b.mValue);

        public static VFixed operator *(VFixed a, VFixed b) => new VFixed(a.mValue * b.mValue);

        /// <summary>
        /// Dividing by a zero VFixed throws the DivideByZeroException of decimal division.
        /// </summary>
        public static VFixed operator /(VFixed a, VFixed b) => new VFixed(a.mValue / b.mValue);

        public static bool operator >(VFixed a, VFixed b) => a.mValue > b.mValue;

        public static bool operator <(VFixed a, VFixed b) => a.mValue < b.mValue;

        /// <summary>
        /// Rounds half away from zero before formatting: 2.345 with 2 places gives "2.35", and
        /// -2.345 gives "-2.35". "N" adds group separators and "F" does not; both use
        /// VDate.Culture.
        /// </summary>
        public string ToString(int decimalPlaces, bool thousandSeparator) =>
            Math.Round(mValue, decimalPlaces, MidpointRounding.AwayFromZero).ToString((thousandSeparator ? "N" : "F") + decimalPlaces, VDate.Culture);

        /// <summary>
        /// Gives the full, unrounded precision.
        /// </summary>
        public override string ToString() => mValue.ToString(VDate.Culture);
    }
}
