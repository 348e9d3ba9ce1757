using BaseWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// An agreement with the bank: one value per column.
    /// </summary>
    public class BankAccountAgreement : VRecord
    {
        public string GetValue(BankAccountAgreementIndexEnum column) => GetString(column.ToString());

        public void SetValue(BankAccountAgreementIndexEnum column, string value) => SetString(column.ToString(), value);
    }
}
