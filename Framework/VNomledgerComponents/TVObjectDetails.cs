/*
 * Opens a non-modal window listing nominal ledger accounts for ObjectID. If a NominalLedger row
 * with that id exists, all its accounts are listed; otherwise the id is looked up as a single
 * account. SendMsg then selects the row whose stored object id matches the data it is given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NomledgerWrapper;
using Stubs;
using VarCom10;

namespace VNomledgerComponents
{
    /// <summary>
    /// Shows the details of a nominal ledger object in a window of its own: for a ledger its
    /// chart of accounts, for an account the account. A user message (ODMSG_USER + 1) with an
    /// object id selects that account in the window.
    /// </summary>
    public class TVObjectDetails : Component
    {
        public TVObjectDetails()
        {
        }

        /// <summary>
        /// Adding to a container makes the container dispose this component along with its other
        /// components.
        /// </summary>
        public TVObjectDetails(IContainer container)
        {
            container?.Add(this);
        }

        public string OIDCompany { get; set; }

        public string ObjectID { get; set; }

        public Form DetailsWindow { get; private set; }

        public void ShowObjectDetails()
        {
            // The previous window is disposed first, so each call leaves at most one window open.
            DetailsWindow?.Dispose();
            NominalLedger ledger = AppServer.Rows("NominalLedger", ObjectID).Any() ? new NominalLedger(ObjectID) : null;
            NominalLedgerItemShort account = ledger == null ? NominalLedgerItemShort.GetByObjectId(ObjectID) : null;
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            foreach (string header in new[] { "Konto", "Bezeichnung", "Kontoart", "Kategorie", "Währung" })
            {
                list.Columns.Add(header, 110);
            }
            // A ledger gives all its accounts, a found account gives one row, and a null account
            // gives an empty list.
            foreach (NominalLedgerItemShort item in ledger?.GetAccounts() ?? (account == null ? Enumerable.Empty<NominalLedgerItemShort>() : new[] { account }))
            {
                // The object id goes in Tag so that SendMsg can match rows without reading the
                // displayed text.
                list.Items.Add(new ListViewItem(new[] { item.GetCode().ToString(), item.GetShortname().ToString(), item.AccountType.ToString(), item.Category, item.CurrencyCode }) { Tag = item.GetObjectID() });
            }
            DetailsWindow = new Form
            {
                Text = ledger != null ? "Kontenplan " + ledger.Name : "Sachkonto " + account?.GetCode(),
                ClientSize = new Size(580, 320),
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false
            };
            DetailsWindow.Controls.Add(list);
            DetailsWindow.Show();
        }

        public void SendMsg(int message, string data)
        {
            if (message == ObjectDetailsMsg.ODMSG_USER + 1 && DetailsWindow != null)
            {
                // The list is the only control added to the window, so it is Controls[0]. Every
                // row is set, so rows that do not match the data are deselected.
                foreach (ListViewItem item in ((ListView)DetailsWindow.Controls[0]).Items)
                {
                    item.Selected = (string)item.Tag == data;
                }
            }
        }
    }
}
