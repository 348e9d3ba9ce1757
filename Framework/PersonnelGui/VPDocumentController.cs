using VarCom10;

namespace PersonnelGui
{
    /// <summary>
    /// The controller of a document about versioned objects; it owns the dialog that asks for the
    /// date of the effective list.
    /// </summary>
    public class VPDocumentController : VDocumentController
    {
        private TVEffectiveSelectForm mEffectiveSelectForm;

        public VPDocumentController(TVDocument document) : base(document)
        {
        }

        public TVEffectiveSelectForm GetEffectiveSelectForm() => mEffectiveSelectForm ?? (mEffectiveSelectForm = new TVEffectiveSelectForm());

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mEffectiveSelectForm?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
