using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Stubs;

namespace FrameworkWrapper
{
    /// <summary>
    /// A currency: its code and the decimal places of its amounts, given negated (-2: two places
    /// after the decimal point), as the states read them.
    /// </summary>
    public class VCurrency : VBusinessObject
    {
        public VCurrency()
        {
        }

        public VCurrency(VCurrency other)
        {
            mObjectId = other.mObjectId;
            Code = other.Code;
            DecimalPlaces = other.DecimalPlaces;
        }

        public string Code { get; private set; } = "";

        public string Name { get; private set; } = "";

        public int DecimalPlaces { get; private set; }

        protected override string GetTableName() => "Currency";

        public static List<VCurrency> GetCurrencies() =>
            AppServer.Table("Currency").Elements().Select(e => new VCurrency
            {
                mObjectId = (string)e.Attribute("oid"),
                Code = (string)e.Attribute("Code"),
                Name = (string)e.Attribute("Name"),
                DecimalPlaces = (int)e.Attribute("DecimalPlaces")
            }).ToList();

        /// <summary>
        /// The currency with the code; a new (empty) currency for no code.
        /// </summary>
        public static VCurrency GetByCode(string code) => GetCurrencies().FirstOrDefault(c => c.Code == code) ?? new VCurrency();
    }
}
