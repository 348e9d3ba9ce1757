using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using SelreRen.Bo;

namespace PersonnelWrapper
{
    /// <summary>
    /// A health fund, versioned by date; its root holds its type.
    /// </summary>
    public class HealthFund : TPBusinessObject<HealthFundRoot, HealthFundTP>
    {
        private const string TABLE = "HealthFund";

        public HealthFund()
        {
        }

        public HealthFund(HealthFund other) : base(other)
        {
        }

        protected override string GetTableName() => TABLE;

        public HealthFundTP GetHealthFundTP() => GetHistory();

        public static HealthFund GetObjectFromObjectId(string oid, VDate effective, VDate valid) => GetObject<HealthFund>(TABLE, oid, effective, valid);

        /// <summary>
        /// The current health funds of the type (ALL: of every type) whose short description or
        /// name contains the text, or whose company number starts with it.
        /// </summary>
        public static List<HealthFundSF> Search(string text, TypeOfHealthFundEnum type) =>
            GetActive<HealthFund>(TABLE)
                .Where(f => type == TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_ALL || f.GetRoot().GetTypeOfHealthFund() == type)
                .Where(f => Contains(f.GetHistory().GetShortDescription(), text) || Contains(f.GetHistory().GetName(), text) || f.GetHistory().GetStdCompanyNumber().StartsWith(text))
                .OrderBy(f => f.GetHistory().GetShortDescription())
                .Select(f => new HealthFundSF(f)).ToList();

        private static bool Contains(string value, string text) => value.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
