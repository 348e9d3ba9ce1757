using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using Stubs;

namespace FrameworkWrapper
{
    /// <summary>
    /// A bank institution: bank code number, BIC (SWIFT), name and country. A new (empty)
    /// institution stands for "none found".
    /// </summary>
    public class BankInstitution : VBusinessObject
    {
        private XElement mData = new XElement("row");

        protected override string GetTableName() => "BankInstitution";

        public string GetBankCodeNumber() => (string)mData.Attribute("BankCodeNumber") ?? "";

        public string GetBic() => (string)mData.Attribute("Bic") ?? "";

        /// <summary>
        /// The bank's name.
        /// </summary>
        public VString GetCode() => new VString((string)mData.Attribute("Name"));

        public string GetCountry() => (string)mData.Attribute("Country") ?? "";

        public string GetIsoCountry() => (string)mData.Attribute("IsoCountry") ?? "";

        /// <summary>
        /// The institution whose bank code number (or BIC) is the text, in the filter's country
        /// where the filter names one; none found gives a new institution.
        /// </summary>
        public static BankInstitution Find(string attribute, string text, BankInstitutionFilter filter)
        {
            XElement row = AppServer.Table("BankInstitution").Elements().FirstOrDefault(e =>
                string.Equals((string)e.Attribute(attribute), text.Trim(), System.StringComparison.OrdinalIgnoreCase)
                && (filter == null || filter.IsoCountry.Length == 0 || (string)e.Attribute("IsoCountry") == filter.IsoCountry));
            BankInstitution institution = new BankInstitution();
            if (row != null && text.Trim().Length > 0)
            {
                institution.mObjectId = (string)row.Attribute("oid");
                institution.mData = new XElement(row);
            }
            return institution;
        }
    }
}
