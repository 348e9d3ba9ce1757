using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// Shows a date as dd.MM.yyyy; the open ends (MAXDATE, the first date) only where the grid
    /// shows them.
    /// </summary>
    public class VDateCellFormatter : VCellFormatter
    {
        public override string Format(object value, VStateGrid grid) =>
            value is VDate date ? ((date.IsMaxDate() || date.IsMinDate()) && !grid.ShowMaxMinDate ? "" : date.ToString()) : "";

        public override object Parse(string text) => VDate.TryParse(text, out VDate date) ? date : null;
    }
}
