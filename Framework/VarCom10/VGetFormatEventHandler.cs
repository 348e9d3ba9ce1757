namespace VarCom10
{
    /// <summary>
    /// Asks for the format of a grid cell.
    /// </summary>
    public delegate void VGetFormatEventHandler(int column, int row, ref VFormatType format, ref int decimalPlaces);
}
