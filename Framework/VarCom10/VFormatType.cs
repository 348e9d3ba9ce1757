namespace VarCom10
{
    /// <summary>
    /// How a grid cell is edited and shown.
    /// </summary>
    public enum VFormatType
    {
        CTY_STRING,
        CTY_DATE,
        CTY_NUMERIC,
        CTY_DATETIME
    }
}
