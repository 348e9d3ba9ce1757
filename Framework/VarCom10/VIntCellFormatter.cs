namespace VarCom10
{
    /// <summary>
    /// Shows a whole number; zero only where the grid shows it.
    /// </summary>
    public class VIntCellFormatter : VCellFormatter
    {
        public override string Format(object value, VStateGrid grid) =>
            value is int number && (number != 0 || grid.ShowZero) ? number.ToString() : value is int ? "" : base.Format(value, grid);
    }
}
