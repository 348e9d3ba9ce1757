namespace NomledgerWrapper
{
    /// <summary>
    /// What a document type records.
    /// </summary>
    public enum DocumentCategoryEnum
    {
        BANK_RECEIPTS,
        BANK_PAYMENTS,
        CASH_RECEIPTS,
        CASH_PAYMENTS
    }
}
