namespace PersonalAccWrapper
{
    /// <summary>
    /// When bills of exchange fall due.
    /// </summary>
    public enum MaturityTypeEnum
    {
        ON_SIGHT,
        FIXED_DATE,
        AFTER_SIGHT
    }
}
