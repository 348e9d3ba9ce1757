using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// Shows the wait cursor until it is disposed.
    /// </summary>
    public class VWaitCursor : VObject
    {
        private readonly Cursor mPrevious = Cursor.Current;

        public VWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        protected override void Dispose(bool disposing)
        {
            Cursor.Current = mPrevious;
        }
    }
}
