namespace PersonalAccWrapper
{
    /// <summary>
    /// The columns of a bank account agreement.
    /// </summary>
    public enum BankAccountAgreementIndexEnum
    {
        BAAGRS_DATUM,
        BAAGRS_SPESEN,
        BAAGRS_KONZERN,
        BAAGRS_MAIN,
        BAAGRS_DUMMY
    }
}
