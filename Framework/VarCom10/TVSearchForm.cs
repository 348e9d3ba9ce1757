/*
 * Search runs the given query once; a single hit is taken without showing the form unless
 * showForced is set, otherwise the form opens with the text in the search box. Each change of that
 * text reruns the stored query through Fill, which rebuilds the list, preselects the first row and
 * shows the not-found label only for an empty list. OK, Enter and a double click go through Pick,
 * and GetSelected returns the object afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VarCom10
{
    /// <summary>
    /// A search dialog: a search text and the matching objects in a list to pick one from. A
    /// search with exactly one match takes it without the dialog unless the dialog is forced;
    /// otherwise the dialog shows the matches, or says that nothing was found.
    /// </summary>
    public class TVSearchForm : Form
    {
        public readonly TextBox SearchEdit;
        public readonly ListView ResultListView;
        public readonly Button OkButton;
        public readonly Button CancelButton1;
        public readonly Label NothingFoundLabel;
        /// <summary>
        /// Set by Search for Fill; until the first Search they are null, and text changes fill
        /// nothing.
        /// </summary>
        private Func<string, IEnumerable<object>> mQuery;
        private Func<object, string[]> mColumns;
        private object mSelected;

        /// <summary>
        /// Whether OK without a pick selects nothing (rather than keeping the dialog open).
        /// </summary>
        protected bool AllowNoPick { get; set; }

        /// <summary>
        /// Each column gets 440 / headers.Length pixels, e.g. 146 each for three headers; with no
        /// headers no columns are added.
        /// </summary>
        public TVSearchForm(string title, params string[] headers)
        {
            ClientSize = new Size(484, 345);
            SearchEdit = new TextBox { Location = new Point(12, 12), Width = 200 };
            ResultListView = new ListView
            {
                Location = new Point(12, 40),
                Size = new Size(460, 260),
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            foreach (string header in headers)
            {
                ResultListView.Columns.Add(header, 440 / headers.Length);
            }
            NothingFoundLabel = new Label { Text = "Keine Einträge gefunden.", Location = new Point(12, 315), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            OkButton = new Button { Text = "OK", Location = new Point(316, 310), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            CancelButton1 = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(397, 310), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { SearchEdit, ResultListView, NothingFoundLabel, OkButton, CancelButton1 });
            SearchEdit.TextChanged += (sender, e) => Fill();
            OkButton.Click += (sender, e) => Pick();
            ResultListView.DoubleClick += (sender, e) => Pick();
            AcceptButton = OkButton;
            CancelButton = CancelButton1;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
        }

        /// <summary>
        /// Searches the objects for the text; OK when an object was taken or picked.
        /// </summary>
        protected DialogResult Search(string text, bool showForced, Func<string, IEnumerable<object>> query, Func<object, string[]> columns)
        {
            mQuery = query;
            mColumns = columns;
            // Cleared so that an object from an earlier search cannot come back as this search's
            // result.
            mSelected = null;
            // A null text is queried as the empty string. When the dialog opens, the query runs
            // again in Fill, twice if setting the text already raised TextChanged.
            List<object> found = query(text ?? "").ToList();
            if (found.Count == 1 && !showForced)
            {
                mSelected = found[0];
                return DialogResult.OK;
            }
            SearchEdit.Text = text;
            Fill();
            // Only a dialog closed with OK counts, and only with a picked object or AllowNoPick;
            // Escape or closing the window gives Cancel.
            return ShowDialog() == DialogResult.OK && (mSelected != null || AllowNoPick) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void Fill()
        {
            if (mQuery == null)
            {
                return;
            }
            ResultListView.BeginUpdate();
            ResultListView.Items.Clear();
            foreach (object item in mQuery(SearchEdit.Text))
            {
                ResultListView.Items.Add(new ListViewItem(mColumns(item)) { Tag = item });
            }
            // Preselecting row 0 lets OK or Enter take the first match without a click.
            if (ResultListView.Items.Count > 0)
            {
                ResultListView.Items[0].Selected = true;
            }
            NothingFoundLabel.Visible = ResultListView.Items.Count == 0;
            ResultListView.EndUpdate();
        }

        private void Pick()
        {
            // OkButton has no DialogResult of its own, so with nothing selected and AllowNoPick
            // false the dialog stays open.
            mSelected = ResultListView.SelectedItems.Count > 0 ? ResultListView.SelectedItems[0].Tag : null;
            if (mSelected != null || AllowNoPick)
            {
                DialogResult = DialogResult.OK;
            }
        }

        public object GetSelected() => mSelected;
    }
}
