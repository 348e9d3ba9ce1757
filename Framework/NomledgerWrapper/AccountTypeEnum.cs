namespace NomledgerWrapper
{
    /// <summary>
    /// The types of nominal ledger accounts.
    /// </summary>
    public enum AccountTypeEnum
    {
        ASSET,
        LIABILITY,
        CHARGES,
        INCOME
    }
}
