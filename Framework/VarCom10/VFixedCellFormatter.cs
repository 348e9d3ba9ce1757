using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// Shows a number with its decimal places and thousand separators; zero only where the grid
    /// shows it.
    /// </summary>
    public class VFixedCellFormatter : VCellFormatter
    {
        private int mDecimalPlaces = 2;

        public void SetDecimalPlaces(int decimalPlaces)
        {
            mDecimalPlaces = decimalPlaces;
        }

        public override string Format(object value, VStateGrid grid) =>
            value is VFixed number && (number.GetValue() != 0 || grid.ShowZero) ? number.ToString(mDecimalPlaces, true) : "";

        public override object Parse(string text) =>
            new VFixed(decimal.TryParse(text, System.Globalization.NumberStyles.Number, VDate.Culture, out decimal value) ? value : 0m);
    }
}
