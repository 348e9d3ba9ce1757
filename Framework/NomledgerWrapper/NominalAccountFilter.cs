/*
 * Holds a code prefix and a list of allowed type/category pairs for an account search. Matches
 * tests only the categories; the code is only kept and handed back by GetCode.
 */
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
    /// <summary>
    /// Restricts an account search to a code start and to categories.
    /// </summary>
    public class NominalAccountFilter : VObject
    {
        private string mCode = "";
        private List<(AccountTypeEnum type, string category)> mCategories = new List<(AccountTypeEnum, string)>();

        public void SetCode(VString code)
        {
            mCode = code.ToString();
        }

        public void SetCategory(List<AccountTypeUnion> categories)
        {
            // Copies the pairs, so later changes to the AccountTypeUnion objects do not alter the
            // filter.
            mCategories = categories.Select(c => (c.AccountType, c.Category)).ToList();
        }

        public string GetCode() => mCode;

        public bool Matches(NominalLedgerItemShort account) =>
            mCategories.Count == 0 || mCategories.Any(c => c.type == account.AccountType && c.category == account.Category);
    }
}
