using System;
using BaseWrapper;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkComponents
{
    /// <summary>
    /// A field that names a bank institution by its bank code number or by its BIC (SearchByBic).
    /// When the user leaves it after changing it, BoChange is raised; GetBankInstitution then
    /// gives the institution the text names, in the country of the filter.
    /// </summary>
    public class TVBankInstitutionEdit : TVEdit
    {
        private BankInstitutionFilter mFilter = new BankInstitutionFilter();

        public event EventHandler BoChange;

        public bool SearchByBic { get; set; }

        public void SetDocumentController(VDocumentController controller)
        {
        }

        /// <summary>
        /// Takes the filter's country; the caller keeps the filter.
        /// </summary>
        public void SetFilter(BankInstitutionFilter filter)
        {
            mFilter = new BankInstitutionFilter();
            using (VString isoCountry = new VString(filter.IsoCountry))
            {
                mFilter.SetIsoCountry(isoCountry);
            }
        }

        public void GetBankInstitution(ref BankInstitution institution)
        {
            institution = BankInstitution.Find(SearchByBic ? "Bic" : "BankCodeNumber", Text, mFilter);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsChanged())
            {
                ClearChanged();
                BoChange?.Invoke(this, e);
            }
        }
    }
}
