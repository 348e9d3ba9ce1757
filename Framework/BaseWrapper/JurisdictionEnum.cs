namespace BaseWrapper
{
    /// <summary>
    /// The jurisdiction (country of law) of a company.
    /// </summary>
    public enum JurisdictionEnum
    {
        DE,
        AT,
        CH,
        HU,
        PL,
        OTHER
    }
}
