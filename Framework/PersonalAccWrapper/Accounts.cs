using BaseWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
    /// <summary>
    /// Nominal ledger accounts kept in a record by their object id.
    /// </summary>
    internal static class Accounts
    {
        public static NominalLedgerItemShort Get(VRecord record, string name) => NominalLedgerItemShort.GetByObjectId(record.GetString(name));

        public static void Set(VRecord record, string name, NominalLedgerItemShort account)
        {
            record.SetString(name, account == null || account.IsNew() ? null : account.GetObjectID());
        }

        public static bool Has(VRecord record, string name) => record.GetString(name).Length > 0;
    }
}
