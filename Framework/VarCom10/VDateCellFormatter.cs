using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// Shows a date as dd.MM.yyyy; the open end (MAXDATE) only where the grid shows it.
    /// </summary>
    public class VDateCellFormatter : VCellFormatter
    {
        public override string Format(object value, VStateGrid grid) =>
            value is VDate date ? (date.IsMaxDate() && !grid.ShowMaxMinDate ? "" : date.ToString()) : "";
    }
}
