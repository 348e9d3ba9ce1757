namespace PersonalAccWrapper
{
    /// <summary>
    /// The kinds of ASCII transfer formats.
    /// </summary>
    public enum AsciiFormatTypeEnum
    {
        BWASCII_NATIONALCOUNTRIES,
        BWASCII_FOREIGNCOUNTRIES
    }
}
