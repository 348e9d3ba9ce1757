/*
 * Gives named access to the accounts of a bank account's reconciliation and revaluation settings.
 * Each account is a property that reads and writes through Accounts under a fixed key, paired with
 * a Has property that asks Accounts under the same key. The key string is the only link between
 * the getter, the setter and the Has check, so the three must spell it alike; changing a key
 * changes which stored entry is read. No property holds state of its own: everything lives in the
 * record that is handed to Accounts as this.
 */
using BaseWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// The accounts a bank account books its reconciliation, its payments and receipts in
    /// circulation and its interest to; null (or none) where it has none.
    /// </summary>
    public class ReconciliationAndRevaluation : VRecord
    {
        /// <summary>
        /// Each account property follows one pattern: get and set pass this record and the key to
        /// Accounts, so reading after setting returns what Accounts stored under that key, not a
        /// field of this class.
        /// </summary>
        public NominalLedgerItemShort BankCharges
        {
            get => Accounts.Get(this, "BankCharges");
            set => Accounts.Set(this, "BankCharges", value);
        }

        /// <summary>
        /// The Has properties let a caller test for an account before reading it. Each queries
        /// Accounts with the same key as the property above it, so adding an account needs all
        /// three members with one key.
        /// </summary>
        public bool HasBankCharges => Accounts.Has(this, "BankCharges");

        public NominalLedgerItemShort ReceiptInCirculation
        {
            get => Accounts.Get(this, "ReceiptInCirculation");
            set => Accounts.Set(this, "ReceiptInCirculation", value);
        }

        public bool HasReceiptInCirculation => Accounts.Has(this, "ReceiptInCirculation");

        public NominalLedgerItemShort PaymentInCirculation
        {
            get => Accounts.Get(this, "PaymentInCirculation");
            set => Accounts.Set(this, "PaymentInCirculation", value);
        }

        public bool HasPaymentInCirculation => Accounts.Has(this, "PaymentInCirculation");

        public NominalLedgerItemShort ForeignPayment
        {
            get => Accounts.Get(this, "ForeignPayment");
            set => Accounts.Set(this, "ForeignPayment", value);
        }

        public bool HasForeignPayment => Accounts.Has(this, "ForeignPayment");

        public NominalLedgerItemShort ChequePayment
        {
            get => Accounts.Get(this, "ChequePayment");
            set => Accounts.Set(this, "ChequePayment", value);
        }

        public bool HasChequePayment => Accounts.Has(this, "ChequePayment");

        public NominalLedgerItemShort ChequeReceipt
        {
            get => Accounts.Get(this, "ChequeReceipt");
            set => Accounts.Set(this, "ChequeReceipt", value);
        }

        public bool HasChequeReceipt => Accounts.Has(this, "ChequeReceipt");

        public NominalLedgerItemShort BillOfExchangePayment
        {
            get => Accounts.Get(this, "BillOfExchangePayment");
            set => Accounts.Set(this, "BillOfExchangePayment", value);
        }

        public bool HasBillOfExchangePayment => Accounts.Has(this, "BillOfExchangePayment");

        public NominalLedgerItemShort BillOfExchangeReceipt
        {
            get => Accounts.Get(this, "BillOfExchangeReceipt");
            set => Accounts.Set(this, "BillOfExchangeReceipt", value);
        }

        public bool HasBillOfExchangeReceipt => Accounts.Has(this, "BillOfExchangeReceipt");

        /// <summary>
        /// BSIPostingsWithoutMatch and BSIPostings are separate keys, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public NominalLedgerItemShort BSIPostingsWithoutMatch
        {
            get => Accounts.Get(this, "BSIPostingsWithoutMatch");
            set => Accounts.Set(this, "BSIPostingsWithoutMatch", value);
        }

        public bool HasBSIPostingsWithoutMatch => Accounts.Has(this, "BSIPostingsWithoutMatch");

        public NominalLedgerItemShort BSIPostings
        {
            get => Accounts.Get(this, "BSIPostings");
            set => Accounts.Set(this, "BSIPostings", value);
        }

        public bool HasBSIPostings => Accounts.Has(this, "BSIPostings");

        public NominalLedgerItemShort AdvicePosting
        {
            get => Accounts.Get(this, "AdvicePosting");
            set => Accounts.Set(this, "AdvicePosting", value);
        }

        public bool HasAdvicePosting => Accounts.Has(this, "AdvicePosting");

        /// <summary>
        /// The four interest accounts follow the same pattern. InterestGain and InterestLoss are
        /// read and written independently, and nothing here keeps one in step with the other.
        /// </summary>
        public NominalLedgerItemShort InterestOnLongTermLoans
        {
            get => Accounts.Get(this, "InterestOnLongTermLoans");
            set => Accounts.Set(this, "InterestOnLongTermLoans", value);
        }

        public bool HasInterestOnLongTermLoans => Accounts.Has(this, "InterestOnLongTermLoans");

        public NominalLedgerItemShort InterestOnOverdraw
        {
            get => Accounts.Get(this, "InterestOnOverdraw");
            set => Accounts.Set(this, "InterestOnOverdraw", value);
        }

        public bool HasInterestOnOverdraw => Accounts.Has(this, "InterestOnOverdraw");

        public NominalLedgerItemShort InterestGain
        {
            get => Accounts.Get(this, "InterestGain");
            set => Accounts.Set(this, "InterestGain", value);
        }

        public bool HasInterestGain => Accounts.Has(this, "InterestGain");

        public NominalLedgerItemShort InterestLoss
        {
            get => Accounts.Get(this, "InterestLoss");
            set => Accounts.Set(this, "InterestLoss", value);
        }

        public bool HasInterestLoss => Accounts.Has(this, "InterestLoss");
    }
}
