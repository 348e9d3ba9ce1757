using BaseWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// A forward (currency) contract with the bank: one value per column.
    /// </summary>
    public class BankAccountForwardContract : VRecord
    {
        public string GetValue(BankAccountForwardContractIndexEnum column) => GetString(column.ToString());

        public void SetValue(BankAccountForwardContractIndexEnum column, string value) => SetString(column.ToString(), value);
    }
}
