using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using Stubs;

namespace NomledgerWrapper
{
    /// <summary>
    /// A number sequence of a company, such as the one that numbers its direct debit files.
    /// </summary>
    public class NumberSequence : VBusinessObject
    {
        public string Name { get; private set; } = "";

        protected override string GetTableName() => "NumberSequence";

        public static List<NumberSequence> GetDirectDebitFileSequences(CompanyShort company) =>
            AppServer.Table("NumberSequence").Elements()
                .Where(e => (string)e.Attribute("company") == company.ObjectID && (string)e.Attribute("Use") == "DirectDebitFile")
                .Select(e => new NumberSequence { mObjectId = (string)e.Attribute("oid"), Name = (string)e.Attribute("Name") })
                .ToList();
    }
}
