using System.Windows.Forms;

namespace VFrameworkComponents
{
    /// <summary>
    /// The change log of an object: one row per change with time, user and what was done.
    /// </summary>
    public class TVProtocolPanel : UserControl
    {
        public readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };

        protected ProtocolEntryListState mState;

        public TVProtocolPanel()
        {
            Grid.Columns.Add("Time", "Zeitpunkt");
            Grid.Columns.Add("User", "Benutzer");
            Grid.Columns.Add("What", "Vorgang");
            Controls.Add(Grid);
        }

        /// <summary>
        /// The class of the objects whose log is shown; none: the class of the selected object.
        /// </summary>
        public string ObjectClass { get; set; }

        public void SetState(ProtocolEntryListState state)
        {
            mState = state;
        }
    }
}
