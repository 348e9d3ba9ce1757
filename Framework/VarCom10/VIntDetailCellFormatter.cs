namespace VarCom10
{
    /// <summary>
    /// Shows a whole number that names a detail (a key), zero included.
    /// </summary>
    public class VIntDetailCellFormatter : VCellFormatter
    {
    }
}
