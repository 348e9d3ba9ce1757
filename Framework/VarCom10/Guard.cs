using BaseWrapper;

namespace VarCom10
{
    /// <summary>
    /// Marks the controller as "in update" while code fills fields, so the change handlers that
    /// the filling triggers do not enable Save.
    /// </summary>
    public class Guard : VObject
    {
        private VDocumentController mController;

        public Guard(VDocumentController controller)
        {
            mController = controller;
            mController.BeginUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (mController != null)
            {
                mController.EndUpdate();
                mController = null;
            }
        }
    }
}
