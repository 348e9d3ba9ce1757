namespace PersonalAccWrapper
{
    /// <summary>
    /// Which date of a statement line is the transaction date.
    /// </summary>
    public enum TransactionDateTypeEnum
    {
        BOOKING_DATE,
        VALUE_DATE
    }
}
