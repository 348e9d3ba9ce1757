using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper
{
    /// <summary>
    /// A nominal ledger (chart of accounts) of a company.
    /// </summary>
    public class NominalLedger : VBusinessObject
    {
        public NominalLedger(string objectId)
        {
            mObjectId = objectId;
        }

        public NominalLedger(NominalLedger other) : this(other.mObjectId)
        {
        }

        public string Name => (string)AppServer.Rows("NominalLedger", mObjectId).FirstOrDefault()?.Attribute("Name") ?? "";

        protected override string GetTableName() => "NominalLedger";

        /// <summary>
        /// The accounts of the ledger, by code.
        /// </summary>
        public List<NominalLedgerItemShort> GetAccounts() =>
            AppServer.Table("NominalAccount").Elements().Where(e => (string)e.Attribute("ledger") == mObjectId)
                .Select(e => new NominalLedgerItemShort(e)).OrderBy(a => a.GetCode().ToString()).ToList();
    }
}
