/*
 * Keeps a list of records in step with the grid of a record panel. SetmBos copies the records in
 * and fills one row per record, with one cell per column; later cell edits, Add and Remove change
 * the list and the grid together by row index. Grid filling runs inside a Guard on the controller,
 * and CellChanged ignores events while the controller reports an update. Every user change ends in
 * Changed, which enables saving on the controller's current state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PComponents;
using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// The records of a record panel (contacts, notes) of the object a detail state shows. Each
    /// edit, addition or removal marks the detail state as changed.
    /// </summary>
    public class VRecordListState<T> : VObject where T : VRecord, new()
    {
        private readonly TPRecordPanel mPanel;
        private readonly VDocumentController mController;
        private List<T> mBos = new List<T>();

        public VRecordListState(TPRecordPanel panel, VDocumentController controller)
        {
            mPanel = panel;
            mController = controller;
            mPanel.Grid.CellValueChanged += (sender, e) => CellChanged(e.ColumnIndex, e.RowIndex);
            mPanel.AddButton.Click += (sender, e) => Add();
            mPanel.RemoveButton.Click += (sender, e) => Remove();
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller's changes alter these records without
        /// updating the grid.
        /// </summary>
        public List<T> GetmBos() => mBos;

        public void SetmBos(List<T> bos)
        {
            mBos = VRecord.Copies(bos);
            using (new Guard(mController))
            {
                mPanel.Grid.Rows.Clear();
                foreach (T bo in mBos)
                {
                    int row = mPanel.Grid.Rows.Add();
                    foreach (DataGridViewColumn column in mPanel.Grid.Columns)
                    {
                        // Each column's Name must be a field name of T; it is the key used both
                        // here and when an edit is written back.
                        mPanel.Grid[column.Index, row].Value = bo.GetString(column.Name);
                    }
                }
            }
        }

        private void CellChanged(int col, int row)
        {
            // Row indices outside the list are ignored. An emptied cell is stored as an empty
            // string, not null.
            if (!mController.IsInUpdate() && row >= 0 && row < mBos.Count)
            {
                mBos[row].SetString(mPanel.Grid.Columns[col].Name, (string)mPanel.Grid[col, row].Value ?? "");
                Changed();
            }
        }

        private void Add()
        {
            mBos.Add(new T());
            using (new Guard(mController))
            {
                mPanel.Grid.Rows.Add();
            }
            // The new row is last in both the list and the grid, so index Count - 1 addresses it
            // in each.
            mPanel.Grid.CurrentCell = mPanel.Grid[0, mBos.Count - 1];
            Changed();
        }

        private void Remove()
        {
            // With no current cell the row is -1 and nothing is removed. Removing from the list
            // and the grid at one index keeps their rows aligned.
            int row = mPanel.Grid.CurrentCell?.RowIndex ?? -1;
            if (row >= 0 && row < mBos.Count)
            {
                mBos.RemoveAt(row);
                mPanel.Grid.Rows.RemoveAt(row);
                Changed();
            }
        }

        private void Changed()
        {
            mController.GetCurrentState()?.EnableSave();
        }
    }
}
