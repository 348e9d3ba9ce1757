namespace NomledgerWrapper
{
    /// <summary>
    /// The categories of asset accounts.
    /// </summary>
    public enum AssetEnum
    {
        BANK,
        CASH,
        BILLOFEXCHANGERECEIPT,
        OTHER
    }
}
