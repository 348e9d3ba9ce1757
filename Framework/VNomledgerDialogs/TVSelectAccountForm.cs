using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VNomledgerDialogs
{
    /// <summary>
    /// Selects a nominal account of a ledger by the start of its code, among the accounts of a
    /// type, of an asset category or of a filter's categories. A unique match is taken without
    /// the dialog unless it is forced; OK without a pick selects no account.
    /// </summary>
    public class TVSelectAccountForm : TVSearchForm
    {
        public TVSelectAccountForm() : base("Sachkonto auswählen", "Konto", "Bezeichnung", "Kontoart", "Währung")
        {
            AllowNoPick = true;
        }

        /// <summary>
        /// The asset accounts of the category (with exactCategory) or all asset accounts.
        /// </summary>
        public DialogResult ShowAccounts(string code, NominalLedger ledger, AssetEnum category, bool exactCategory, bool showForced) =>
            Show(code, ledger, a => a.AccountType == AccountTypeEnum.ASSET && (!exactCategory || a.Category == category.ToString()), showForced);

        public DialogResult ShowAccounts(string code, NominalLedger ledger, AccountTypeEnum type, bool exactCategory, bool showForced) =>
            Show(code, ledger, a => a.AccountType == type, showForced);

        public DialogResult ShowAccounts(string code, NominalLedger ledger, AccountTypeEnum type, bool showForced) =>
            Show(code, ledger, a => a.AccountType == type, showForced);

        public DialogResult ShowAccounts(NominalAccountFilter filter, NominalLedger ledger, bool showForced) =>
            Show(filter.GetCode(), ledger, filter.Matches, showForced);

        private DialogResult Show(string code, NominalLedger ledger, System.Func<NominalLedgerItemShort, bool> match, bool showForced)
        {
            List<NominalLedgerItemShort> accounts = ledger.GetAccounts().Where(match).ToList();
            return Search(code, showForced, text => accounts.Where(a => a.GetCode().ToString().StartsWith(text.Trim())),
                item => new[] { ((NominalLedgerItemShort)item).GetCode().ToString(), ((NominalLedgerItemShort)item).GetShortname().ToString(), ((NominalLedgerItemShort)item).AccountType.ToString(), ((NominalLedgerItemShort)item).CurrencyCode });
        }

        public NominalLedgerItemShort GetSelectedAccount() => (NominalLedgerItemShort)GetSelected();
    }
}
