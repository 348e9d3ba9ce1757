using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The data of one version of a health fund.
    /// </summary>
    public class HealthFundTP : VRecord
    {
        public string GetShortDescription() => GetString("ShortDescription");

        public string GetName() => GetString("Name");

        public string GetStdCompanyNumber() => GetString("StdCompanyNumber");

        public PostalAddress GetAddress() => GetRecord<PostalAddress>("Address");
    }
}
