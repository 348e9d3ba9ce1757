namespace PersonalAccWrapper
{
    /// <summary>
    /// The columns of a forward contract.
    /// </summary>
    public enum BankAccountForwardContractIndexEnum
    {
        BACNTRS_DATE,
        BACNTRS_CONTRACTNUMBER,
        BACNTRS_CONTRACTNOMINAL,
        BACNTRS_FIRSTNOMINAL,
        BACNTRS_CURRENCY,
        BACNTRS_EXPIRATIONDATE,
        BACNTRS_REMARK
    }
}
