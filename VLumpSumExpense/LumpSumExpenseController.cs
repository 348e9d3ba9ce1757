using BaseWrapper;
using PersonnelGui;

namespace VLumpSumExpense
{
    /// <summary>
    /// The document controller of the lump sum expense window. It keeps the valid-from date of
    /// the version last saved.
    /// </summary>
    public class LumpSumExpenseController : VPDocumentController
    {
        private TVLumpSumExpenseForm mForm = null;
        private readonly VDate mVDate = new VDate();

        public LumpSumExpenseController(TVLumpSumExpenseForm form) : base(form)
        {
            mForm = form;
        }

        /// <summary>
        /// Builds a sort definition from one empty element; the caller disposes it.
        /// </summary>
        public static void GetSortierung(ref Sortierung sortierung)
        {
            using (Sortierung first = new Sortierung())
            {
                first.SetSortierungElements(null);
                sortierung = new Sortierung(first);
            }
        }

        /// <summary>
        /// True only while the current list is the active state and has a selected entry.
        /// </summary>
        public bool IsHEEnabled()
        {
            if (mState != null && mState.GetId() == "LumpSumExpenseListState0")
            {
                return ((LumpSumExpenseListState)mState).IsValid();
            }
            return false;
        }

        /// <summary>
        /// Copies the date; the caller keeps (and may dispose) its own object.
        /// </summary>
        public void SetmVDate(VDate date)
        {
            mVDate.Assign(date);
        }

        public VDate GetmVDate() => mVDate;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    mVDate.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
