using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// What all versions of a DEUV recipient share: its sender and its type of health fund.
    /// </summary>
    public class DEUVRecipientRoot : VRecord
    {
        public string GetOidDEUVSender() => GetString("OidDEUVSender");

        public void SetOidDEUVSender(string value) => SetString("OidDEUVSender", value);

        public TypeOfHealthFundEnum GetTypeOfHealthFund() =>
            GetEnum("TypeOfHealthFund", TypeOfHealthFundEnum.VPERSONNEL_TYPEOFHEALTHFUND_ENUM_ALL);

        public void SetTypeOfHealthFund(TypeOfHealthFundEnum value) => SetString("TypeOfHealthFund", value.ToString());
    }
}
