using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
    /// <summary>
    /// A nominal ledger account with its posting data: here whether it has its own currency.
    /// </summary>
    public class NominalLedgerItemMedium : VObject
    {
        private readonly string mCurrencyCode;

        public NominalLedgerItemMedium(NominalLedgerItemShort account)
        {
            mCurrencyCode = account.CurrencyCode;
        }

        public NominalLedgerItemMedium(NominalLedgerItemMedium other)
        {
            mCurrencyCode = other.mCurrencyCode;
        }

        public bool HasCurrency() => mCurrencyCode.Length > 0;

        public VCurrency GetCurrency() => VCurrency.GetByCode(mCurrencyCode);
    }
}
