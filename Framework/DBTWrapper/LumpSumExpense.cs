/*
 * Binds the LumpSumExpense table to the generic TPBusinessObject helpers, with LumpSumExpenseRoot
 * as the root part and LumpSumExpenseTP as the values of each dated version. Each static query
 * passes the table name and, where given, the object id or effective date to the matching base
 * method and returns typed LumpSumExpense objects.
 */
using System.Collections.Generic;
using BaseWrapper;
using SelreRen.Bo;

namespace DBTWrapper
{
    /// <summary>
    /// The lump sum expense allowance: five amounts and four value types, versioned by date.
    /// </summary>
    public class LumpSumExpense : TPBusinessObject<LumpSumExpenseRoot, LumpSumExpenseTP>
    {
        private const string TABLE = "LumpSumExpense";

        protected override string GetTableName() => TABLE;

        public static List<LumpSumExpense> GetActiveLumpSumExpenses(Sortierung sortierung) => GetActive<LumpSumExpense>(TABLE);

        public static List<LumpSumExpense> GetActiveEffectiveLumpSumExpenseHistory(string oid) => GetActiveEffectiveHistory<LumpSumExpense>(TABLE, oid);

        public static List<LumpSumExpense> GetAllLumpSumExpenseHistory(string oid) => GetAllHistory<LumpSumExpense>(TABLE, oid);

        public static List<LumpSumExpense> GetEffectiveLumpSumExpenseHistory(string oid, VDate effective) => GetEffectiveHistory<LumpSumExpense>(TABLE, oid, effective);
    }
}
