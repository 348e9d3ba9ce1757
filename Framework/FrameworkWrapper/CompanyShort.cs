using BaseWrapper;

namespace FrameworkWrapper
{
    /// <summary>
    /// The key data of a company: object id and jurisdiction.
    /// </summary>
    public class CompanyShort
    {
        public CompanyShort(Company company)
        {
            ObjectID = company.ObjectID;
            Jurisdiction = company.Jurisdiction;
        }

        public string ObjectID { get; }

        public JurisdictionEnum Jurisdiction { get; }
    }
}
