using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace NomledgerHelpers
{
    /// <summary>
    /// The accounting context of a state: the company it works for, the date and the company's
    /// finance setup.
    /// </summary>
    public class VAccountingStateHelper : VObject
    {
        private CompanyShort mCompanyShort;
        private VDate mDate = new VDate();

        /// <summary>
        /// Whether the company differs from the one the helper works for.
        /// </summary>
        public bool CheckCompany(Company company) => company != null && company.ObjectID != mCompanyShort?.ObjectID;

        public void SetCompanyShort(Company company)
        {
            mCompanyShort = new CompanyShort(company);
        }

        public CompanyShort GetCompanyShort() => mCompanyShort;

        public void SetDate(VDate date)
        {
            mDate = new VDate(date);
        }

        public FinanceSetup GetFinanceSetup() =>
            FinanceSetup.GetFinanceSetup(mCompanyShort) ?? throw new VAccountingStateHelperException("Die Firma hat keine Finanzeinstellungen.");

        public VCurrency GetBaseCurrency() => GetFinanceSetup().GetBaseCurrency();
    }
}
