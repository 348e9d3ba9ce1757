namespace NomledgerWrapper
{
    /// <summary>
    /// The categories of liability accounts.
    /// </summary>
    public enum LiabilityEnum
    {
        BILLOFEXCHANGEPAYMENT,
        OTHER
    }
}
