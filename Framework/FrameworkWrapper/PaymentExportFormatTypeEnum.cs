namespace FrameworkWrapper
{
    /// <summary>
    /// What a payment export format exports.
    /// </summary>
    public enum PaymentExportFormatTypeEnum
    {
        BW_PE_TPT_BANK_TRANSFERS,
        BW_PE_TPT_CHEQUE_PAYMENTS,
        BW_PE_TPT_BILL_OF_EXCHANGES,
        BW_PE_TPT_BANK_STATEMENTS
    }
}
