using System;
using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// What all versions of a health fund share: its type.
    /// </summary>
    public class HealthFundRoot : VRecord
    {
        public TypeOfHealthFundEnum GetTypeOfHealthFund() => (TypeOfHealthFundEnum)Enum.Parse(typeof(TypeOfHealthFundEnum), GetString("TypeOfHealthFund"));
    }
}
