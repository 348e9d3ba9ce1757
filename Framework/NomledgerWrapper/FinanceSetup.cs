using System.Linq;
using System.Xml.Linq;
using FrameworkWrapper;
using Stubs;

namespace NomledgerWrapper
{
    /// <summary>
    /// The finance setup of a company: its ledger, its base currency and whether its banks are
    /// reconciled.
    /// </summary>
    public class FinanceSetup
    {
        private readonly XElement mData;

        private FinanceSetup(XElement data)
        {
            mData = data;
        }

        /// <summary>
        /// The setup of the company, or null.
        /// </summary>
        public static FinanceSetup GetFinanceSetup(CompanyShort company)
        {
            XElement row = AppServer.Table("FinanceSetup").Elements().FirstOrDefault(e => (string)e.Attribute("company") == company?.ObjectID);
            return row == null ? null : new FinanceSetup(row);
        }

        public NominalLedger GetLedger() => new NominalLedger((string)mData.Attribute("Ledger"));

        public bool GetBankReconciliation() => (bool)mData.Attribute("BankReconciliation");

        public VCurrency GetBaseCurrency() => VCurrency.GetByCode((string)mData.Attribute("BaseCurrency"));
    }
}
