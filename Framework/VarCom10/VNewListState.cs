/*
 * mBos holds the business objects, mPos the index of the selected one, and the grid shows one row
 * per object. Load asks GetBos for the objects, and FillGrid writes every row by stepping mPos
 * through the list and calling FillData, then selects a row again. Grid row changes, Move and
 * Delete change mPos and hand the selected object to the document controller through
 * SetBoInterface, which keeps the detail states on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// A list of business objects shown in a grid, one row per object. It is the data source of
    /// its detail states: the selected row is the object they show.
    /// </summary>
    public abstract class VNewListState<TBo, TData> : VState, DataSource<TBo, TData>, IGridState
        where TBo : VBusinessObject, new()
    {
        protected VStateGrid mGrid;
        protected List<TBo> mBos;
        /// <summary>
        /// -1 or an out-of-range value means no selection; IsValid checks this before any read
        /// through GetSelected.
        /// </summary>
        protected int mPos = -1;
        protected bool mPreconditionsFailed;

        protected VNewListState(VDocumentController controller, VStateGrid grid) : base(controller)
        {
            mGrid = grid;
            // Registers this state with the grid at once; a null grid is skipped here, though
            // Load, SelectRow and Print use mGrid.
            mGrid?.SetState(this);
        }

        public TBo GetSelected() => IsValid() ? mBos[mPos] : null;

        public TBo GetPos(int row) => mBos[row];

        public override VBusinessObject GetSelectedBusinessObject() => GetSelected();

        public void SetSelectedBo(TBo bo)
        {
            // IndexOf uses TBo's Equals; an object not in the list, or no list at all, leaves the
            // selection unchanged.
            int row = mBos == null ? -1 : mBos.IndexOf(bo);
            if (row >= 0)
            {
                SelectRow(row);
            }
        }

        public override bool IsValid() => mBos != null && mPos >= 0 && mPos < mBos.Count;

        /// <summary>
        /// The objects of the list; a state overrides it or fills mBos through its own queries.
        /// </summary>
        public virtual List<TBo> GetBos() => mBos;

        public virtual void CheckPreconditions() { }

        public virtual void SaveImpl() { }

        public override void Save()
        {
            SaveImpl();
        }

        public override void SaveDone()
        {
            base.SaveDone();
            FillData();
        }

        /// <summary>
        /// Reads the objects and fills one grid row per object; the selection stays on the same
        /// object where it is still there.
        /// </summary>
        public void Load()
        {
            // The selection is remembered by object ID, since the list that GetBos returns may
            // hold other instances.
            string selected = GetSelected()?.GetObjectID();
            mBos = GetBos() ?? new List<TBo>();
            // E.g. if the selected object moved from row 4 to row 2, row 2 is selected; if it is
            // gone, FindIndex gives -1 and row 0 is chosen. A null ID matches an object whose ID
            // is also null.
            int row = mBos.FindIndex(bo => bo.GetObjectID() == selected);
            FillGrid(row < 0 ? 0 : row);
        }

        private void FillGrid(int selected)
        {
            using (new Guard(mDocumentController))
            {
                mGrid.SetRowCount(mBos.Count);
                // FillData takes no row, so the loop uses mPos as its counter; afterwards mPos
                // equals mBos.Count, out of range until SelectRow below sets it.
                for (mPos = 0; mPos < mBos.Count; mPos++)
                {
                    FillData();
                }
            }
            // Clamps into the list, e.g. 5 rows and a wanted row 7 select row 4; an empty list
            // selects -1.
            SelectRow(mBos.Count == 0 ? -1 : Math.Min(selected, mBos.Count - 1));
        }

        public override void Initialize()
        {
            if (mBos == null)
            {
                Load();
            }
            mDocumentController.SetBoInterface(GetSelected());
            mDocumentController.UpdateActions();
        }

        public override void Reload()
        {
            Load();
            mDocumentController.SetBoInterface(GetSelected());
        }

        public void DisableView()
        {
            mBos = null;
            mPos = -1;
            mGrid.SetRowCount(0);
            mGrid.Enabled = false;
        }

        public void ReleaseListController<T>()
        {
            mBos = null;
            mPos = -1;
        }

        public void SelectRow(int row)
        {
            mPos = row;
            mGrid.SelectRow(row);
        }

        public override bool IsCreateable() => true;

        public override bool IsDeleteable() => IsValid();

        public override bool IsReloadable() => !mPreconditionsFailed;

        public override bool IsPrintable() => mBos != null && mBos.Count > 0;

        public override bool IsStateEnabled(StateNavigation navigation) =>
            base.IsStateEnabled(navigation) && (navigation == StateNavigation.PREVIOUS_STATE || IsValid());

        public override bool IsFirstItem() => !IsValid() || mPos == 0;

        public override bool IsLastItem() => !IsValid() || mPos == mBos.Count - 1;

        public override void Move(int direction)
        {
            if (IsValid())
            {
                // Added as long so that a huge direction cannot overflow, then clamped: with 5
                // rows and mPos 2, direction +10 gives 4 and -10 gives 0.
                SelectRow((int)Math.Max(0, Math.Min(mBos.Count - 1, (long)mPos + direction)));
                mDocumentController.SetBoInterface(GetSelected());
            }
        }

        /// <summary>
        /// Adds a new object at the end of the list and selects it.
        /// </summary>
        public override void Create()
        {
            if (mBos == null)
            {
                mBos = new List<TBo>();
            }
            mBos.Add(new TBo());
            FillGrid(mBos.Count - 1);
        }

        /// <summary>
        /// Removes the selected object, through its business object when it is stored.
        /// </summary>
        public override void Delete()
        {
            if (!IsValid())
            {
                return;
            }
            TBo bo = GetSelected();
            // Deletes through the object before removing it from the list, so an exception there
            // leaves list and grid as they were.
            bo.Delete();
            mBos.RemoveAt(mPos);
            // The same index again now shows the following object, or the new last one, e.g.
            // deleting row 4 of 5 selects row 3.
            FillGrid(mPos);
            mDocumentController.SetBoInterface(GetSelected());
        }

        public override void Print()
        {
            using (PrintDocument document = mGrid.CreatePrintDocument(mGrid.FindForm()?.Text))
            {
                try
                {
                    document.Print();
                }
                catch (Exception e)
                {
                    mDocumentController.ShowException(e);
                }
            }
        }

        public virtual VCellFormatter GridGetCellFormatter(int col, int row) => null;

        public virtual bool GridIsCellEditable(int col, int row) => false;

        public void GridRowChanged(int row)
        {
            // The current row and rows past the list are ignored, so a repeated notification does
            // not push the object again.
            if (mBos != null && row != mPos && row < mBos.Count)
            {
                mPos = row;
                mDocumentController.SetBoInterface(GetSelected());
                mDocumentController.UpdateActions();
            }
        }
    }
}
