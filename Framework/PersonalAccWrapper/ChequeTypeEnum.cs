namespace PersonalAccWrapper
{
    /// <summary>
    /// The kinds of cheques.
    /// </summary>
    public enum ChequeTypeEnum
    {
        CROSSED,
        CASH
    }
}
