namespace PersonalAccWrapper
{
    /// <summary>
    /// The formats bank statements are imported in.
    /// </summary>
    public enum BankStatementTransferFormatTypeEnum
    {
        BSTFRT_NONE,
        BSTFRT_MT940,
        BSTFRT_CAMT053,
        BSTFRT_ASCII
    }
}
