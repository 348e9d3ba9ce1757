/*
 * Gives typed access to the values of one version kept in the underlying VRecord: five amounts
 * stored as invariant-culture decimals and four value-type object ids stored as text. Each getter
 * and setter pair uses the same attribute name, so renaming only one side loses the value.
 */
using BaseWrapper;

namespace DBTWrapper
{
    /// <summary>
    /// The values of one version of the lump sum expense.
    /// </summary>
    public class LumpSumExpenseTP : VRecord
    {
        public LumpSumExpenseTP() { }

        /// <summary>
        /// Deep-copies the values, so changing the copy leaves the original untouched.
        /// </summary>
        public LumpSumExpenseTP(LumpSumExpenseTP other) : base(other) { }

        /// <summary>
        /// An amount that was never set reads as 0, not as missing.
        /// </summary>
        public VFixed GetLumpSumExpense() => GetFixed("LumpSumExpense");

        /// <summary>
        /// Passing null removes the attribute, so the amount then reads back as 0.
        /// </summary>
        public void SetLumpSumExpense(VFixed value) => SetFixed("LumpSumExpense", value);

        public VFixed GetRateOfIncrease() => GetFixed("RateOfIncrease");

        public void SetRateOfIncrease(VFixed value) => SetFixed("RateOfIncrease", value);

        public VFixed GetCompensationPresident() => GetFixed("CompensationPresident");

        public void SetCompensationPresident(VFixed value) => SetFixed("CompensationPresident", value);

        public VFixed GetCompensationVicePresident() => GetFixed("CompensationVicePresident");

        public void SetCompensationVicePresident(VFixed value) => SetFixed("CompensationVicePresident", value);

        public VFixed GetPercentDecrease() => GetFixed("PercentDecrease");

        public void SetPercentDecrease(VFixed value) => SetFixed("PercentDecrease", value);

        /// <summary>
        /// An unset id reads as an empty string; setting null removes the attribute.
        /// </summary>
        public string GetOidValueTypeLumpSumExpense() => GetString("OidValueTypeLumpSumExpense");

        public void SetOidValueTypeLumpSumExpense(string value) => SetString("OidValueTypeLumpSumExpense", value);

        public string GetOidValueTypeCompensationPresident() => GetString("OidValueTypeCompensationPresident");

        public void SetOidValueTypeCompensationPresident(string value) => SetString("OidValueTypeCompensationPresident", value);

        public string GetOidValueTypeCompensationVicePresident() => GetString("OidValueTypeCompensationVicePresident");

        public void SetOidValueTypeCompensationVicePresident(string value) => SetString("OidValueTypeCompensationVicePresident", value);

        public string GetOidValueTypeDecrease() => GetString("OidValueTypeDecrease");

        public void SetOidValueTypeDecrease(string value) => SetString("OidValueTypeDecrease", value);
    }
}
