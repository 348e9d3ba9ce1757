using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// A health fund as the search finds it: object id and the texts the search shows.
    /// </summary>
    public class HealthFundSF : VObject
    {
        private readonly string mObjectId;

        public HealthFundSF(HealthFund fund)
        {
            mObjectId = fund.GetObjectID();
            ShortDescription = fund.GetHistory().GetShortDescription();
            Name = fund.GetHistory().GetName();
            StdCompanyNumber = fund.GetHistory().GetStdCompanyNumber();
        }

        public string GetObjectID() => mObjectId;

        public string ShortDescription { get; }

        public string Name { get; }

        public string StdCompanyNumber { get; }
    }
}
