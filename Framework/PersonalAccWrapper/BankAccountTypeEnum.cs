namespace PersonalAccWrapper
{
    /// <summary>
    /// The types of bank and cash accounts.
    /// </summary>
    public enum BankAccountTypeEnum
    {
        BANK,
        DEPOSIT,
        CASH,
        CREDIT
    }
}
