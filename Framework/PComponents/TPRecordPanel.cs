using System.Drawing;
using System.Windows.Forms;

namespace PComponents
{
    /// <summary>
    /// A panel with a grid of records, one row per record and one column per field (the column's
    /// name is the field's), and buttons to add and remove records.
    /// </summary>
    public class TPRecordPanel : UserControl
    {
        public readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.CellSelect
        };

        public readonly Button AddButton = new Button { Text = "Hinzufügen", Location = new Point(4, 4), AutoSize = true };
        public readonly Button RemoveButton = new Button { Text = "Entfernen", Location = new Point(100, 4), AutoSize = true };

        protected TPRecordPanel(params (string field, string header)[] columns)
        {
            foreach ((string field, string header) in columns)
            {
                Grid.Columns.Add(field, header);
            }
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.AddRange(new Control[] { AddButton, RemoveButton });
            Controls.Add(Grid);
            Controls.Add(buttons);
        }

        public int Left0 { get; set; }

        public int Width0 { get; set; }

        public void SetGridEditable(bool editable)
        {
            Grid.ReadOnly = !editable;
            AddButton.Enabled = RemoveButton.Enabled = editable;
        }
    }
}
