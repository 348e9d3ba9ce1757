/*
 * Reads every row of the Country table from AppServer into CountryShort objects sorted by
 * localized name, and finds one of them by ISO code. Each call rebuilds the whole list, so every
 * GetByIsoCode call reads the full table again.
 */
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace BaseWrapper
{
    /// <summary>
    /// A country: ISO code, localized name and whether it takes part in SEPA.
    /// </summary>
    public class CountryShort : VBusinessObject
    {
        public string ISOCode { get; private set; } = "";

        public string LocalizedDescription { get; private set; } = "";

        public bool IsSEPACountry { get; private set; }

        public string CodeAndLocalizedDescription => ISOCode + " " + LocalizedDescription;

        protected override string GetTableName() => "Country";

        /// <summary>
        /// A missing SEPA attribute reads as false. Missing oid, ISOCode or Name attributes set
        /// those properties to null rather than keeping the empty-string defaults.
        /// </summary>
        public static List<CountryShort> GetCountries() =>
            AppServer.Table("Country").Elements().Select(e => new CountryShort
            {
                mObjectId = (string)e.Attribute("oid"),
                ISOCode = (string)e.Attribute("ISOCode"),
                LocalizedDescription = (string)e.Attribute("Name"),
                IsSEPACountry = (bool?)e.Attribute("SEPA") ?? false
            }).OrderBy(c => c.LocalizedDescription).ToList();

        /// <summary>
        /// An unknown or null code yields a new CountryShort with empty code and name, never null.
        /// </summary>
        public static CountryShort GetByIsoCode(string isoCode) => GetCountries().FirstOrDefault(c => c.ISOCode == isoCode) ?? new CountryShort();
    }
}
