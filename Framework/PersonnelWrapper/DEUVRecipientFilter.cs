using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// What the list of DEUV recipients is restricted to; an empty value restricts nothing.
    /// </summary>
    public class DEUVRecipientFilter : VObject
    {
        private string mOidDEUVSender = "";
        private string mOidHealthFund = "";
        private string mStdCompanyNumber = "";
        private TypeOfHealthFundEnum? mTypeOfHealthFund;

        public void SetOidDEUVSender(string value) => mOidDEUVSender = value ?? "";

        public void SetOidHealthFund(string value) => mOidHealthFund = value ?? "";

        public void SetStdCompanyNumber(string value) => mStdCompanyNumber = value ?? "";

        public void SetTypeOfHealthFund(TypeOfHealthFundEnum value) => mTypeOfHealthFund = value;

        public void ClearTypeOfHealthFund() => mTypeOfHealthFund = null;

        /// <summary>
        /// Whether the recipient passes the filter; the company number passes by its start.
        /// </summary>
        public bool Matches(DEUVRecipient recipient) =>
            (mOidDEUVSender.Length == 0 || recipient.GetRoot().GetOidDEUVSender() == mOidDEUVSender)
            && (mOidHealthFund.Length == 0 || recipient.GetHistory().GetOidHealthFund() == mOidHealthFund)
            && recipient.GetHistory().GetStdCompanyNumber().StartsWith(mStdCompanyNumber)
            && (mTypeOfHealthFund == null || recipient.GetRoot().GetTypeOfHealthFund() == mTypeOfHealthFund);
    }
}
