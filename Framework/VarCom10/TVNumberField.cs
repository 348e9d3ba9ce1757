using System;
using System.Globalization;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A number field showing its value with the decimal places set; an empty field counts as 0.
    /// </summary>
    public class TVNumberField : TVEdit
    {
        public int DecimalPlaces { get; set; }

        public bool EmptyValueAllowed { get; set; }

        public bool IntegerOnly { get; set; }

        public int MinDigits { get; set; }

        public bool ShowThousandSeparator { get; set; }

        public bool ShowZero { get; set; }

        public void SetFixed(VFixed value)
        {
            Text = value == null || (value.GetValue() == 0 && !ShowZero) ? "" : value.ToString(IntegerOnly ? 0 : DecimalPlaces, ShowThousandSeparator);
        }

        public VFixed GetFixed() =>
            new VFixed(decimal.TryParse(Text, NumberStyles.Number, VDate.Culture, out decimal value) ? value : 0m);

        public void SetInt(int value)
        {
            SetFixed(new VFixed(value));
        }

        public int GetInt() => (int)Math.Round(GetFixed().GetValue());

        /// <summary>
        /// An empty number field stands for 0, so it is never missing.
        /// </summary>
        public override bool IsEmpty() => false;

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Text.Length > 0)
            {
                SetFixed(GetFixed());
            }
        }
    }
}
